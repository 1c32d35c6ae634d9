using System;
using Core;
using UnityEngine.UI;

namespace Framework.Loading
{
    /// <summary>
    /// The APK update prompt: shows the server's version until the user confirms.
    /// </summary>
    public class ApkLoadingView : TSingleton<ApkLoadingView>
    {
        /// <summary>
        /// Shows the server's version.
        /// </summary>
        public Text VersionText = new Text();

        /// <summary>
        /// The user's confirmation.
        /// </summary>
        public Button ConfirmButton = new Button();

        private ApkLoadingView() { }

        /// <summary>
        /// Shows rVersion; confirming calls rEndCb.
        /// </summary>
        public void ShowInfo(string rVersion, Action rEndCb)
        {
            ConfirmButton.onClick.RemoveAllListeners();
            ConfirmButton.onClick.AddListener(new UnityEngine.Events.UnityAction(rEndCb));
            VersionText.text = rVersion;
        }
    }
}
