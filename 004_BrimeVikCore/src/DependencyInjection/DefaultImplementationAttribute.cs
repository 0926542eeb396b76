using System;

namespace BrimeVik.Core.DependencyInjection
{
    /// <summary>
    /// 该特性用于确定接口的默认实现
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultImplementationAttribute : Attribute
    {
        /// <summary>
        /// 设置一个接口的默认实现
        /// </summary>
        /// <param name="interfaceType">接口类型</param>
        public DefaultImplementationAttribute(Type interfaceType)
        {
            // CreateDefaultInstance compares this type to the requested one with ==, so it must be
            // that exact interface.
            Interface = interfaceType;
        }

        /// <summary>
        /// 获取接口
        /// </summary>
        public Type Interface { get; }
    }
}
