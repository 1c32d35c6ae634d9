/*
 * Registers interpreter redirections for three members of List<object>: the indexer getter, Count
 * and the constructor that copies a collection. Register must run on the AppDomain before script
 * code calls these members. Each handler then reads its arguments straight off the interpreter
 * stack below __esp, with the instance one slot under the last argument. Every handler frees the
 * consumed instance or argument slot, writes its result into the lowest consumed slot, and returns
 * the pointer just past that result as the new stack top.
 */
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    // List<object> のリダイレクト
    internal class System_Collections_Generic_List_1_Object_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            // DeclaredOnly restricts lookup to members that List<object> declares itself, and the
            // exact parameter types pick one overload per lookup.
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
            // Two slots are consumed, the instance and the index, so the result overwrites the
            // instance slot.
            StackObject* ret = ILIntepreter.Minus(__esp, 2);

            ptr = ILIntepreter.Minus(__esp, 1);
            // The int index is held directly in the slot value; an index outside 0..Count-1 makes
            // the indexer throw ArgumentOutOfRangeException.
            int index = ptr->Value;

            ptr = ILIntepreter.Minus(__esp, 2);
            List<object> instance = (List<object>)typeof(List<object>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            object result = instance[index];
            // Items wrapped in a cross-binding adaptor are unwrapped, so script code gets back its
            // own interpreted instance rather than the adaptor.
            if (result is CrossBindingAdaptorType)
            {
                return ILIntepreter.PushObject(ret, __mStack, ((CrossBindingAdaptorType)result).ILInstance, true);
            }
            return ILIntepreter.PushObject(ret, __mStack, result, true);
        }

        private static unsafe StackObject* get_Count_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            List<object> instance = (List<object>)typeof(List<object>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            int count = instance.Count;
            ret->ObjectType = ObjectTypes.Integer;
            ret->Value = count;
            return ret + 1;
        }

        private static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // The collection argument is the only slot consumed, and the new list takes its place;
            // a null collection makes the List constructor throw.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            IEnumerable<object> collection = (IEnumerable<object>)typeof(IEnumerable<object>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            List<object> result = new List<object>(collection);
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }
    }
}
