// Stand-in for Unity: renderers, materials, particles, animator, audio, art placeholders and script attributes.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material _material;
        [NonSerialized] private bool _own;

        public bool enabled { get; set; } = true;

        // Like Unity, the first read gives this renderer its own copy of the shared material.
        public Material material
        {
            get
            {
                if (!_own)
                {
                    _material = new Material { color = _material?.color ?? Color.white };
                    _own = true;
                }
                return _material;
            }
        }
    }

    public class LineRenderer : Renderer
    {
        private Vector3[] _positions = new Vector3[0];

        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;

        public int positionCount
        {
            get { return _positions.Length; }
            set { Array.Resize(ref _positions, value); }
        }

        public void SetPosition(int index, Vector3 position)
        {
            _positions[index] = position;
        }

        public void SetPositions(Vector3[] positions)
        {
            Array.Copy(positions, _positions, Math.Min(positions.Length, _positions.Length));
        }
    }

    // There are no shaders: shader values are accepted and dropped.
    public class Material : Object
    {
        public Color color { get; set; } = Color.white;

        public void SetFloat(string name, float value)
        {
        }

        public void SetInt(string name, int value)
        {
        }
    }

    /// <summary>
    /// isPlaying changes only through Play and Stop, and no particles are emitted. Unity's
    /// non-looping systems stop on their own once their duration is over.
    /// </summary>
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    // Nothing is animated: parameters and states are accepted and dropped.
    public class Animator : Behaviour
    {
        public void SetTrigger(string name)
        {
        }

        public void SetBool(string name, bool value)
        {
        }

        public void SetInteger(string name, int value)
        {
        }

        public void Play(string stateName)
        {
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    // No sound is played: the source only keeps its settings.
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;

        public void Play()
        {
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}
