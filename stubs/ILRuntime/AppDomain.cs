// Stand-in for the ILRuntime interpreter's AppDomain. It is no interpreter: the module's bytes are
// loaded as a .NET assembly and its code runs natively. What the project rests on is done for real:
// a script type that derives from a CLR type is handed out as its registered adaptor, a method runs
// as the very method given (not an override), and a method, constructor or field with a registered
// redirection, getter or setter runs through it, the redirection on a StackObject stack.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Enviorment
{
    public unsafe delegate StackObject* CLRRedirectionDelegate(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj);

    public delegate object CLRFieldGetterDelegate(ref object target);

    public delegate void CLRFieldSetterDelegate(ref object target, object value);

    public class AppDomain
    {
        private readonly Dictionary<Type, CrossBindingAdaptor> mAdaptors = new Dictionary<Type, CrossBindingAdaptor>();
        private readonly Dictionary<MethodBase, CLRRedirectionDelegate> mRedirections = new Dictionary<MethodBase, CLRRedirectionDelegate>();
        private readonly Dictionary<FieldInfo, CLRFieldGetterDelegate> mFieldGetters = new Dictionary<FieldInfo, CLRFieldGetterDelegate>();
        private readonly Dictionary<FieldInfo, CLRFieldSetterDelegate> mFieldSetters = new Dictionary<FieldInfo, CLRFieldSetterDelegate>();
        private Assembly mAssembly;

        /// <summary>
        /// The loaded module's types by full name.
        /// </summary>
        public Dictionary<string, ILType> LoadedTypes { get; } = new Dictionary<string, ILType>();

        /// <summary>
        /// Loads the module from its dll and, where symbol is not null, its pdb.
        /// </summary>
        public void LoadAssembly(Stream stream, Stream symbol)
        {
            mAssembly = Assembly.Load(ReadAll(stream), symbol == null ? null : ReadAll(symbol));
            foreach (Type rType in mAssembly.GetTypes())
            {
                LoadedTypes[rType.FullName] = new ILType(this, rType);
            }
        }

        public void RegisterCrossBindingAdaptor(CrossBindingAdaptor adaptor)
        {
            mAdaptors[adaptor.BaseCLRType] = adaptor;
        }

        public void RegisterCLRMethodRedirection(MethodBase mi, CLRRedirectionDelegate func)
        {
            mRedirections[mi] = func;
        }

        public void RegisterCLRFieldGetter(FieldInfo f, CLRFieldGetterDelegate getter)
        {
            mFieldGetters[f] = getter;
        }

        public void RegisterCLRFieldSetter(FieldInfo f, CLRFieldSetterDelegate setter)
        {
            mFieldSetters[f] = setter;
        }

        /// <summary>
        /// A module type, else a CLR type of that full name; null when there is none.
        /// </summary>
        public ILType GetType(string fullname)
        {
            if (LoadedTypes.TryGetValue(fullname, out ILType rLoaded))
            {
                return rLoaded;
            }
            Type rType = Type.GetType(fullname) ?? System.AppDomain.CurrentDomain.GetAssemblies().Select(rAssembly => rAssembly.GetType(fullname)).FirstOrDefault(rFound => rFound != null);
            return rType == null ? null : new ILType(this, rType);
        }

        /// <summary>
        /// The handle of a method, with its redirection where one is registered.
        /// </summary>
        public CLRMethod GetMethod(MethodBase rDefinition)
        {
            mRedirections.TryGetValue(rDefinition, out CLRRedirectionDelegate rRedirection);
            return new CLRMethod(rDefinition, rRedirection);
        }

        /// <summary>
        /// Makes an object of the type: a module object comes wrapped in an ILTypeInstance, whose
        /// CLR instance is the adaptor of the CLR type it derives from.
        /// </summary>
        public object Instantiate(string type, object[] args)
        {
            ILType rType = GetType(type);
            object rObject = Invoke(rType.GetMethod(".ctor", args), null, args);
            if (rType.ReflectionType.Assembly != mAssembly)
            {
                return rObject;
            }
            ILTypeInstance rInstance = new ILTypeInstance(rType, rObject);
            Type rBase = new[] { rType.ReflectionType.BaseType }.Concat(rType.ReflectionType.GetInterfaces()).FirstOrDefault(rCLRType => rCLRType != typeof(object) && rCLRType.Assembly != mAssembly);
            if (rBase != null)
            {
                if (!mAdaptors.TryGetValue(rBase, out CrossBindingAdaptor rAdaptor))
                {
                    throw new TypeLoadException("Cannot find Adaptor for:" + rBase);
                }
                rInstance.CLRInstance = rAdaptor.CreateCLRInstance(this, rInstance);
            }
            return rInstance;
        }

        public T Instantiate<T>(string type, object[] args)
        {
            object rObject = Instantiate(type, args);
            return (T)(rObject is ILTypeInstance rInstance ? rInstance.CLRInstance : rObject);
        }

        /// <summary>
        /// Calls the method of that name on the type whose parameters take p.
        /// </summary>
        public object Invoke(string type, string method, object instance, params object[] p)
        {
            return Invoke(GetType(type).GetMethod(method, p), instance, p);
        }

        public object Invoke(IMethod m, object instance, params object[] p)
        {
            CLRMethod rMethod = (CLRMethod)m;
            MethodBase rDefinition = rMethod.Definition;
            object rTarget = instance is ILTypeInstance rInstance ? rInstance.Instance : instance;
            if (rMethod.Redirection != null)
            {
                return Redirect(rMethod, rTarget, p);
            }
            if (rDefinition is ConstructorInfo rConstructor)
            {
                return rConstructor.Invoke(p);
            }
            if (!rDefinition.IsVirtual)
            {
                return rDefinition.Invoke(rTarget, p);
            }
            // A delegate bound to the method's own code runs that body, where a reflection call
            // would dispatch to the override.
            MethodInfo rInfo = (MethodInfo)rDefinition;
            Type rDelegateType = Expression.GetDelegateType(rInfo.GetParameters().Select(rParam => rParam.ParameterType).Append(rInfo.ReturnType).ToArray());
            return ((Delegate)Activator.CreateInstance(rDelegateType, rTarget, rInfo.MethodHandle.GetFunctionPointer())).DynamicInvoke(p);
        }

        public object GetFieldValue(FieldInfo field, object target)
        {
            return mFieldGetters[field](ref target);
        }

        public void SetFieldValue(FieldInfo field, object target, object value)
        {
            mFieldSetters[field](ref target, value);
        }

        /// <summary>
        /// Pushes the instance and the arguments as the interpreter does, runs the redirection and
        /// reads the result it leaves on top.
        /// </summary>
        private unsafe object Redirect(CLRMethod rMethod, object rTarget, object[] rArgs)
        {
            List<object> rStack = new List<object>();
            StackObject* rBase = stackalloc StackObject[rArgs.Length + 2];
            StackObject* rEsp = rBase;
            if (!rMethod.Definition.IsStatic && !rMethod.Definition.IsConstructor)
            {
                rEsp = ILIntepreter.PushObject(rEsp, rStack, rTarget);
            }
            foreach (object rArg in rArgs)
            {
                rEsp = ILIntepreter.PushObject(rEsp, rStack, rArg);
            }
            StackObject* rRet = rMethod.Redirection(new ILIntepreter(this, rStack), rEsp, rStack, rMethod, rMethod.Definition.IsConstructor);
            return rRet > rBase ? StackObject.ToObject(rRet - 1, this, rStack) : null;
        }

        private static byte[] ReadAll(Stream rStream)
        {
            MemoryStream rBytes = new MemoryStream();
            rStream.CopyTo(rBytes);
            return rBytes.ToArray();
        }
    }

    /// <summary>
    /// Lets script types derive from a CLR type: an instance of the adaptor type stands in for them.
    /// </summary>
    public abstract class CrossBindingAdaptor
    {
        public abstract Type BaseCLRType { get; }

        public abstract Type AdaptorType { get; }

        public abstract object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance);
    }

    public interface CrossBindingAdaptorType
    {
        ILTypeInstance ILInstance { get; }
    }
}
