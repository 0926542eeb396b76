/*
 * Intercepts remoting method calls as a message sink. For each call message it reads the
 * AopMethodAttribute instances on the target method and maps their aspect names to interceptors
 * registered through the static RegisterInterceptor. It then runs their Before hooks, forwards the
 * call to the next sink, passes any thrown exception to their OnException hooks, and finally runs
 * their After hooks. The interceptor table is static, so all handler instances share it, and an
 * interceptor must be registered before a call for that call to be intercepted.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using BrimeVik.Tools.Aop.Definitions;

namespace BrimeVik.Tools.Aop
{
    /// <summary>
    /// AOP处理消息调度器
    /// </summary>
    public class AopHandler : IMessageSink
    {

        public IMessageSink NextSink { get; }

        internal AopHandler(IMessageSink next)
        {
            NextSink = next;
        }
        /// <summary>
        /// 切面拦截器集合
        /// </summary>
        private static IDictionary<string, IAopIntercept> Interceptors { get; } =
            new ConcurrentDictionary<string, IAopIntercept>();
        /// <summary>
        /// 同步方法处理消息
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public IMessage SyncProcessMessage(IMessage msg)
        {
            IMessage rtv = null;
            if (msg is IMethodCallMessage message)
            {
                // The cast gives null when the call targets a constructor; the null-conditional
                // chain then leaves aspects null and the call is simply forwarded.
                var methodInfo = message.MethodBase as MethodInfo;
                // Passing false ignores attributes that are declared only on a base method this
                // one overrides.
                var attributes = methodInfo?.GetCustomAttributes(typeof(AopMethodAttribute), false).OfType<AopMethodAttribute>();
                //根据注册的切面类名，挑选出所有相应切面处理器
                var aspects = attributes?.Select(attr => attr.AspectName).Distinct()
                    .Select(aspectName => Interceptors.ContainsKey(aspectName) ? Interceptors[aspectName] : null)
                    .Where(interceptor => interceptor != null)
                    .ToList();
                // Distinct makes two attributes naming one aspect run its interceptor once, and
                // names with no registered interceptor are dropped, so an empty list skips every
                // hook.
                if (aspects != null && aspects.Any())
                {
                    PreProcess(msg, aspects);
                }
                try
                {
                    rtv = NextSink.SyncProcessMessage(msg);
                }
                catch (Exception exception)
                {
                    if (aspects != null && aspects.Any())
                    {
                        ProcessException(exception, aspects);
                    }
                }
                if (aspects != null && aspects.Any())
                {
                    // After runs on success and also after an exception was caught.
                    PostProcess(msg, aspects);
                }
            }
            else
            {
                rtv = NextSink.SyncProcessMessage(msg);
            }
            return rtv;
        }

        public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
        {
            return null;
        }
        /// <summary>
        /// 静态方法注册切面处理器
        /// </summary>
        /// <param name="interceptor"></param>
        public static void RegisterInterceptor(IAopIntercept interceptor)
        {
            var aspectName = interceptor.AspectName;
            // The first interceptor registered under a name is kept, and later ones with that name
            // are ignored.
            if (!Interceptors.ContainsKey(aspectName))
            {
                Interceptors.Add(aspectName, interceptor);
            }
        }
        /// <summary>
        /// 调用前截面方法
        /// </summary>
        /// <param name="interceptors"></param>
        /// <param name="msg"></param>
        private static void PreProcess(IMessage msg, List<IAopIntercept> interceptors)
        {
            // Parse caches one definition per message object, so Before and After of one call
            // receive the same definition with the same Id.
            var definition = AopDefinition.Parse(msg);
            interceptors.ForEach(interceptor =>
            {
                interceptor.Before(definition);
            });
        }
        /// <summary>
        /// 调用后截面方法
        /// </summary>
        /// <param name="interceptors"></param>
        /// <param name="msg"></param>
        private static void PostProcess(IMessage msg, List<IAopIntercept> interceptors)
        {
            // The message here is the call message, so the definition's Return is null.
            var definition = AopDefinition.Parse(msg);
            interceptors.ForEach(interceptor =>
            {
                interceptor.After(definition);
            });
        }
        /// <summary>
        /// 异常处理截面方法
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="interceptors"></param>
        private static void ProcessException(Exception exception, List<IAopIntercept> interceptors)
        {
            interceptors.ForEach(interceptor =>
            {
                // Each OnException call gets its own try, so a throwing interceptor does not stop
                // the rest, and what it throws is discarded.
                try
                {
                    interceptor.OnException(exception);
                }
                catch (Exception)
                {
                }

            });
        }
    }
}
