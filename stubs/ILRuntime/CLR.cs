// Stand-in for the ILRuntime interpreter's handles of types and methods, and the conversion of
// interpreter values to CLR ones. The Reflection namespace is only named by the generated bindings.
using System;
using System.Linq;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.CLR.Method
{
    public interface IMethod
    {
    }

    public class CLRMethod : IMethod
    {
        public CLRMethod(MethodBase rDefinition, CLRRedirectionDelegate rRedirection)
        {
            Definition = rDefinition;
            Redirection = rRedirection;
        }

        public MethodBase Definition { get; }

        /// <summary>
        /// The registered redirection; null where calls go through reflection.
        /// </summary>
        public CLRRedirectionDelegate Redirection { get; }
    }
}

namespace ILRuntime.CLR.TypeSystem
{
    /// <summary>
    /// The interpreter's handle of a type, of the module or of the CLR.
    /// </summary>
    public class ILType
    {
        private readonly AppDomain mAppDomain;

        public ILType(AppDomain rAppDomain, Type rType)
        {
            mAppDomain = rAppDomain;
            ReflectionType = rType;
        }

        public Type ReflectionType { get; }

        /// <summary>
        /// The first method or constructor (".ctor") of that name, with paramCount parameters where
        /// it is not -1; null when there is none.
        /// </summary>
        public IMethod GetMethod(string name, int paramCount = -1)
        {
            return Find(name, rParams => paramCount < 0 || rParams.Length == paramCount);
        }

        /// <summary>
        /// The overload of that name whose parameters take args.
        /// </summary>
        public IMethod GetMethod(string name, object[] args)
        {
            return Find(name, rParams => rParams.Length == args.Length && rParams.Zip(args, (rParam, rArg) => rArg == null || rParam.ParameterType.IsInstanceOfType(rArg)).All(rTakes => rTakes));
        }

        private IMethod Find(string rName, Func<ParameterInfo[], bool> rMatch)
        {
            const BindingFlags rFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase rMethod = ReflectionType.GetMethods(rFlags).Concat<MethodBase>(ReflectionType.GetConstructors(rFlags)).FirstOrDefault(rFound => rFound.Name == rName && rMatch(rFound.GetParameters()));
            return rMethod == null ? null : mAppDomain.GetMethod(rMethod);
        }
    }
}

namespace ILRuntime.CLR.Utils
{
    public static class Extensions
    {
        /// <summary>
        /// What CLR code of type pt takes for obj: a script object is handed on as its CLR instance.
        /// </summary>
        public static object CheckCLRTypes(this Type pt, object obj)
        {
            return obj is ILTypeInstance rInstance ? rInstance.CLRInstance : obj;
        }
    }
}

namespace ILRuntime.Reflection
{
    internal static class Namespace
    {
    }
}
