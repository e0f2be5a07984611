/*
 * Runs one fish's behaviour through a state machine that starts in IdleState, with tuning values
 * read from the FishDataMono given to Init. Init must run before Update, because it stores that
 * data and creates the state machine. Each Update first runs the current state, which calls
 * RandomMove, EvadeMove or ChaseMove to point the steering at a target 100 units away or a random
 * point, and then runs the shared movement step. Die hides the view and schedules Reborn, which
 * shows it again beside the player and returns the fish to Idle.
 */
using SGF.Timeline;
using UnityEngine;

namespace Obsolete
{
    public class FishEntity : PlayerBase
    {
        /// <summary>
        /// Tuning values for this fish; null until Init, and read by every state and by the target
        /// and timer helpers below.
        /// </summary>
        FishDataMono m_data;
        public StateMachine<FishEntity> stateMachine;
        /// <summary>
        /// Wander goal, retargeted by RandomMove once the fish gets within 0.5 units of it.
        /// </summary>
        public Vector2 randomTarget;
        public Vector2 evadeTarget;
        /// <summary>
        /// Time after which EvadeMove picks a new flee target; EvadeState.Enter sets it on entry.
        /// </summary>
        public float nextEvadeTime;

        public Vector2 chaseTarget;
        /// <summary>
        /// Time after which ChaseMove re-aims at the player; ChaseState.Enter sets it on entry.
        /// </summary>
        public float nextChaseTime;

        public FishEntity(Vector2 heading, Vector2 velocity, float mass, float maxForce, float maxSpeed, float maxTurnRate, float scale)
        : base(heading, velocity, mass, maxForce, maxSpeed, maxTurnRate, scale)
        {
        }

        public FishDataMono Data
        {
            get
            {
                return m_data;
            }
        }

        public void Init(FishDataMono data)
        {
            m_data = data;

            stateMachine = new StateMachine<FishEntity>(this);
            // Current and previous state both start as Idle, and Enter is called by hand below so
            // the idle setup (speed, random target, alarm hidden) runs for the starting state.
            stateMachine.SetCurrentState(IdleState.Instance);
            stateMachine.SetPreviousState(IdleState.Instance);
            stateMachine.GetCurrentState().Enter(this);
        }

        public override void UpdateData()
        {
            maxForce = m_data.acceleration;
            // Turn rate depends on speed: for example, with criticalSpeed 2, a speed of 3 uses
            // maxTurnRate and a speed of 1 uses maxTurnRateForLowSpeed. Mass and maxSpeed are not
            // refreshed here; the states set maxSpeed each frame.
            maxTurnRate = m_vVelocity.magnitude > m_data.criticalSpeed ? m_data.maxTurnRate : m_data.maxTurnRateForLowSpeed;
        }

        public override void Update()
        {
            // The state runs before the movement step, so target and maxSpeed changes made by the
            // state take effect in this frame's movement.
            stateMachine.Update();
            base.Update();
        }

        public void RandomMove()
        {
            // Retargets only on arrival, so the steering target stays fixed while the fish swims
            // toward it.
            if (Vector2.Distance(randomTarget, position) < 0.5f)
            {
                SetRandomTarget();
                steering.SetTarget(randomTarget);
            }
        }

        public void SetRandomTarget()
        {
            // Uniform point in the square from -100 to 100 on each axis.
            randomTarget = new Vector2(Random.Range(-100f, 100f), Random.Range(-100f, 100f));
        }

        public void EvadeMove()
        {
            // Retargets only once the timer set by SetNextEvadeTime has passed, not every frame.
            if (Time.time > nextEvadeTime)
            {
                SetEvadeTarget();
                steering.SetTarget(evadeTarget);
                SetNextEvadeTime();
            }
        }

        public void SetEvadeTarget()
        {
            var maxDeltaDegree = 90.0f;

            var player = GameManager.Instance.player;
            var distance = Vector2.Distance(position, player.position);


            Debug.LogError(position.ToString("f4") + "; " + player.position.ToString("f4"));

            Debug.LogError(distance);
            // Both bounds fall with the cube of the distance: with k1 = 2 and distance 4,
            // minDegree = 8 / 64 = 0.125 degrees, so a fish farther from the player veers less
            // from straight away.
            var minDegree = this.Data.k1 * Data.k1 * Data.k1 / (distance * distance * distance);
            var maxDegree = this.Data.k2 * Data.k2 * Data.k2 / (distance * distance * distance);


            var degree = Random.Range(minDegree, maxDegree);
            // Clamps the random deviation to the range -90 to 90 degrees, so the flee direction
            // never points back toward the player.
            degree = degree > maxDeltaDegree ? maxDeltaDegree : degree;
            degree = degree < -maxDeltaDegree ? -maxDeltaDegree : degree;


            // Equal chance of turning left or right of the straight-away direction.
            var angle = Mathf.Deg2Rad * (Random.Range(0.0f, 1.0f) > 0.5f ? degree : -degree);

            // Direction from the player to the fish, rotated by the chosen angle and pushed 100
            // units out, so the target lies well beyond the fish.
            var dir = (position - player.position).normalized;
            Vector2 res = new Vector2(dir.x, dir.y);
            Transforms.Vec2DRotateAroundOrigin(ref res, angle);
            evadeTarget = position + res * 100.0f;
        }

        public void SetNextEvadeTime()
        {
            // Delay grows with distance: k3 = 0.1 at distance 20 gives a new evade target 2 time
            // units later.
            nextEvadeTime = Time.time + Data.k3 * Vector2.Distance(position, GameManager.Instance.player.position);
        }

        public void ChaseMove()
        {
            if (Time.time > nextChaseTime)
            {
                SetChaseTarget();
                steering.SetTarget(chaseTarget);
                SetNextChaseTime();
            }
        }

        public void SetChaseTarget()
        {
            // Aims 100 units past the fish along the direction to the player, so the target is not
            // reached before the next retarget.
            chaseTarget = position + (GameManager.Instance.player.position - position).normalized * 100.0f;
        }

        public void SetNextChaseTime()
        {
            // Faster fish re-aim sooner: k4 = 5 at speed 2 gives 2.5. At zero speed a positive k4
            // divides to infinity, which the cap below turns into maxChaseDeltaTime.
            var deltaTime = Data.k4 / velocity.magnitude;
            if (deltaTime > Data.maxChaseDeltaTime)
            {
                deltaTime = Data.maxChaseDeltaTime;
            }
            nextChaseTime = Time.time + deltaTime;
        }

        public void Die()
        {
            Data.transform.gameObject.SetActive(false);
            // Reborn runs after a delay of 1.0 on the timeline; the FishEntity remains in
            // GameManager's list while hidden.
            TimelineManager.Instance.AddTask(1.0f, Reborn);
        }

        void Reborn()
        {
            Data.transform.gameObject.SetActive(true);
            // Respawns offset by (3, 3) from the player's current position.
            this.position = GameManager.Instance.player.position + Vector2.one * 3f;
            stateMachine.ChangeState(IdleState.Instance);
        }
    }


}
