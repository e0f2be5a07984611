/*
 * A one-shot item spawner. It is created in the Ended state and does nothing until Start, which
 * recentres it, resets its clock and arms it. After more than triggerTime has passed, Update makes
 * a single draw against prob that may fire the spawn callback at a random point in a disc, and
 * then marks itself Started. Stop calls the destroy callback and returns to Ended.
 */
using UnityEngine;

namespace Obsolete
{
    public class ItemGenerator
    {
        System.Action<Vector2> m_generatorEvent;
        System.Action m_destroyEvent;

        float m_currentTime;
        ItemType m_status;

        Vector2 m_center;
        float m_radius;

        float m_triggerTime;
        float m_duration;
        float m_prob;

        public ItemGenerator(Vector2 center, float radius, float triggerTime, float duration, float prob, System.Action<Vector2> generatorEvent, System.Action destroyEvent)
        {
            m_center = center;
            m_radius = radius;

            m_triggerTime = triggerTime;
            m_duration = duration;
            m_prob = prob;

            m_generatorEvent = generatorEvent;
            m_destroyEvent = destroyEvent;

            m_currentTime = 0;
            // Begins Ended, so Update only advances the clock until Start is called.
            m_status = ItemType.Ended;
        }

        public void Start(Vector2 center)
        {
            m_center = center;

            m_currentTime = 0;
            m_status = ItemType.None;
        }

        public void Update(float deltaTime)
        {

            // The clock advances in every status, including Ended.
            m_currentTime += deltaTime;

            if (m_status == ItemType.None)
            {
                if (m_currentTime > m_triggerTime)
                {
                    // With prob 0.3 an item spawns 30% of the time. The status becomes Started
                    // either way, so each Start gets one draw.
                    if (Random.Range(0.0f, 1.0f) < m_prob)
                    {
                        if (m_generatorEvent != null)
                            m_generatorEvent(GetBornPoint(m_center, m_radius));
                    }
                    m_status = ItemType.Started;
                }
            }
            else if (m_status == ItemType.Started)
            {
                // After more than 1000000 time units in Started, the generator stops itself.
                if (m_currentTime > 1000000f)
                {
                    Stop();
                }
            }
        }

        public void Stop()
        {
            if (m_destroyEvent != null)
                m_destroyEvent();
            m_status = ItemType.Ended;
        }

        public void Release()
        {

        }

        Vector2 GetBornPoint(Vector2 center, float radius, int type = 0)
        {
            var angle = Random.Range(0.0f, 3.1415926f * 2);
            // Squaring the radius, drawing uniformly, then taking the square root spreads points
            // evenly over the disc's area: with radius 4 the draw is in [0, 16] and the distance
            // from the centre is in [0, 4].
            var r = Random.Range(0f, radius * radius);
            var x = center.x + Mathf.Cos(angle) * Mathf.Sqrt(r);
            var y = center.y + Mathf.Sin(angle) * Mathf.Sqrt(r);
            return new Vector2(x, y);
        }
    }
}
