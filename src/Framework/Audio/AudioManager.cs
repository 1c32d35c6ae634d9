using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Framework.Audio
{
    /// <summary>
    /// 音频管理: music, sounds and UI sounds, each kind under its own global volume.
    /// </summary>
    public static class AudioManager
    {
        /// <summary>
        /// One played clip.
        /// </summary>
        public class Audio
        {
            public enum AudioKind
            {
                Music,
                Sound,
                UISound,
            }

            public int Id;
            public string Name;
            public AudioKind Kind;
            public AudioClip Clip;
            /// <summary>
            /// Its own volume; its source plays at this times the global volume of its kind.
            /// </summary>
            public float Volume;
            public AudioSource Source;
        }

        private static readonly Dictionary<int, Audio> mAudios = new Dictionary<int, Audio>();
        private static int mNextId;
        private static float mGlobalMusicVolume = 1f;
        private static float mGlobalSoundsVolume = 1f;
        private static float mGlobalUISoundsVolume = 1f;

        /// <summary>
        /// Called with the id and name of each audio removed.
        /// </summary>
        public static Action<int, string> OnDestroyCallback;

        public static float GlobalMusicVolume
        {
            get { return mGlobalMusicVolume; }
            set { mGlobalMusicVolume = value; UpdateVolumes(); }
        }

        public static float GlobalSoundsVolume
        {
            get { return mGlobalSoundsVolume; }
            set { mGlobalSoundsVolume = value; UpdateVolumes(); }
        }

        public static float GlobalUISoundsVolume
        {
            get { return mGlobalUISoundsVolume; }
            set { mGlobalUISoundsVolume = value; UpdateVolumes(); }
        }

        /// <summary>
        /// The audio playing clip; null when there is none.
        /// </summary>
        public static Audio GetAudio(AudioClip clip)
        {
            return mAudios.Values.FirstOrDefault(rAudio => rAudio.Clip == clip);
        }

        /// <summary>
        /// Plays clip as music; returns the audio's id. persist asks to keep it across scene loads,
        /// which nothing here does.
        /// </summary>
        public static int PlayMusic(string name, AudioClip clip, float volume, bool loop, bool persist)
        {
            return Play(Audio.AudioKind.Music, name, clip, volume, loop);
        }

        public static int PlaySound(string name, AudioClip clip, float volume)
        {
            return Play(Audio.AudioKind.Sound, name, clip, volume, false);
        }

        public static int PlayUISound(AudioClip clip, float volume)
        {
            return Play(Audio.AudioKind.UISound, clip.name, clip, volume, false);
        }

        /// <summary>
        /// Stops and removes every music audio; sounds play on.
        /// </summary>
        public static void StopAllMusic()
        {
            foreach (Audio rAudio in mAudios.Values.Where(rAudio => rAudio.Kind == Audio.AudioKind.Music).ToList())
            {
                rAudio.Source.Stop();
                mAudios.Remove(rAudio.Id);
                OnDestroyCallback?.Invoke(rAudio.Id, rAudio.Name);
            }
        }

        private static int Play(Audio.AudioKind rKind, string rName, AudioClip rClip, float rVolume, bool rLoop)
        {
            Audio rAudio = new Audio { Id = mNextId++, Name = rName, Kind = rKind, Clip = rClip, Volume = rVolume, Source = new GameObject(rName).AddComponent<AudioSource>() };
            rAudio.Source.clip = rClip;
            rAudio.Source.loop = rLoop;
            mAudios.Add(rAudio.Id, rAudio);
            UpdateVolumes();
            rAudio.Source.Play();
            return rAudio.Id;
        }

        private static void UpdateVolumes()
        {
            foreach (Audio rAudio in mAudios.Values)
            {
                float rGlobal = rAudio.Kind == Audio.AudioKind.Music ? mGlobalMusicVolume : rAudio.Kind == Audio.AudioKind.Sound ? mGlobalSoundsVolume : mGlobalUISoundsVolume;
                rAudio.Source.volume = rAudio.Volume * rGlobal;
            }
        }
    }
}
