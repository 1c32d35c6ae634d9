/*
 * Declares the hot-update entry points as virtual members: loading a module, initialising from a
 * DLL and its PDB given as paths or bytes, creating script objects, calling instance, parent-class
 * and static methods by name, and listing the module's types. On this class itself each member
 * does nothing: Load completes at once, and the rest return null or default(T).
 */
using System;
using System.Threading.Tasks;
using UnityEngine;

namespace Framework.Hotfix
{
    /// <summary>
    /// 热更
    /// </summary>
    public class HotfixApp
    {
        public virtual async Task Load(string rABPath, string rHotfixModuleName)
        {
            // Returns an already completed task, so awaiting Load finishes without waiting.
            await Task.CompletedTask;
        }

        public virtual void InitApp(string rDLLPath, string rPDBPath)
        {
        }

        public virtual void InitApp(byte[] rDLLBytes, byte[] rPDBBytes)
        {
        }

        /// <summary>
        /// 实例化
        /// </summary>
        public virtual HotfixObject Instantiate(string rTypeName, params object[] rArgs)
        {
            return null;
        }

        /// <summary>
        /// 实例化
        /// </summary>
        public virtual T Instantiate<T>(string rTypeName, params object[] rArgs)
        {
            // For a value type T this is its zero value, such as 0 for int, not null.
            return default;
        }

        /// <summary>
        /// 调用方法
        /// </summary>
        public virtual object Invoke(HotfixObject rHotfixObj, string rMethodName, params object[] rArgs)
        {
            return null;
        }

        /// <summary>
        /// 调用父类方法
        /// </summary>
        public virtual object InvokeParent(HotfixObject rHotfixObj, string rParentType, string rMethodName, params object[] rArgs)
        {
            return null;
        }

        /// <summary>
        /// 调用静态类内方法
        /// </summary>
        public virtual object InvokeStatic(string rTypeName, string rMethodName, params object[] rArgs)
        {
            return null;
        }

        /// <summary>
        /// 获取热更DLL的所有类型
        /// </summary>
        public virtual Type[] GetTypes()
        {
            return null;
        }
    }
}
