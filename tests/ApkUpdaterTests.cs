/*
 * Runs the updater against local version servers and checks three cases. A version the updater
 * treats as current gives false and leaves the view alone. A different version gives true, shows
 * the served text and holds the end callback until the confirm button is clicked. An unreachable
 * server gives false.
 */
using System.Threading.Tasks;
using Framework.Assetbundles;
using Framework.Loading;
using Xunit;

namespace Tests
{
    public class ApkUpdaterTests
    {
        /// <summary>
        /// The platform and updater are shared singletons, so each check only points the platform
        /// at a new server before initializing.
        /// </summary>
        private static async Task<bool> Check(string rAddress, System.Action rEndCb)
        {
            ABPlatform.Instance.ServerAddress = rAddress;
            return await ApkUpdater.Instance.Initialize(rEndCb);
        }

        [Fact]
        public async Task PromptsOnlyWhenTheServerVersionDiffers()
        {
            bool rEnded = false;
            // The label keeps its text between runs, so it is cleared first to show the first
            // check writes nothing.
            ApkLoadingView.Instance.VersionText.text = null;
            using (VersionServer rServer = new VersionServer("1.0.0\n"))
            {
                Assert.False(await Check(rServer.Address, () => rEnded = true));
            }
            Assert.Null(ApkLoadingView.Instance.VersionText.text);

            using (VersionServer rServer = new VersionServer("2.0.0\n"))
            {
                Assert.True(await Check(rServer.Address, () => rEnded = true));
            }
            Assert.Equal("2.0.0\n", ApkLoadingView.Instance.VersionText.text);
            Assert.False(rEnded);
            ApkLoadingView.Instance.ConfirmButton.onClick.Invoke();
            Assert.True(rEnded);

            // The server is disposed before the check, so the address no longer answers and the
            // updater must report no update.
            string rSilent;
            using (VersionServer rServer = new VersionServer("3.0.0\n"))
            {
                rSilent = rServer.Address;
            }
            Assert.False(await Check(rSilent, () => { }));
        }
    }
}
