// Stand-in for dotNetProtector's NoInlineAttribute: a marker for the obfuscator, with no effect at run time.
using System;

namespace PvLogiciels.dotNetProtector.Runtime
{
    /// <summary>Asks the obfuscator not to inline the marked method.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class NoInlineAttribute : Attribute
    {
    }
}
