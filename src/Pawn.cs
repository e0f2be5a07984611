/*
 * Moves a box-shaped body in the x-y plane using its own simple physics. Move sets a unit steering
 * force. Calculate turns the heading toward that force and changes speed by how well the two line
 * up. Render copies the result to the Transform with smoothed rotation. Init must run first,
 * because it sets the heading, the start position and the mass that Calculate divides by.
 */
using UnityEngine;

public class Pawn : MonoBehaviour
{
    Vector2 heading;
    Vector2 position;

    Vector2 force;
    float velocity;

    Vector2 movement;
    float speed;

    float mass;
    float displayRotSpeed = 5f;
    public Transform cube;

    public float maxSpeed = 0.1f;
    public float F = 1f; // 力
    public float a = 2f; // 长
    public float b = 1f; // 高
    public float c = 1f; // 宽
    public float p = 1f; // 密度
    public float minSpeedFactor = 0.1f; // 最低速度系数
    public float minTurnRate = 5; // 最低转向速度
    public float maxTurnRate = 110; // 最高转向速度

    public void Init(float maxSpeed, float F, float a, float b, float c, float p, float minSpeedFactor, float minTurnRate, float maxTurnRate)
    {
        this.maxSpeed = maxSpeed;
        this.F = F;
        this.a = a;
        this.b = b;
        this.c = c;
        this.p = p;
        this.minSpeedFactor = minSpeedFactor;
        this.minTurnRate = minTurnRate;
        this.maxTurnRate = maxTurnRate;


        heading = Vector2.right;
        position = new Vector2(transform.position.x, transform.position.y);
        // Mass is the box volume times density, so a = 2 with b = c = p = 1 gives 2.
        mass = a * b * this.c * p;
        cube.localScale = new Vector3(a, b, c);
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        Calculate();
        Render();
    }

    void Calculate()
    {
        velocity = 0f;
        if (force.magnitude > 0.00001)
        {
            float angle = Vector2.Angle(heading, force); // 0~180
            // The clamp applies only to the turning term, so even small angles turn with at least
            // sin(minTurnRate) of the force.
            float curveAngle = Mathf.Clamp(angle, minTurnRate, maxTurnRate);
            curveAngle *= Mathf.Deg2Rad;
            angle *= Mathf.Deg2Rad;
            Vector3 cross = Vector3.Cross(heading, force);
            float sign = Mathf.Sign(Vector3.Dot(cross, Vector3.forward));
            // With F 1, mass 2, a 2, b 1, a 90 degree angle and a 0.02 step: 0.02 * 6 * 2 * 1 * 1
            // / (2 * 5) = 0.024 radians, capped below at the remaining angle.
            float angleChange = Time.deltaTime * 6 * a * Mathf.Sin(curveAngle) * F / (mass * (a * a + b * b));
            if (angleChange > angle)
            {
                angleChange = angle;
            }
            angleChange *= sign;

            Transforms.Vec2DRotateAroundOrigin(ref heading, angleChange);

            // The cosine makes force ahead speed the body up and force behind slow it down; at
            // exactly 90 degrees speed is unchanged.
            velocity = Time.deltaTime * F * Mathf.Cos(angle) / mass / a;
        }

        speed += velocity;
        // Speed never drops below minSpeedFactor * maxSpeed, so the body keeps drifting after
        // MoveStop. Speed is a distance per Update call, not scaled by deltaTime.
        speed = Mathf.Clamp(speed, minSpeedFactor * maxSpeed, maxSpeed);
        movement = heading.normalized * speed;
        if (movement.magnitude > 0.00001)
        {
            position += movement;
        }
    }

    void Render()
    {
        transform.position = position;
        Quaternion rotation = Quaternion.LookRotation(heading);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * displayRotSpeed);
    }

    public void Move(Vector2 dir)
    {
        this.force = dir.normalized;
    }

    public void MoveStop()
    {
        this.force = Vector2.zero;
    }
}
