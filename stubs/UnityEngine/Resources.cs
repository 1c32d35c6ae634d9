// Stand-in for the Unity engine's Resources and TextAsset: a text asset is read from the
// Resources folder beside the running program.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Text held in a bundled resource.
    /// </summary>
    public class TextAsset
    {
        /// <summary>
        /// The asset's whole text.
        /// </summary>
        public string text { get; }

        public TextAsset(string rText)
        {
            text = rText;
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Loads the resource at rPath, a path below Resources/ without extension; null when there is none.
        /// </summary>
        public static T Load<T>(string rPath) where T : TextAsset
        {
            string rFile = Path.Combine(AppContext.BaseDirectory, "Resources", rPath);
            return File.Exists(rFile) ? (T)new TextAsset(File.ReadAllText(rFile)) : null;
        }
    }
}
