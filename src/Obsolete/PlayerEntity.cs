/*
 * The player entity. Its view carries two FishDataMono components: the first holds normal values
 * and the second holds super values. m_currentData selects which set drives the limits, and buff
 * callbacks switch it between the two, rescaling the view. SetView must run before Update, because
 * UpdateData and size read m_currentData.
 */
using UnityEngine;

namespace Obsolete
{
    public class PlayerEntity : PlayerBase
    {
        BuffComponent buffComponent;
        Transform m_view;
        FishDataMono m_data;

        FishDataMono m_dyData;

        FishDataMono m_currentData;

        public PlayerEntity(Vector2 heading, Vector2 velocity, float mass, float maxForce, float maxSpeed, float maxTurnRate, float scale)
        : base(heading, velocity, mass, maxForce, maxSpeed, maxTurnRate, scale)
        {
            buffComponent = new BuffComponent();

            scale = 1f;
        }

        public float size
        {
            get
            {
                return m_currentData.size;
            }
        }

        public FishDataMono Data
        {
            get
            {
                return m_currentData;
            }
        }

        public void SetView(Transform view)
        {
            m_view = view;


            // Needs at least two FishDataMono components on the view, taken in GetComponents
            // order: index 0 is normal and index 1 is super.
            m_data = m_view.GetComponents<FishDataMono>()[0];
            m_dyData = m_view.GetComponents<FishDataMono>()[1];

            m_currentData = m_data;
        }

        public override void UpdateData()
        {
            mass = SingletonMono<ConfigManager>.Instance.mass;
            maxForce = m_currentData.acceleration;
            // The turn rate follows the same rule as fish: above criticalSpeed the normal rate,
            // otherwise the low-speed rate.
            maxTurnRate = m_vVelocity.magnitude > m_currentData.criticalSpeed ? m_currentData.maxTurnRate : m_currentData.maxTurnRateForLowSpeed;
            maxSpeed = m_currentData.maxSpeed;
        }

        public void Update(float deltaTime)
        {
            // The movement step runs first, then buff timers advance by deltaTime and may switch
            // the data set.
            base.Update();


            buffComponent.Update(deltaTime);
        }

        public void AddBuff(float startTime, float endTime, System.Action attachEvent, System.Action detachEvent)
        {
            buffComponent.AddBuff(startTime, endTime, attachEvent, detachEvent);
        }

        public void ChangeToSuper()
        {
            m_currentData = m_dyData;

            // Scale is relative to normal size: super size 3 over normal size 2 gives 1.5.
            var scale = m_currentData.size / m_data.size;
            m_view.localScale = new Vector3(scale, scale, scale);
        }

        public void ChangeToNormal()
        {
            m_currentData = m_data;
            // Always 1, because the current data is the normal data here.
            var scale = m_currentData.size / m_data.size;
            m_view.localScale = new Vector3(scale, scale, scale);
        }

    }
}
