using System.Collections.Generic;
using UnityEngine;

namespace FishRun
{
    /// <summary>
    /// Background music on one looping source and effects on another. A clip is loaded once from
    /// Resources "Audio/<AudioEnum name>".
    /// </summary>
    public class AudioManager : MonoSingleton<AudioManager>
    {
        private AudioSource _bg;
        private AudioSource _effect;
        private Dictionary<AudioEnum, AudioClip> _clips = new Dictionary<AudioEnum, AudioClip>();

        /// <summary>
        /// The music goes on across scene changes.
        /// </summary>
        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>
        /// Without restart, music that is already this clip goes on playing.
        /// </summary>
        public void PlayBg(AudioEnum clip, bool restart)
        {
            if (_bg == null)
            {
                _bg = gameObject.AddComponent<AudioSource>();
                _bg.loop = true;
            }
            AudioClip audioClip = GetClip(clip);
            if (_bg.clip == audioClip && !restart)
            {
                return;
            }
            _bg.clip = audioClip;
            _bg.Play();
        }

        /// <summary>
        /// A one-shot effect plays over the others at the given volume; otherwise it replaces the
        /// effect playing.
        /// </summary>
        public void PlayEffect(AudioEnum clip, bool oneShot = false, float volume = 1f)
        {
            if (_effect == null)
            {
                _effect = gameObject.AddComponent<AudioSource>();
            }
            if (oneShot)
            {
                _effect.PlayOneShot(GetClip(clip), volume);
                return;
            }
            _effect.clip = GetClip(clip);
            _effect.volume = volume;
            _effect.Play();
        }

        private AudioClip GetClip(AudioEnum clip)
        {
            AudioClip audioClip;
            if (!_clips.TryGetValue(clip, out audioClip))
            {
                audioClip = Resources.Load<AudioClip>("Audio/" + clip);
                _clips.Add(clip, audioClip);
            }
            return audioClip;
        }
    }
}
