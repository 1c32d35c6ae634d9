// Stand-in for the ILRuntime interpreter's stack, the interpreter's view of it that redirections
// get, and its script objects. Integers and booleans sit in a slot's Value, floats in its bits,
// everything else on the managed stack at the index in Value.
using System.Collections.Generic;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Stack
{
    public enum ObjectTypes
    {
        Null,
        Integer,
        Float,
        Object,
    }

    public struct StackObject
    {
        public ObjectTypes ObjectType;
        public int Value;

        public static unsafe object ToObject(StackObject* esp, AppDomain appdomain, IList<object> mStack)
        {
            switch (esp->ObjectType)
            {
                case ObjectTypes.Integer:
                    return esp->Value;
                case ObjectTypes.Float:
                    return *(float*)&esp->Value;
                case ObjectTypes.Object:
                    return mStack[esp->Value];
                default:
                    return null;
            }
        }
    }
}

namespace ILRuntime.Runtime.Intepreter
{
    public unsafe class ILIntepreter
    {
        private readonly IList<object> mStack;

        public ILIntepreter(AppDomain rAppDomain, IList<object> rStack)
        {
            AppDomain = rAppDomain;
            mStack = rStack;
        }

        public AppDomain AppDomain { get; }

        public static StackObject* Minus(StackObject* a, int b)
        {
            return a - b;
        }

        /// <summary>
        /// Writes obj into the slot at esp and returns the slot above; with isBox a primitive is kept
        /// as an object.
        /// </summary>
        public static StackObject* PushObject(StackObject* esp, IList<object> mStack, object obj, bool isBox = false)
        {
            if (obj == null)
            {
                esp->ObjectType = ObjectTypes.Null;
            }
            else if (!isBox && (obj is int || obj is bool))
            {
                esp->ObjectType = ObjectTypes.Integer;
                esp->Value = obj is bool rFlag ? (rFlag ? 1 : 0) : (int)obj;
            }
            else if (!isBox && obj is float rSingle)
            {
                esp->ObjectType = ObjectTypes.Float;
                *(float*)&esp->Value = rSingle;
            }
            else
            {
                esp->ObjectType = ObjectTypes.Object;
                esp->Value = mStack.Count;
                mStack.Add(obj);
            }
            return esp + 1;
        }

        /// <summary>
        /// Clears a slot; the object it held leaves the managed stack when it is the top one.
        /// </summary>
        public void Free(StackObject* esp)
        {
            if (esp->ObjectType == ObjectTypes.Object && esp->Value == mStack.Count - 1)
            {
                mStack.RemoveAt(esp->Value);
            }
            esp->ObjectType = ObjectTypes.Null;
        }
    }

    /// <summary>
    /// An object of a script type.
    /// </summary>
    public class ILTypeInstance
    {
        public ILTypeInstance(ILType rType, object rInstance)
        {
            Type = rType;
            Instance = rInstance;
            CLRInstance = this;
        }

        public ILType Type { get; }

        /// <summary>
        /// The module's own object.
        /// </summary>
        public object Instance { get; }

        /// <summary>
        /// What CLR code holds for it: the adaptor where its type derives from a CLR type, else itself.
        /// </summary>
        public object CLRInstance { get; set; }
    }
}
