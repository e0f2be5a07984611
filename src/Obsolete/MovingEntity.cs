/*
 * Adds motion state to a game entity: velocity, heading, a side vector, mass, and limits on speed,
 * force and turn rate. The side is recomputed as the perpendicular of the heading whenever the
 * heading setter, SetHeading or RotateHeadingToFacePosition changes it. Each instance takes a new
 * ID from BaseGameEntity in the constructor. RotateHeadingToFacePosition turns the heading and
 * velocity together toward a point by at most the turn rate per call.
 */
using System;
using UnityEngine;

namespace Obsolete
{
    public class MovingEntity : BaseGameEntity
    {
        protected Vector2 m_vVelocity;
        protected Vector2 m_vHeading;

        /// <summary>
        /// Perpendicular to the heading; recomputed alongside it rather than set directly.
        /// </summary>
        protected Vector2 m_vSide;

        protected float m_dMass;

        protected float m_dMaxSpeed;

        protected float m_dMaxForce;

        protected float m_dMaxTurnRate;
        public MovingEntity(Vector2 position, float radius, Vector2 velocity, float maxSpeed,
                    Vector2 heading, float mass, Vector2 scale,
                    float turnRate, float maxForce)
        : base(BaseGameEntity.GetNextValidID())
        {
            m_vHeading = heading;
            m_vVelocity = velocity;
            m_dMass = mass;

            // The side is derived from the initial heading so the two start consistent.
            m_vSide = m_vHeading.Perp();

            m_dMaxSpeed = maxSpeed;

            m_dMaxTurnRate = turnRate;

            m_dMaxForce = maxForce;

            Debug.Log($"Create Moving Entity: {ID}; {position}");
            m_vPosition = position;

            m_dBoundingRadius = radius;

            m_vScale = scale;
        }

        public Vector2 velocity
        {
            get { return m_vVelocity; }
            set { m_vVelocity = value; }
        }

        public float speed
        {
            get { return m_vVelocity.magnitude; }
        }

        public float speedSqr
        {
            get { return m_vVelocity.sqrMagnitude; }
        }


        public Vector2 heading
        {
            get { return m_vHeading; }
            set { m_vHeading = value; m_vSide = m_vHeading.Perp(); }
        }

        public Vector2 side
        {
            get { return m_vSide; }
        }

        public float mass
        {
            get { return m_dMass; }
            set { m_dMass = value; }
        }

        public float maxSpeed
        {
            get { return m_dMaxSpeed; }
            set { m_dMaxSpeed = value; }
        }

        public float maxForce
        {
            get { return m_dMaxForce; }
            set { m_dMaxForce = value; }
        }

        public float maxTurnRate
        {
            get { return m_dMaxTurnRate; }
            set { m_dMaxTurnRate = value; }
        }

        public bool IsSpeedMaxedOut()
        {
            return m_dMaxSpeed * m_dMaxSpeed >= m_vVelocity.sqrMagnitude;
        }

        public bool RotateHeadingToFacePosition(Vector2 target)
        {
            Vector2 toTarget = ( target - m_vPosition ).normalized;

            float dot = Vector2.Dot(m_vHeading, toTarget);

            // Clamping keeps rounding from pushing the dot outside [-1, 1], where Acos returns
            // NaN.
            dot = Mathf.Clamp(dot, -1, 1);
            float angle = Mathf.Acos(dot);


            // Already facing the target (within 0.00001 radians): reports true and changes
            // nothing.
            if( angle < 0.00001f )  return true;

            // Caps the turn per call in radians: heading (1, 0) toward a target straight up gives
            // about 1.571, and with maxTurnRate 0.5 it turns only 0.5 this call.
            if (angle > m_dMaxTurnRate) angle = m_dMaxTurnRate;

            C2DMatrix RotationMatrix = new C2DMatrix();


            // The sign from Sign chooses whether to turn clockwise or anticlockwise.
            RotationMatrix.Rotate(angle * m_vHeading.Sign(toTarget));

            RotationMatrix.TransformVector2Ds(ref m_vHeading);
            // Velocity is rotated by the same matrix so it stays aligned with the heading.
            RotationMatrix.TransformVector2Ds(ref m_vVelocity);


            m_vSide = m_vHeading.Perp();

            return false;
        }

        public void SetHeading(Vector2 newHeading)
        {

            // Only unit vectors (up to rounding) are accepted, so a zero or unnormalised vector
            // never replaces the heading.
            if (Mathf.Abs(newHeading.sqrMagnitude - 1f) < 0.00001f)
            {
                m_vHeading = newHeading;

                m_vSide = m_vHeading.Perp();
            }
        }

        public override void Render()
        {
        }


    }
}
