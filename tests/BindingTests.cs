/*
 * Calls List and AudioManager members the way the interpreter does, through the redirections the
 * generated bindings register, and checks the values that come back. It also checks how the global
 * volumes scale the volume each sound is played at.
 */
using System;
using System.Collections.Generic;
using Framework.Audio;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Generated;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace Tests
{
    public class BindingTests
    {
        /// <summary>
        /// xUnit builds a new test object for each test, so each test gets its own domain with
        /// freshly registered bindings.
        /// </summary>
        private readonly AppDomain mApp = new AppDomain();

        public BindingTests()
        {
            // Registers the generated redirections; without this, every CLRMethod has a null
            // Redirection and Bound fails its assertion.
            CLRBindings.Initialize(mApp);
        }

        /// <summary>
        /// Calls the member as the interpreter does, and only through its generated binding.
        /// </summary>
        private object Bound(Type rType, string rMember, object rInstance, params object[] rArgs)
        {
            // The overload is chosen by matching the runtime types of the arguments against its
            // parameters, and a null argument matches any parameter.
            CLRMethod rMethod = (CLRMethod)mApp.GetType(rType.FullName).GetMethod(rMember, rArgs);
            // A null redirection would mean the call goes through reflection, so this proves the
            // binding itself is exercised.
            Assert.NotNull(rMethod.Redirection);
            return mApp.Invoke(rMethod, rInstance, rArgs);
        }

        [Fact]
        public void ListMembersRunThroughTheirBindings()
        {
            // ".ctor" names the constructor, which takes no instance; the property accessors below
            // are reached by their get_ and set_ names.
            object rFloats = Bound(typeof(List<float>), ".ctor", null);
            Bound(typeof(List<float>), "Add", rFloats, 1.5f);
            Bound(typeof(List<float>), "Add", rFloats, -2.25f);
            Assert.Equal(2, Bound(typeof(List<float>), "get_Count", rFloats));
            Assert.Equal(-2.25f, Bound(typeof(List<float>), "get_Item", rFloats, 1));

            // The List argument matches the IEnumerable overload rather than the capacity one, so
            // the new list starts with both items.
            object rObjects = Bound(typeof(List<object>), ".ctor", null, new List<object> { "a", 7 });
            Assert.Equal(2, Bound(typeof(List<object>), "get_Count", rObjects));
            Assert.Equal(7, Bound(typeof(List<object>), "get_Item", rObjects, 1));

            RawImageReplace rImage = new RawImageReplace();
            object rImages = Bound(typeof(List<RawImageReplace>), ".ctor", null);
            Bound(typeof(List<RawImageReplace>), "Add", rImages, rImage);
            Assert.Equal(1, Bound(typeof(List<RawImageReplace>), "get_Count", rImages));
            // Same proves the list hands back the very object that was added, not a copy.
            Assert.Same(rImage, Bound(typeof(List<RawImageReplace>), "get_Item", rImages, 0));
        }

        [Fact]
        public void AudioManagerRunsThroughItsBinding()
        {
            List<string> rDestroyed = new List<string>();
            Action<int, string> rCallback = (rId, rName) => rDestroyed.Add(rId + " " + rName);
            // The callback field is static, so the instance is null; reading it back checks the
            // field binding both ways.
            mApp.SetFieldValue(typeof(AudioManager).GetField("OnDestroyCallback"), null, rCallback);
            Assert.Same(rCallback, mApp.GetFieldValue(typeof(AudioManager).GetField("OnDestroyCallback"), null));
            Bound(typeof(AudioManager), "set_GlobalMusicVolume", null, 0.5f);
            Bound(typeof(AudioManager), "set_GlobalSoundsVolume", null, 0.25f);
            Bound(typeof(AudioManager), "set_GlobalUISoundsVolume", null, 0.75f);
            Assert.Equal(new object[] { 0.5f, 0.25f, 0.75f }, new[] { Bound(typeof(AudioManager), "get_GlobalMusicVolume", null),
                Bound(typeof(AudioManager), "get_GlobalSoundsVolume", null), Bound(typeof(AudioManager), "get_GlobalUISoundsVolume", null) });

            AudioClip rTheme = new AudioClip { name = "theme" };
            AudioClip rHit = new AudioClip { name = "hit" };
            AudioClip rClick = new AudioClip { name = "click" };
            int rThemeId = (int)Bound(typeof(AudioManager), "PlayMusic", null, "theme", rTheme, 0.8f, true, false);
            Bound(typeof(AudioManager), "PlaySound", null, "hit", rHit, 0.8f);
            Bound(typeof(AudioManager), "PlayUISound", null, rClick, 0.8f);
            AudioManager.Audio rMusic = (AudioManager.Audio)Bound(typeof(AudioManager), "GetAudio", null, rTheme);
            // The music is played at 0.8 and scaled by the 0.5 music volume, which gives 0.4.
            Assert.Equal((rThemeId, "theme", 0.4f, true), (rMusic.Id, rMusic.Name, rMusic.Source.volume, rMusic.Source.loop));
            // The sound is played at 0.8 and scaled by the 0.25 sound volume, which gives 0.2.
            Assert.Equal(0.2f, AudioManager.GetAudio(rHit).Source.volume);
            // Here 0.8 × 0.75 comes out near 0.6 but may not be exactly 0.6f, so the values are
            // compared to five decimals.
            Assert.Equal(0.6f, AudioManager.GetAudio(rClick).Source.volume, 5);

            Bound(typeof(AudioManager), "StopAllMusic", null);
            // Only the music is reported as destroyed; the sound and the UI sound are not.
            Assert.Equal(new[] { rThemeId + " theme" }, rDestroyed);
            // The static callback would otherwise keep adding to this test's list in later tests.
            AudioManager.OnDestroyCallback = null;
        }

        [Fact]
        public void AGlobalVolumeReachesOnlyItsKindAndStoppingMusicLeavesSounds()
        {
            // The global volumes are static and another test may have changed them, so both are
            // reset first.
            AudioManager.GlobalMusicVolume = 1f;
            AudioManager.GlobalSoundsVolume = 1f;
            AudioSource rMusic = AudioManager.GetAudio(Play(true)).Source;
            AudioSource rSound = AudioManager.GetAudio(Play(false)).Source;

            AudioManager.GlobalSoundsVolume = 0.5f;
            // The sound goes from 0.5 × 1 to 0.5 × 0.5 = 0.25, while the music stays at 0.5.
            Assert.Equal((0.5f, 0.25f), (rMusic.volume, rSound.volume));

            AudioManager.StopAllMusic();
            Assert.Equal((false, true), (rMusic.isPlaying, rSound.isPlaying));
        }

        /// <summary>
        /// Plays a new clip at base volume 0.5 as music or as a sound, and returns the clip, which
        /// GetAudio takes as its key.
        /// </summary>
        private static AudioClip Play(bool rMusic)
        {
            AudioClip rClip = new AudioClip { name = rMusic ? "music" : "sound" };
            if (rMusic)
            {
                AudioManager.PlayMusic(rClip.name, rClip, 0.5f, true, true);
            }
            else
            {
                AudioManager.PlaySound(rClip.name, rClip, 0.5f);
            }
            return rClip;
        }
    }
}
