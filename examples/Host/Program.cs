/*
 * Runs the startup path from outside the engine, then drives the loaded module. Boot's HotfixApp
 * turning non-null is the only sign that the module is ready. ApkLoadingView's VersionText getting
 * text is the sign that an update prompt is waiting. Once the module has loaded, three kinds of
 * call go through the interpreter: an SDK listener written in script, a CLR generic list named by
 * a string, and AudioManager's static members.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ByteDance.Union;
using Framework.Assetbundles;
using Framework.Audio;
using Framework.Game;
using Framework.Hotfix;
using Framework.Loading;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Does the engine's part: starts the boot component, shows the user what the update prompt
    /// shows and confirms it; then the ad SDK's part and the interpreter's part.
    /// Arguments: the server address, then the hotfix module's folder (this program's by default).
    /// </summary>
    public static class Program
    {
        public static void Main(string[] rArgs)
        {
            // Reading Instance first builds ABPlatform, which loads the bundled server_address.
            // This assignment then replaces that value before Boot starts.
            ABPlatform.Instance.ServerAddress = rArgs[0];
            GameObject rBootObject = new GameObject("Boot");
            // The object stays inactive while HotfixABPath is set, so Boot cannot start with an
            // empty path. Activating it afterwards starts Boot.
            rBootObject.SetActive(false);
            Boot rBoot = rBootObject.AddComponent<Boot>();
            rBoot.HotfixABPath = rArgs.Length > 1 ? rArgs[1] : AppContext.BaseDirectory;
            rBootObject.SetActive(true);

            // Waits up to ten seconds for either outcome: the module loaded with no prompt, or
            // ShowInfo having put the server's version on the prompt.
            SpinWait.SpinUntil(() => rBoot.HotfixApp != null || ApkLoadingView.Instance.VersionText.text != null, 10000);
            if (rBoot.HotfixApp == null)
            {
                Console.WriteLine("Update prompt shows the server's version: " + ApkLoadingView.Instance.VersionText.text.Trim());
                Console.WriteLine("The user confirms.");
                // Pressing confirm runs the callback that ShowInfo registered.
                ApkLoadingView.Instance.ConfirmButton.onClick.Invoke();
            }
            else
            {
                Console.WriteLine("No update prompt.");
            }
            // After confirmation the module loads asynchronously, so this waits again.
            SpinWait.SpinUntil(() => rBoot.HotfixApp != null, 10000);
            HotfixApp rApp = rBoot.HotfixApp;
            Console.WriteLine("Hotfix module loaded, " + rApp.GetTypes().Length + " types.");

            List<object> rLog = new List<object>();
            // The script type implements an SDK interface, so the host receives the object made by
            // the registered adaptor rather than the script object. rLog is passed to the script
            // constructor.
            IRewardAdInteractionListener rListener = rApp.Instantiate<IRewardAdInteractionListener>("Hotfix.RewardAdInteractionListener", rLog);
            rListener.OnAdShow();
            rListener.OnRewardVerify(true, 5, "gold");
            Console.WriteLine("The SDK calls OnAdShow() and OnRewardVerify(true, 5, \"gold\") on " + rListener.GetType().FullName);
            // If the adaptor forwards both calls, the log reads OnAdShow, OnRewardVerify, True, 5,
            // gold.
            Console.WriteLine("The script received: " + string.Join(", ", rLog));

            HotfixObject rList = rApp.Instantiate("System.Collections.Generic.List`1[System.Single]");
            rApp.Invoke(rList, "Add", 1.5f);
            rApp.Invoke(rList, "Add", 2.5f);
            // After the two adds, Count is 2 and item 1 is 2.5.
            Console.WriteLine("List<float>: Count " + rApp.Invoke(rList, "get_Count") + ", [1] = " + rApp.Invoke(rList, "get_Item", 1));

            AudioClip rClip = new AudioClip { name = "theme" };
            rApp.InvokeStatic("Framework.Audio.AudioManager", "set_GlobalMusicVolume", 0.5f);
            // The global music volume is already 0.5, so the source plays at 0.8 x 0.5 = 0.4. The
            // id comes from AudioManager's counter, and is 0 if nothing has played before.
            object rId = rApp.InvokeStatic("Framework.Audio.AudioManager", "PlayMusic", "theme", rClip, 0.8f, true, false);
            AudioManager.Audio rAudio = (AudioManager.Audio)rApp.InvokeStatic("Framework.Audio.AudioManager", "GetAudio", rClip);
            Console.WriteLine("AudioManager.PlayMusic: audio " + rId + " \"" + rAudio.Name + "\" plays at " + rAudio.Source.volume + " (0.8 x global music volume " + rApp.InvokeStatic("Framework.Audio.AudioManager", "get_GlobalMusicVolume") + ")");
        }
    }
}
