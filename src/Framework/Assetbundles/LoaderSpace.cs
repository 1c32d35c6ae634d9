/*
 * Names two loader locations: Streaming (0) and Persistent (1).
 */
namespace Framework.Assetbundles
{
	public enum LoaderSpace
	{
		Streaming,
		Persistent,
	}
}
