namespace UnityEngine.UI
{
    /// <summary>
    /// The project's raw image component.
    /// </summary>
    public class RawImageReplace : MonoBehaviour
    {
    }
}
