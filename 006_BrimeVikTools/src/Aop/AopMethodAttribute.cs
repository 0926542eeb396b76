/*
 * Abstract method-only attribute that passes an aspect name to its base; AopHandler uses that name
 * to pick interceptors.
 */
using System;

namespace BrimeVik.Tools.Aop
{
    /// <summary>
    /// AOP切面标签，主要包含切面类名
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public abstract class AopMethodAttribute : AopAttribute
    {
        protected AopMethodAttribute(string aspectName) : base(aspectName)
        {
        }
    }
}
