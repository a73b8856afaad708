/*
 * Declares an internal class whose Initialize method, constructors and static constructor all have
 * empty bodies, each marked NoInlining so calls to them stay as real calls.
 */
using System.Runtime.CompilerServices;

namespace RuntimeSupport
{
    internal class RuntimeInitializer
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static internal void Initialize() { }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]public RuntimeInitializer(){}[MethodImplAttribute(MethodImplOptions.NoInlining)]static RuntimeInitializer(){}static private bool initialized= false;
    }
}
