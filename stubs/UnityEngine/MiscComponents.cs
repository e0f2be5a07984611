// Stand-in for Unity: renderers, materials, particles, animator, audio, art placeholders and script attributes.
using System;
using System.Collections.Generic;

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
                    _material = new Material { name = _material?.name, color = _material?.color ?? Color.white };
                    _own = true;
                }
                return _material;
            }
            set
            {
                _material = value;
                _own = true;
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

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        // The last value set for each parameter (true for a trigger) and the last state played, kept for print-outs.
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public string PlayedState { get; private set; }

        public void SetTrigger(string name) => Values[name] = true;

        public void SetBool(string name, bool value) => Values[name] = value;

        public void SetInteger(string name, int value) => Values[name] = value;

        public void Play(string stateName) => PlayedState = stateName;
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    // No sound is played: the source only keeps its settings and whether it is playing.
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = clip != null;

        public void Stop() => isPlaying = false;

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
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }
}
