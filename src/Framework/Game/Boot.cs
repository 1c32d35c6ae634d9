using Framework.Assetbundles;
using Framework.Hotfix;
using UnityEngine;

namespace Framework.Game
{
    /// <summary>
    /// 启动: checks the APK version, then loads the hotfix module; when an update is offered, only
    /// once the user has confirmed it.
    /// </summary>
    public class Boot : MonoBehaviour
    {
        /// <summary>
        /// Folder the hotfix module is read from.
        /// </summary>
        public string HotfixABPath;

        /// <summary>
        /// The hotfix module's name, without extension.
        /// </summary>
        public string HotfixModuleName = "Hotfix";

        /// <summary>
        /// The loaded hotfix module; null until it has loaded.
        /// </summary>
        public HotfixApp HotfixApp { get; private set; }

        private async void Start()
        {
            if (!await ApkUpdater.Instance.Initialize(LoadHotfix))
            {
                LoadHotfix();
            }
        }

        private async void LoadHotfix()
        {
            HotfixApp rHotfixApp = new ILRuntimeApp();
            await rHotfixApp.Load(HotfixABPath, HotfixModuleName);
            HotfixApp = rHotfixApp;
        }
    }
}
