/*
 * Hooks the generated bindings into an AppDomain, so interpreted calls on List<object>,
 * List<RawImageReplace>, List<float> and AudioManager run through registered redirections.
 */
namespace ILRuntime.Runtime.Generated
{
    public class CLRBindings
    {
        /// <summary>
        /// Registers every generated binding on the AppDomain.
        /// </summary>
        public static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System_Collections_Generic_List_1_Object_Binding.Register(app);
            System_Collections_Generic_List_1_RawImageReplace_Binding.Register(app);
            System_Collections_Generic_List_1_Single_Binding.Register(app);
            Framework_Audio_AudioManager_Binding.Register(app);
        }
    }
}
