/*
 * Boots the game object against a version server twice. A server version that matches the bundled
 * apk_version resource lets the hotfix module load. A different one shows the version and waits
 * for the confirm button before loading.
 */
using System;
using System.IO;
using System.Threading;
using Framework.Assetbundles;
using Framework.Game;
using Framework.Loading;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class BootTests
    {
        /// <summary>
        /// The object is made inactive before Boot is added, so Boot's Awake and Start only run at
        /// SetActive(true), after HotfixABPath has been set.
        /// </summary>
        private static Boot StartBoot(string rServerVersion, out VersionServer rServer)
        {
            rServer = new VersionServer(rServerVersion);
            ABPlatform.Instance.ServerAddress = rServer.Address;
            GameObject rObject = new GameObject("Boot");
            rObject.SetActive(false);
            Boot rBoot = rObject.AddComponent<Boot>();
            rBoot.HotfixABPath = AppContext.BaseDirectory;
            rObject.SetActive(true);
            return rBoot;
        }

        [Fact]
        public void BootLoadsTheModuleOnceNoUpdateIsPending()
        {
            Boot rBoot = StartBoot(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "apk_version")), out VersionServer rServer);
            using (rServer)
            {
                // Loading is asynchronous, so the test polls for up to ten seconds before calling
                // into the module.
                Assert.True(SpinWait.SpinUntil(() => rBoot.HotfixApp != null, 10000));
                Assert.Equal(5, rBoot.HotfixApp.InvokeStatic("Hotfix.Greeter", "Add", 2, 3));
            }

            rBoot = StartBoot("9.9.9-boot", out rServer);
            using (rServer)
            {
                // The prompt only shows after the version request completes, so the test waits for
                // the label; the module must not be loaded yet.
                Assert.True(SpinWait.SpinUntil(() => ApkLoadingView.Instance.VersionText.text == "9.9.9-boot", 10000));
                Assert.Null(rBoot.HotfixApp);
                ApkLoadingView.Instance.ConfirmButton.onClick.Invoke();
                // No wait is needed here: the test expects the module to be loaded by the time the
                // click returns.
                Assert.Equal(5, rBoot.HotfixApp.InvokeStatic("Hotfix.Greeter", "Add", 2, 3));
            }
        }
    }
}
