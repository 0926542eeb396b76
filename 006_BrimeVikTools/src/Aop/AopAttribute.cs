using System;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;

namespace BrimeVik.Tools.Aop
{
    /// <summary>
    /// Put on a <see cref="ContextBoundObject"/> class: its calls then pass through an
    /// <see cref="AopHandler"/>, which runs the interceptors named by the methods' aspect attributes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AopAttribute : ContextAttribute, IContributeObjectSink
    {
        public string AspectName { get; }

        public AopAttribute() : this("Aop")
        {
        }

        protected AopAttribute(string aspectName) : base(aspectName)
        {
            AspectName = aspectName;
        }

        public IMessageSink GetObjectSink(MarshalByRefObject obj, IMessageSink nextSink)
        {
            return new AopHandler(nextSink);
        }
    }
}
