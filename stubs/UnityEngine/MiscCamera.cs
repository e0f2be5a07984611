// Stand-in for Unity: Camera (orthographic), Canvas, RectTransformUtility, Screen and SleepTimeout.
using System.Linq;

namespace UnityEngine
{
    public enum CameraClearFlags
    {
        Skybox = 1,
        Depth = 3
    }

    /// <summary>
    /// Unity's Camera.main picks the first enabled camera tagged MainCamera, not one found by its
    /// object name.
    /// </summary>
    public class Camera : Behaviour
    {
        // The first active, enabled camera on an object named "Main Camera".
        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.name == "Main Camera");

        public float orthographicSize { get; set; } = 5f;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;

        /// <summary>
        /// This camera always projects orthographically. Unity's cameras are perspective unless
        /// they are set to orthographic, and then their rays fan out from the camera position.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            var aspect = Screen.width / (float)Screen.height;
            var x = (pos.x / Screen.width * 2f - 1f) * orthographicSize * aspect;
            var y = (pos.y / Screen.height * 2f - 1f) * orthographicSize;
            var rotation = transform.rotation;
            return new Ray(transform.position + rotation * new Vector3(x, y, 0f), rotation * Vector3.forward);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var r = transform.rotation;
            var local = new Quaternion(-r.x, -r.y, -r.z, r.w) * (position - transform.position);
            var aspect = Screen.width / (float)Screen.height;
            return new Vector3((local.x / (orthographicSize * aspect) + 1f) * 0.5f * Screen.width,
                (local.y / orthographicSize + 1f) * 0.5f * Screen.height, local.z);
        }
    }

    public class Canvas : Behaviour
    {
        public Rect pixelRect => new Rect(0f, 0f, Screen.width, Screen.height);
        public float scaleFactor { get; set; } = 1f;
    }

    public static class RectTransformUtility
    {
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return cam == null ? new Vector2(worldPoint.x, worldPoint.y) : (Vector2)cam.WorldToScreenPoint(worldPoint);
        }

        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            var ray = cam == null ? new Ray(screenPoint, Vector3.forward) : cam.ScreenPointToRay(screenPoint);
            var normal = rect.rotation * Vector3.back;
            var denominator = Vector3.Dot(ray.direction, normal);
            worldPoint = Vector2.zero;
            if (Mathf.Abs(denominator) < 1E-06f) return false;
            worldPoint = ray.origin + ray.direction * (Vector3.Dot(rect.position - ray.origin, normal) / denominator);
            return true;
        }
    }

    public static class Screen
    {
        // Set by the stand-in from its player settings.
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}
