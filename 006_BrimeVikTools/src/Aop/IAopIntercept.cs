using System;
using BrimeVik.Tools.Aop.Definitions;

namespace BrimeVik.Tools.Aop
{
    /// <summary>
    /// 扩展和实现AOP的切面处理器
    /// </summary>
    public interface IAopIntercept
    {
        /// <summary>
        /// 标记切面交互代码的名称，<see cref="AopHandler"/>静态方法注册切面处理器后，
        /// <see cref="AopHandler"/>同步处理消息方法<see cref="System.Runtime.Remoting.Messaging.IMessageSink.SyncProcessMessage"/>
        /// 根据该名字查找匹配到相应的切面处理器
        /// </summary>
        string AspectName { get; }
        /// <summary>
        /// 执行方法前切面处理器
        /// </summary>
        /// <param name="definition"></param>
        void Before(AopDefinition definition);
        /// <summary>
        /// 异常Catch切面处理器
        /// </summary>
        /// <param name="exception"></param>
        void OnException(Exception exception);
        /// <summary>
        /// 执行方法后切面处理器
        /// </summary>
        /// <param name="definition"></param>
        void After(AopDefinition definition);
    }
}
