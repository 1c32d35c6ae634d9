namespace Framework.Hotfix
{
    /// <summary>
    /// 热更对象
    /// </summary>
    public class HotfixObject
    {
        /// <summary>
        /// Full name of its hotfix type.
        /// </summary>
        public string TypeName;

        /// <summary>
        /// The interpreter's object.
        /// </summary>
        public object Object;
    }
}
