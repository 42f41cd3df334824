using System.Collections.Generic;
using UnityEngine;

namespace Zero
{
    /// <summary>
    /// A named sound channel on its own GameObject (kept across scenes): one looping background
    /// source plus as many effect sources as are playing at once, all at the channel's Volume.
    /// </summary>
    public class AudioDevice : MonoBehaviour
    {
        static readonly Dictionary<string, AudioDevice> _devices = new Dictionary<string, AudioDevice>();

        AudioSource _bgm;
        readonly List<AudioSource> _effects = new List<AudioSource>();
        float _volume = 1f;

        /// <summary>
        /// Makes the channel, or returns the one already made under that name.
        /// </summary>
        public static AudioDevice Create(string name)
        {
            AudioDevice device;
            if (!_devices.TryGetValue(name, out device) || device == null)
            {
                GameObject go = new GameObject("AudioDevice_" + name);
                DontDestroyOnLoad(go);
                device = go.AddComponent<AudioDevice>();
                _devices[name] = device;
            }
            return device;
        }

        public static AudioDevice Get(string name)
        {
            AudioDevice device;
            _devices.TryGetValue(name, out device);
            return device;
        }

        public float Volume
        {
            get { return _volume; }
            set
            {
                _volume = value;
                if (_bgm != null)
                {
                    _bgm.volume = value;
                }
                foreach (AudioSource source in _effects)
                {
                    source.volume = value;
                }
            }
        }

        /// <summary>
        /// Loops the clip at assetPath at volume. The same clip already playing goes on from
        /// where it is unless restart is set.
        /// </summary>
        public void PlayBGM(string assetPath, float volume, bool restart)
        {
            AudioClip clip = ResMgr.Ins.Load<AudioClip>(assetPath);
            if (_bgm == null)
            {
                _bgm = gameObject.AddComponent<AudioSource>();
            }
            Volume = volume;
            if (_bgm.clip == clip && _bgm.isPlaying && !restart)
            {
                return;
            }
            _bgm.clip = clip;
            _bgm.loop = true;
            _bgm.Play();
        }

        /// <summary>
        /// Plays the clip on a source that is free, adding one when all are busy.
        /// </summary>
        public void PlayEff(AudioClip clip, bool loop)
        {
            AudioSource source = null;
            foreach (AudioSource s in _effects)
            {
                if (!s.isPlaying)
                {
                    source = s;
                    break;
                }
            }
            if (source == null)
            {
                source = gameObject.AddComponent<AudioSource>();
                _effects.Add(source);
            }
            source.clip = clip;
            source.loop = loop;
            source.volume = _volume;
            source.Play();
        }

        /// <summary>
        /// Stops every source of the channel; with releaseClips they also let go of their clips.
        /// </summary>
        public void StopAll(bool releaseClips)
        {
            if (_bgm != null)
            {
                _bgm.Stop();
                if (releaseClips)
                {
                    _bgm.clip = null;
                }
            }
            foreach (AudioSource source in _effects)
            {
                source.Stop();
                if (releaseClips)
                {
                    source.clip = null;
                }
            }
        }
    }
}
