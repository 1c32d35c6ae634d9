using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using UnityEngine.UI;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    // List<object> のリダイレクト
    internal class System_Collections_Generic_List_1_Object_Binding
    {
        /// <summary>
        /// Each Register maps a List&lt;object&gt; member to a native handler so interpreted calls
        /// skip reflection. Each lookup matches one exact signature and is bound to that handler.
        /// </summary>
        public static unsafe void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            System.Type[] args;
            System.Type type = typeof(List<object>);

            args = new System.Type[] { typeof(int) };
            method = type.GetMethod("get_Item", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(get_Item_0));

            args = new System.Type[0];
            method = type.GetMethod("get_Count", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(get_Count_1));

            args = new System.Type[] { typeof(IEnumerable<object>) };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(Ctor_0));
        }

        private static unsafe StackObject* get_Item_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            // The result overwrites the lowest slot of the call frame, which holds the list
            // instance. Two slots are consumed and one is produced.
            StackObject* ret = ILIntepreter.Minus(__esp, 2);

            // Arguments sit above the instance, so the index is read from the top slot before the
            // instance is read.
            ptr = ILIntepreter.Minus(__esp, 1);
            int index = ptr->Value;

            ptr = ILIntepreter.Minus(__esp, 2);
            List<object> instance = (List<object>)typeof(List<object>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            // The instance slot is released before the result is written into it. Writing the
            // result first would have it freed along with the instance.
            __intp.Free(ptr);

            // An index below zero or not below Count throws ArgumentOutOfRangeException from the
            // List indexer.
            object result = instance[index];
            // An adaptor wraps an interpreted object. Interpreted code gets back the ILInstance it
            // created, not the native wrapper.
            if (result is CrossBindingAdaptorType)
            {
                return ILIntepreter.PushObject(ret, __mStack, ((CrossBindingAdaptorType)result).ILInstance, true);
            }
            return ILIntepreter.PushObject(ret, __mStack, result, true);
        }

        private static unsafe StackObject* get_Count_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // Count consumes one slot, the instance, and reuses it for the integer result.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            List<object> instance = (List<object>)typeof(List<object>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            int count = instance.Count;
            ret->ObjectType = ObjectTypes.Integer;
            ret->Value = count;
            // Return one past the written value so the interpreter sees exactly one pushed result.
            return ret + 1;
        }

        private static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // The single argument, the source collection, is replaced by the new list in the same
            // slot.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            IEnumerable<object> collection = (IEnumerable<object>)typeof(IEnumerable<object>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            // A null collection makes the List constructor throw ArgumentNullException. Items are
            // copied, so later changes to the source do not reach this list.
            List<object> result = new List<object>(collection);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }
    }

    // List<RawImageReplace> のリダイレクト
    internal class System_Collections_Generic_List_1_RawImageReplace_Binding
    {
        /// <summary>
        /// This is the same redirection scheme for RawImageReplace lists, adding Add and a
        /// parameterless constructor.
        /// </summary>
        public static unsafe void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            System.Type[] args;
            System.Type type = typeof(List<RawImageReplace>);

            args = new System.Type[] { typeof(RawImageReplace) };
            method = type.GetMethod("Add", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(Add_0));

            args = new System.Type[0];
            method = type.GetMethod("get_Count", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(get_Count_1));

            args = new System.Type[] { typeof(int) };
            method = type.GetMethod("get_Item", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(get_Item_2));

            args = new System.Type[0];
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(Ctor_0));
        }

        private static unsafe StackObject* Add_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // Add is void, so both slots, item and instance, are consumed and the returned pointer
            // marks an empty frame.
            StackObject* ret = ILIntepreter.Minus(__esp, 2);

            // The item is above the instance, so it is read and freed first.
            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            RawImageReplace item = (RawImageReplace)typeof(RawImageReplace).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            ptr = ILIntepreter.Minus(__esp, 2);
            List<RawImageReplace> instance = (List<RawImageReplace>)typeof(List<RawImageReplace>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            instance.Add(item);
            return ret;
        }

        private static unsafe StackObject* get_Count_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            List<RawImageReplace> instance = (List<RawImageReplace>)typeof(List<RawImageReplace>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            int count = instance.Count;
            ret->ObjectType = ObjectTypes.Integer;
            ret->Value = count;
            return ret + 1;
        }

        /// <summary>
        /// The frame layout matches the List&lt;object&gt; indexer. The instance is at esp-2, the
        /// index is at esp-1, and the result goes in the instance slot.
        /// </summary>
        private static unsafe StackObject* get_Item_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            StackObject* ret = ILIntepreter.Minus(__esp, 2);

            ptr = ILIntepreter.Minus(__esp, 1);
            int index = ptr->Value;

            ptr = ILIntepreter.Minus(__esp, 2);
            List<RawImageReplace> instance = (List<RawImageReplace>)typeof(List<RawImageReplace>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            RawImageReplace result = instance[index];
            // The element is boxed to object so the adaptor type check can be made against it.
            object boxed = result;
            if (boxed is CrossBindingAdaptorType)
            {
                return ILIntepreter.PushObject(ret, __mStack, ((CrossBindingAdaptorType)boxed).ILInstance, false);
            }
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // Offset 0 is used because the constructor takes no arguments. The new list is pushed
            // at the current top, growing the stack by one.
            StackObject* ret = ILIntepreter.Minus(__esp, 0);

            List<RawImageReplace> result = new List<RawImageReplace>();
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }
    }
}
