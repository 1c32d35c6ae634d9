/*
 * Checks for a newer APK by comparing the bundled apk_version text with text downloaded from the
 * server; on a mismatch it shows ApkLoadingView info and returns true.
 */
using System;
using System.Threading.Tasks;
using Framework.Loading;
using UnityEngine;
using Core;

namespace Framework.Assetbundles
{
	public class ApkUpdater : TSingleton<ApkUpdater>
	{
		private ApkUpdater() { }

		public async Task<bool> Initialize(Action endCb)
		{
			var versionAsset = Resources.Load<TextAsset>("apk_version");
			
			var serverVersion = await WebRequestAssist.DownloadFile(ABPlatform.Instance.GetServerApkVersionUrl(), null);

			// A failed download (null) yields false, and the versions must match as exact text.
			if (serverVersion != null && serverVersion.Text != versionAsset.text)
			{
				ApkLoadingView.Instance.ShowInfo(serverVersion.Text, endCb);
				return true;
			}
			return false;
		}
		
	}
}
