using UnityEngine;

public static class Transforms
{
    /// <summary>
    /// Rotates v in place by angle radians, counterclockwise.
    /// </summary>
    public static void Vec2DRotateAroundOrigin(ref Vector2 v, float angle)
    {
        float cos = Mathf.Cos(angle);
        float sin = Mathf.Sin(angle);
        v = new Vector2(v.x * cos - v.y * sin, v.x * sin + v.y * cos);
    }
}
