// Stand-in for Unity: Input (the mouse driven by the stand-in's typed commands), Touch, Handheld and SystemInfo.
using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Ended
    }

    public struct Touch
    {
        public TouchPhase phase { get; set; }
        public Vector2 position { get; set; }
    }

    public static class Input
    {
        private static bool _down;
        private static bool _pressed;
        private static bool _released;

        public static Vector3 mousePosition { get; private set; }

        // There is no touch screen: the typed commands drive the mouse.
        public static int touchCount => 0;

        public static Touch GetTouch(int index) => new Touch();

        public static bool GetMouseButtonDown(int button) => button == 0 && _pressed;

        public static bool GetMouseButtonUp(int button) => button == 0 && _released;

        // Host hook of the stand-in (not Unity's): moves the mouse and presses or releases its left button.
        internal static void SetMouse(Vector3 position, bool down)
        {
            mousePosition = position;
            _pressed |= down && !_down;
            _released |= !down && _down;
            _down = down;
        }

        // Host hook of the stand-in: the frame loop calls it at the end of each frame to clear that frame's press and release.
        internal static void NextFrame()
        {
            _pressed = false;
            _released = false;
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
        }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => StandInPlayer.DeviceId
            ?? Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant();
    }
}
