/*
 * Marks a class with the view Type it belongs to, fixed at construction.
 */
using System;

namespace BrimeVik.UI.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    internal class TargetViewAttribute : Attribute
    {
        public Type ViewType { get; }
        public TargetViewAttribute(Type viewType)
        {
            ViewType = viewType;
        }
    }
}
