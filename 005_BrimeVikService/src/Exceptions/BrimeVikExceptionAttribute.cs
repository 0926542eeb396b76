/*
 * Tags an exception class with the service error code that ExceptionFactory matches to select it.
 */
using System;

namespace BrimeVik.Service.Exceptions
{
    [AttributeUsage(AttributeTargets.Class)]
    class BrimeVikExceptionAttribute : Attribute
    {
        internal string Code { get; }

        internal BrimeVikExceptionAttribute(string code)
        {
            Code = code;
        }
    }
}
