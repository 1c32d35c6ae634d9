/*
 * Contract with one callback, OnLocalize, which takes no arguments and returns nothing.
 */
namespace Framework.Language
{

    public interface ILanguageManager
    {
        void OnLocalize();
    }
}
