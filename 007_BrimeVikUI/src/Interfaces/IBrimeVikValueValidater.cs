/*
 * Checks whether a value is acceptable for the given Type and returns the result.
 */
using System;

namespace BrimeVik.UI.Interfaces
{
    public interface IBrimeVikValueValidater
    {
        bool Validate(object value, Type type);
    }
}
