/*
 * Registers interpreter redirections for List<float>: Add, the indexer getter, Count and the
 * parameterless constructor. Each handler pops its arguments from below __esp, frees the instance
 * slot and leaves any result in the lowest consumed slot. Float values travel unboxed in a slot's
 * 32-bit value field, read and written through a float pointer cast, so no managed object is
 * created for them. The class is partial, so Register here covers only these four members.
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
    // List<float> のリダイレクト
    internal partial class System_Collections_Generic_List_1_Single_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            System.Type[] args;
            System.Type type = typeof(List<float>);

            args = new System.Type[] { typeof(float) };
            method = type.GetMethod("Add", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(Add_0));

            args = new System.Type[] { typeof(int) };
            method = type.GetMethod("get_Item", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(get_Item_1));

            args = new System.Type[0];
            method = type.GetMethod("get_Count", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(get_Count_2));

            // An empty type array selects the constructor with no parameters, not the capacity or
            // collection overloads.
            args = new System.Type[0];
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, new CLRRedirectionDelegate(Ctor_0));
        }

        private static unsafe StackObject* Add_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // Add is void: the item and the instance are consumed and nothing is pushed.
            StackObject* ret = ILIntepreter.Minus(__esp, 2);

            // The float item sits in the slot's value bits, so there is nothing to free.
            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            // The slot's integer value field is reinterpreted as float bits, not converted, so
            // 1.5f pushed by script reads back as 1.5f.
            float item = *(float*)&ptr->Value;

            ptr = ILIntepreter.Minus(__esp, 2);
            List<float> instance = (List<float>)typeof(List<float>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            instance.Add(item);
            return ret;
        }

        private static unsafe StackObject* get_Item_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            StackObject* ptr;
            // Two slots are consumed, with the instance below the index; the float result then
            // occupies the instance slot.
            StackObject* ret = ILIntepreter.Minus(__esp, 2);

            ptr = ILIntepreter.Minus(__esp, 1);
            int index = ptr->Value;

            ptr = ILIntepreter.Minus(__esp, 2);
            List<float> instance = (List<float>)typeof(List<float>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            // An index outside 0..Count-1 makes the indexer throw ArgumentOutOfRangeException
            // before anything is written to ret.
            float result = instance[index];
            // The float goes back unboxed, in the value bits of the instance slot.
            ret->ObjectType = ObjectTypes.Float;
            *(float*)&ret->Value = result;
            return ret + 1;
        }

        private static unsafe StackObject* get_Count_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // Count consumes only the instance slot, which is reused for the integer result; an
            // empty list yields 0.
            StackObject* ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr = ILIntepreter.Minus(__esp, 1);
            List<float> instance = (List<float>)typeof(List<float>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            __intp.Free(ptr);

            int count = instance.Count;
            ret->ObjectType = ObjectTypes.Integer;
            ret->Value = count;
            return ret + 1;
        }

        private static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // Minus by zero consumes no slots: the new list is pushed at the current top, so the
            // stack grows by one.
            StackObject* ret = ILIntepreter.Minus(__esp, 0);

            List<float> result = new List<float>();
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }
    }
}
