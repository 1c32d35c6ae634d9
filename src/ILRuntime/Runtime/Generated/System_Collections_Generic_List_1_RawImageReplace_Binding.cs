/*
 * Redirects List<RawImageReplace>'s parameterless constructor, Add, Count getter and indexer
 * getter, so interpreted code runs them as direct calls. Each redirection reads its operands from
 * the interpreter stack below esp: the instance sits lowest and the last argument at esp - 1. It
 * frees the slots it has read, calls the list, and returns the stack pointer just past its result.
 * ret is where the first operand lay, so the result overwrites the consumed operands.
 */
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
    // List<RawImageReplace> のリダイレクト
    internal class System_Collections_Generic_List_1_RawImageReplace_Binding
    {
        /// <summary>
        /// GetMethod and GetConstructor match the exact parameter types in args, so each args array
        /// must mirror the method's signature.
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
            // Empty args selects List<RawImageReplace>(), not the capacity or collection
            // constructors.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(Ctor_0));
        }

        private static unsafe StackObject* Add_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // Add returns nothing, so returning the instance's slot pops both operands and pushes
            // no result.
            StackObject* ret = ILIntepreter.Minus(__esp, 2);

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
            // The Integer result is written over the instance's slot and ret + 1 is returned. For
            // a list of two, one slot holding 2 is left on top.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            List<RawImageReplace> instance = (List<RawImageReplace>)typeof(List<RawImageReplace>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            int count = instance.Count;
            ret->ObjectType = ObjectTypes.Integer;
            ret->Value = count;
            return ret + 1;
        }

        private static unsafe StackObject* get_Item_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            StackObject* ret = ILIntepreter.Minus(__esp, 2);

            ptr = ILIntepreter.Minus(__esp, 1);
            // An int argument is held in the slot's Value itself, not on the managed stack.
            int index = ptr->Value;

            ptr = ILIntepreter.Minus(__esp, 2);
            List<RawImageReplace> instance = (List<RawImageReplace>)typeof(List<RawImageReplace>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            // An index outside 0..Count-1 makes the list throw ArgumentOutOfRangeException.
            RawImageReplace result = instance[index];
            object boxed = result;
            // An element that is an adaptor is returned as its script instance, so interpreted
            // code gets its own object back rather than the adaptor.
            if (boxed is CrossBindingAdaptorType)
            {
                return ILIntepreter.PushObject(ret, __mStack, ((CrossBindingAdaptorType)boxed).ILInstance, false);
            }
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }

        private static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // The constructor has no operands, so the new list is pushed at esp itself.
            StackObject* ret = ILIntepreter.Minus(__esp, 0);

            List<RawImageReplace> result = new List<RawImageReplace>();
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }
    }
}
