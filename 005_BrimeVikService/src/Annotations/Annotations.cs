using System;

namespace BrimeVik.Service.Annotations
{
    /// <summary>Marks a value that is never null (code-analysis hint).</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
                    AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Event)]
    public sealed class NotNullAttribute : Attribute { }

    /// <summary>Marks the method that raises PropertyChanged for the named property (code-analysis hint).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute { }
}
