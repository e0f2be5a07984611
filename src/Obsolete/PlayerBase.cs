/*
 * Shared base for the player and the fish. Each instance owns a SteeringBehaviors, with its target
 * first set to the origin, and a MovementComponent. Update runs the base entity update, refreshes
 * the motion limits through the overridable UpdateData, and then advances the movement component
 * by the frame time. SteeringUpdate is a separate integration step that turns the heading by the
 * steering's side force, accelerates along it and moves the position. A separate lightHeading is
 * turned to face a target without any turn-rate cap.
 */
using UnityEngine;

namespace Obsolete
{
    public class PlayerBase : MovingEntity
    {
        private MovementComponent m_movementCom;
        protected SteeringBehaviors m_steering;
        public Vector2 lightHeading;
        public PlayerBase(Vector2 heading, Vector2 velocity, float mass, float maxForce, float maxSpeed, float maxTurnRate, float scale)
        : base(Vector2.zero, scale * 10, velocity, maxSpeed, heading, mass, new Vector2(scale, scale), maxTurnRate, maxForce)
        {
            lightHeading = heading;
            m_steering = new SteeringBehaviors(this);
            m_steering.SetTarget(Vector2.zero);
            m_movementCom = new MovementComponent(this);
        }

        public MovementComponent movementCom
        {
            get
            {
                return m_movementCom;
            }
        }

        public SteeringBehaviors steering
        {
            get
            {
                return m_steering;
            }
        }

        public virtual void UpdateData()
        {
            // Base limits come from the global config; PlayerEntity and FishEntity override this
            // with per-entity data.
            mass = SingletonMono<ConfigManager>.Instance.mass;
            maxForce = SingletonMono<ConfigManager>.Instance.maxForce;
            maxSpeed = SingletonMono<ConfigManager>.Instance.maxSpeed;
            maxTurnRate = SingletonMono<ConfigManager>.Instance.maxTurnRate;
        }



        public void Turn(Vector2 target)
        {
            RotateHeadingToFacePosition(target);
        }

        public void TurnLighting(Vector2 target)
        {
            // lightHeading rotates all the way to face the target in one call, with no turn-rate
            // limit.
            Vector2 toTarget = ( target - m_vPosition ).normalized;

            float dot = Vector2.Dot(lightHeading, toTarget);

            dot = Mathf.Clamp(dot, -1, 1);
            float angle = Mathf.Acos(dot);

            C2DMatrix RotationMatrix = new C2DMatrix();
            RotationMatrix.Rotate(angle * lightHeading.Sign(toTarget));
            RotationMatrix.TransformVector2Ds(ref lightHeading);
        }

        public override void Update()
        {
            base.Update();
            // Limits are refreshed before the movement step so it uses this frame's values.
            UpdateData();
            m_movementCom.Update(Time.deltaTime);
        }

        public void SteeringUpdate()
        {
            steering.Calculate();

            // With no steering force, velocity shrinks by 0.8 per call: speed 5 becomes 4, then
            // 3.2.
            if (steering.force.magnitude < 0.000001f)
            {
                float friction = 0.8f;
                m_vVelocity = m_vVelocity * friction;
            }

            // Clamped to ±Prm.PlayerMaxTurnRate, not to this entity's maxTurnRate.
            float turningForce = Mathf.Clamp(steering.SideComponent(), -Prm.PlayerMaxTurnRate, Prm.PlayerMaxTurnRate);

            Transforms.Vec2DRotateAroundOrigin(ref m_vHeading, turningForce);

            // Velocity is realigned to the new heading, keeping its magnitude.
            m_vVelocity = m_vHeading * m_vVelocity.magnitude;

            m_vSide = m_vHeading.Perp();

            // Only the forward part of the steering force accelerates, divided by mass.
            Vector2 accel = m_vHeading * steering.ForwardComponent() / mass;
            m_vVelocity = m_vVelocity +  accel;


            m_vVelocity = m_vVelocity.Truncate(maxSpeed);

            // Position advances by a full velocity per call, with no deltaTime scaling.
            m_vPosition = m_vPosition + m_vVelocity;


        }

        public Vector2 DragForce()
        {
            Vector2 dragForce;

            // WithZ gives drag opposite the heading that grows with speed squared; the other mode
            // gives a constant Friction × mass along the heading.
            if (SingletonMono<ConfigManager>.Instance.turnType == TurnType.WithZ)
            {
                dragForce = -m_vHeading.normalized * SingletonMono<ConfigManager>.Instance.C * m_vVelocity.sqrMagnitude;
            }
            else
            {
                dragForce = m_vHeading.normalized * Prm.Friction * mass;
            }

            Debug.Log("Drag Force: " + dragForce.ToString("f4"));

            return dragForce;
        }
    }
}
