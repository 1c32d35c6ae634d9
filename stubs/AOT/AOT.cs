// Stand-in for Unity's AOT namespace: the generated bindings name it in a using; nothing in it is
// called.
namespace AOT
{
    internal static class Namespace
    {
    }
}
