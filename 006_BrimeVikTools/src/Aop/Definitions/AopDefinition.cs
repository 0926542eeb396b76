using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;

namespace BrimeVik.Tools.Aop.Definitions
{
    /// <summary>
    /// AOP方法被截取的处理消息基类
    /// </summary>
    public abstract class AopDefinition
    {
        /// <summary>
        /// 消息唯一标识名
        /// </summary>
        public string Name { get; }
        /// <summary>
        /// 消息的唯一简短Guid，是对<see cref="Name"/>的信息补充
        /// </summary>
        public Guid Id { get; }

        protected AopDefinition(string name)
        {
            Name = name;
            // A new Guid per instance, so two definitions with the same Name still have different
            // Ids.
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// One definition per call message, so the Before and After of one call share its Id.
        /// </summary>
        private static readonly ConditionalWeakTable<IMessage, AopDefinition> Definitions = new ConditionalWeakTable<IMessage, AopDefinition>();

        internal static AopDefinition Parse(System.Runtime.Remoting.Messaging.IMessage message)
        {
            return Definitions.GetValue(message, Create);
        }

        private static AopDefinition Create(IMessage message)
        {
            var method = (IMethodMessage)message;
            var parameters = method.MethodBase.GetParameters()
                .Select(p => new AopParameterDefinition(p.Name, p.ParameterType, method.GetArg(p.Position))).ToList();
            // Mono's call message is also an IMethodReturnMessage: only a reply carries the return value.
            var returnParameter = message is IMethodReturnMessage result && !(message is IMethodCallMessage)
                ? new AopParameterDefinition(null, ((MethodInfo)method.MethodBase).ReturnType, result.ReturnValue)
                : null;
            return new AopMethodDefinition(method.MethodName, parameters, returnParameter);
        }
    }
    /// <summary>
    /// AOP方法信息，主要包含方法信息，入参，返回值
    /// </summary>
    public class AopMethodDefinition : AopDefinition
    {
        /// <summary>
        /// 方法形参列表
        /// </summary>
        public IList<AopParameterDefinition> Params { get; }
        /// <summary>
        /// 方法返回值参数
        /// </summary>
        public AopParameterDefinition Return { get; }

        /// <summary>
        /// Name holds the method name; Params and Return keep the lists passed in.
        /// </summary>
        internal AopMethodDefinition(string methodName, IList<AopParameterDefinition> parameters,
            AopParameterDefinition returnParameter) : base(methodName)
        {
            Params = parameters;
            Return = returnParameter;
        }
    }
    /// <summary>
    /// AOP方法参数定义，包含参数类型，值，参数名称
    /// </summary>
    public class AopParameterDefinition : AopDefinition
    {
        /// <summary>
        /// 参数类型
        /// </summary>
        public Type ParamType { get; }
        /// <summary>
        /// 参数值
        /// </summary>
        public object ParamValue { get; }

        /// <summary>
        /// Name holds the parameter name, next to its declared type and value.
        /// </summary>
        internal AopParameterDefinition(string name, Type type, object value) : base(name)
        {
            ParamType = type;
            ParamValue = value;
        }
    }
   
}
