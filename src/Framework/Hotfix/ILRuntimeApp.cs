/*
 * Loads the hotfix module into a new ILRuntime AppDomain and forwards object creation, calls and
 * type queries to it. Loading registers the six SDK listener adaptors and then the generated CLR
 * bindings, so all are in place before anything is instantiated or invoked. Until a module is
 * loaded, Instantiate falls back to the base HotfixApp, and the Invoke methods and GetTypes return
 * null.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ILRuntime.Runtime.Generated;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace Framework.Hotfix
{
    /// <summary>
    /// 热更: the hotfix module run by ILRuntime.
    /// </summary>
    public class ILRuntimeApp : HotfixApp
    {
        /// <summary>
        /// Null until a module is loaded.
        /// </summary>
        private AppDomain mAppDomain;

        /// <summary>
        /// Loads rHotfixModuleName.dll, with its pdb where there is one, from the folder rABPath.
        /// </summary>
        public override Task Load(string rABPath, string rHotfixModuleName)
        {
            // For ("ab", "Hotfix") this reads ab/Hotfix.dll and, if it exists, ab/Hotfix.pdb.
            string rModulePath = Path.Combine(rABPath, rHotfixModuleName);
            InitApp(rModulePath + ".dll", rModulePath + ".pdb");
            // The load runs synchronously, so the returned task is already complete when Boot
            // awaits it.
            return Task.CompletedTask;
        }

        public override void InitApp(string rDLLPath, string rPDBPath)
        {
            // A missing dll throws from File.ReadAllBytes. A missing pdb only means the module
            // loads without symbols.
            InitApp(File.ReadAllBytes(rDLLPath), File.Exists(rPDBPath) ? File.ReadAllBytes(rPDBPath) : null);
        }

        public override void InitApp(byte[] rDLLBytes, byte[] rPDBBytes)
        {
            // Each call replaces the domain, so types from an earlier load are no longer looked
            // up.
            mAppDomain = new AppDomain();
            mAppDomain.LoadAssembly(new MemoryStream(rDLLBytes), rPDBBytes == null ? null : new MemoryStream(rPDBBytes));
            mAppDomain.RegisterCrossBindingAdaptor(new IExpressAdInteractionListenerAdaptor());
            mAppDomain.RegisterCrossBindingAdaptor(new IExpressAdListenerAdaptor());
            mAppDomain.RegisterCrossBindingAdaptor(new IFullScreenVideoAdInteractionListenerAdaptor());
            mAppDomain.RegisterCrossBindingAdaptor(new IFullScreenVideoAdListenerAdaptor());
            mAppDomain.RegisterCrossBindingAdaptor(new IRewardAdInteractionListenerAdaptor());
            mAppDomain.RegisterCrossBindingAdaptor(new IRewardVideoAdListenerAdaptor());
            CLRBindings.Initialize(mAppDomain);
        }

        public override HotfixObject Instantiate(string rTypeName, params object[] rArgs)
        {
            // The type name is kept with the object because Invoke finds methods by that name.
            return mAppDomain == null ? base.Instantiate(rTypeName, rArgs) : new HotfixObject { TypeName = rTypeName, Object = mAppDomain.Instantiate(rTypeName, rArgs) };
        }

        public override T Instantiate<T>(string rTypeName, params object[] rArgs)
        {
            return mAppDomain == null ? base.Instantiate<T>(rTypeName, rArgs) : mAppDomain.Instantiate<T>(rTypeName, rArgs);
        }

        public override object Invoke(HotfixObject rHotfixObj, string rMethodName, params object[] rArgs)
        {
            return mAppDomain?.Invoke(rHotfixObj.TypeName, rMethodName, rHotfixObj.Object, rArgs);
        }

        public override object InvokeParent(HotfixObject rHotfixObj, string rParentType, string rMethodName, params object[] rArgs)
        {
            // The method is looked up on rParentType rather than on the object's own type.
            return mAppDomain?.Invoke(rParentType, rMethodName, rHotfixObj.Object, rArgs);
        }

        public override object InvokeStatic(string rTypeName, string rMethodName, params object[] rArgs)
        {
            // A null instance makes this a static call. Property accessors are reached by their
            // get_ and set_ names.
            return mAppDomain?.Invoke(rTypeName, rMethodName, null, rArgs);
        }

        public override Type[] GetTypes()
        {
            return mAppDomain?.LoadedTypes.Values.Select(rType => rType.ReflectionType).ToArray();
        }
    }
}
