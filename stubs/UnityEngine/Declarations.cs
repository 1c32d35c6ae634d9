// Stand-ins for Unity engine types that the project only names: nothing of them is called.
namespace UnityEngine
{
    public static class Debug
    {
    }

    public class RectTransform : Component
    {
    }

    /// <summary>
    /// A Java object reached through the Android bridge.
    /// </summary>
    public class AndroidJavaObject
    {
    }
}
