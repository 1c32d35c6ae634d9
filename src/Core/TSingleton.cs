using System;

namespace Core
{
    /// <summary>
    /// 单例: made on first use, through the type's non-public constructor.
    /// </summary>
    public class TSingleton<T> where T : class
    {
        private static readonly Lazy<T> mInstance = new Lazy<T>(() => (T)Activator.CreateInstance(typeof(T), true));

        public static T Instance => mInstance.Value;
    }
}
