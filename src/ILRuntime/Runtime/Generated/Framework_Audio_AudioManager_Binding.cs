/*
 * Lets interpreted ILRuntime script code call the static members of Framework.Audio.AudioManager
 * directly, without going through reflection. Register looks up each CLR method by name and exact
 * parameter types and binds it to a redirection handler. It also binds the OnDestroyCallback field
 * to a getter and a setter delegate. Each handler reads its arguments off the interpreter's
 * evaluation stack, last parameter first, and frees the object slots. It then calls the real
 * static member and writes any return value into the slot that held the first argument, returning
 * the pointer just past it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AOT;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    internal partial class Framework_Audio_AudioManager_Binding
    {
        /// <summary>
        /// Every lookup passes an exact Type array, so if an AudioManager signature changes (for
        /// example volume becoming double instead of float), that lookup no longer finds the
        /// method.
        /// </summary>
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on AudioManager itself, so members
            // inherited from a base type are not found here.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Framework.Audio.AudioManager);
            args = new Type[]{typeof(System.Single)};
            // Properties are bound through their compiled accessor names (set_X / get_X), so
            // script reads and writes of GlobalMusicVolume and the other volume properties go
            // through the handlers below.
            method = type.GetMethod("set_GlobalMusicVolume", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_GlobalMusicVolume_0);
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("set_GlobalSoundsVolume", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_GlobalSoundsVolume_1);
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("set_GlobalUISoundsVolume", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_GlobalUISoundsVolume_2);
            args = new Type[]{typeof(UnityEngine.AudioClip)};
            method = type.GetMethod("GetAudio", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAudio_3);
            args = new Type[]{typeof(UnityEngine.AudioClip), typeof(System.Single)};
            method = type.GetMethod("PlayUISound", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PlayUISound_4);
            args = new Type[]{};
            method = type.GetMethod("StopAllMusic", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, StopAllMusic_5);
            args = new Type[]{typeof(System.String), typeof(UnityEngine.AudioClip), typeof(System.Single), typeof(System.Boolean), typeof(System.Boolean)};
            method = type.GetMethod("PlayMusic", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PlayMusic_6);
            args = new Type[]{typeof(System.String), typeof(UnityEngine.AudioClip), typeof(System.Single)};
            method = type.GetMethod("PlaySound", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PlaySound_7);
            args = new Type[]{};
            method = type.GetMethod("get_GlobalSoundsVolume", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_GlobalSoundsVolume_8);
            args = new Type[]{};
            method = type.GetMethod("get_GlobalMusicVolume", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_GlobalMusicVolume_9);
            args = new Type[]{};
            method = type.GetMethod("get_GlobalUISoundsVolume", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_GlobalUISoundsVolume_10);
            // The same FieldInfo is used for both the getter and the setter, so script reads and
            // writes of OnDestroyCallback both reach the static field.
            field = type.GetField("OnDestroyCallback", flag);
            app.RegisterCLRFieldGetter(field, get_OnDestroyCallback_0);
            app.RegisterCLRFieldSetter(field, set_OnDestroyCallback_0);
        }

        static unsafe StackObject* set_GlobalMusicVolume_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With one argument and a void return, the result pointer is the argument's own slot,
            // and returning it pops the argument off the stack.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Primitive arguments are stored inline in the slot's Value, so the float is read by
            // reinterpreting those bits rather than converting the integer.
            System.Single @value = *(float*)&ptr_of_this_method->Value;


            Framework.Audio.AudioManager.GlobalMusicVolume = @value;
            return __ret;
        }

        static unsafe StackObject* set_GlobalSoundsVolume_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @value = *(float*)&ptr_of_this_method->Value;


            Framework.Audio.AudioManager.GlobalSoundsVolume = @value;
            return __ret;
        }

        static unsafe StackObject* set_GlobalUISoundsVolume_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @value = *(float*)&ptr_of_this_method->Value;


            Framework.Audio.AudioManager.GlobalUISoundsVolume = @value;
            return __ret;
        }

        static unsafe StackObject* GetAudio_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Object arguments live on the managed stack __mStack; ToObject fetches the object for
            // this slot and CheckCLRTypes converts it to the CLR type before the cast.
            UnityEngine.AudioClip @clip = (UnityEngine.AudioClip)typeof(UnityEngine.AudioClip).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Freeing releases the slot's hold on the managed object before __ret, the same slot,
            // is reused for the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = Framework.Audio.AudioManager.GetAudio(@clip);
            object obj_result_of_this_method = result_of_this_method;
            // If the result wraps a script object through a cross-binding adaptor, the wrapped
            // ILInstance is pushed so script code gets back its own object and not the adaptor.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* PlayUISound_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two arguments were pushed, so __ret points at the first one, clip, and the result
            // overwrites it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // Arguments are read from the top down, so the last parameter, volume, is at esp-1 and
            // clip is at esp-2.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @volume = *(float*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UnityEngine.AudioClip @clip = (UnityEngine.AudioClip)typeof(UnityEngine.AudioClip).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = Framework.Audio.AudioManager.PlayUISound(@clip, @volume);

            // For example, with esp at slot 10 the arguments sit in slots 8 and 9 and __ret is 8.
            // The int result goes into slot 8, and the returned pointer 9 leaves exactly one value
            // on the stack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static unsafe StackObject* StopAllMusic_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments, Minus(esp, 0) is the current top, and returning it unchanged
            // leaves the stack as it was for this void call.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            Framework.Audio.AudioManager.StopAllMusic();
            return __ret;
        }

        static unsafe StackObject* PlayMusic_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Five arguments map top-down as persist at esp-1, loop at esp-2, volume at esp-3,
            // clip at esp-4 and name at esp-5; __ret is the name slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Booleans are stored as integers in Value, and only a value of exactly 1 is read as
            // true.
            System.Boolean @persist = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Boolean @loop = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Single @volume = *(float*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            UnityEngine.AudioClip @clip = (UnityEngine.AudioClip)typeof(UnityEngine.AudioClip).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the object-typed slots (clip and name) are freed; the bool and float slots hold
            // their values inline and need no release.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            // The string comes from the managed stack like any other object.
            System.String @name = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = Framework.Audio.AudioManager.PlayMusic(@name, @clip, @volume, @loop, @persist);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static unsafe StackObject* PlaySound_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Three arguments: volume at esp-1, clip at esp-2 and name at esp-3, which is also
            // where the int result is written.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @volume = *(float*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            UnityEngine.AudioClip @clip = (UnityEngine.AudioClip)typeof(UnityEngine.AudioClip).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.String @name = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = Framework.Audio.AudioManager.PlaySound(@name, @clip, @volume);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static unsafe StackObject* get_GlobalSoundsVolume_8(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No arguments, so the result is written into the slot at the current top and the
            // returned top+1 pushes one value.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = Framework.Audio.AudioManager.GlobalSoundsVolume;

            // ObjectType is set to Float and the bits are written through a float pointer, so the
            // interpreter reads the slot back as a float and not as an int.
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static unsafe StackObject* get_GlobalMusicVolume_9(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = Framework.Audio.AudioManager.GlobalMusicVolume;

            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static unsafe StackObject* get_GlobalUISoundsVolume_10(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = Framework.Audio.AudioManager.GlobalUISoundsVolume;

            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }


        /// <summary>
        /// The field is static, so the instance reference o is not used.
        /// </summary>
        static object get_OnDestroyCallback_0(ref object o)
        {
            return Framework.Audio.AudioManager.OnDestroyCallback;
        }
        static void set_OnDestroyCallback_0(ref object o, object v)
        {
            // A null value is stored as null, while a delegate of any type other than Action<int,
            // string> makes the cast throw InvalidCastException.
            Framework.Audio.AudioManager.OnDestroyCallback = (System.Action<System.Int32, System.String>)v;
        }
    }
}
