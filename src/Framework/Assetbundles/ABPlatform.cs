using Core;
using UnityEngine;

namespace Framework.Assetbundles
{
	/// <summary>
	/// Where the server's files are found.
	/// </summary>
	public class ABPlatform : TSingleton<ABPlatform>
	{
		/// <summary>
		/// The server's root address, from the bundled server_address setting.
		/// </summary>
		public string ServerAddress = Resources.Load<TextAsset>("server_address").text.Trim();

		private ABPlatform() { }

		/// <summary>
		/// The address of the server's apk_version text.
		/// </summary>
		public string GetServerApkVersionUrl()
		{
			return ServerAddress + "/apk_version";
		}
	}
}
