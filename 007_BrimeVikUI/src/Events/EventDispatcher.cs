/*
 * A process-wide event hub keyed by name strings. Subscribe stores handlers in one of two static
 * dictionaries, one for parameterless actions and one for actions taking a sender and an argument.
 * Several subscribers to the same name are combined into one multicast delegate. Raise looks up
 * the name in the matching dictionary, calls the delegate, traces the start and the end, and logs
 * any exception instead of passing it to the caller. The two dictionaries are separate, so a name
 * subscribed through one overload is never raised by the other.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using BrimeVik.UI.Events;

namespace BrimeVik.UI.Events
{
    public class EventDispatcher
    {
        /// <summary>
        /// These dictionaries hold strong references to every subscribed delegate.
        /// </summary>
        private static Dictionary<string , Action> eventDic;

        private static Dictionary<string , Action<object , object>> eventWithArgsDic;

        protected static Dictionary<string , Action> EventDic
        {
            get
            {
                // Created on first access and recreated on any access after a subclass sets it to
                // null, so callers of the property never receive null.
                if (eventDic == null)
                {
                    eventDic = new Dictionary<string , Action>();
                }
                return eventDic;
            }
            set
            {
                eventDic = value;
            }
        }

        protected static Dictionary<string , Action<object , object>> EventWithArgsDic
        {
            get
            {
                if (eventWithArgsDic == null)
                {
                    eventWithArgsDic = new Dictionary<string , Action<object , object>>();
                }
                return eventWithArgsDic;
            }
            set
            {
                eventWithArgsDic = value;
            }
        }

        public static Queue<string> Messges
        {
            get
            {
                return messges;
            }

            protected set
            {
                messges = value;
            }
        }

        /// <summary>
        /// 30 is only the queue's initial capacity, not a limit; the queue grows past it.
        /// </summary>
        static Queue<string> messges = new Queue<string>(30);

        public static void Raise(string eventName)
        {
            if (string.IsNullOrWhiteSpace(eventName))
            {
                return;
            }
            // An unknown name is ignored, so raising an event before anyone subscribes has no
            // effect.
            if (!EventDic.ContainsKey(eventName))
            {
                return;
            }
            // Reading the field directly is fine here because the EventDic call above has already
            // created the dictionary.
            var action = eventDic[eventName];
            if (action != null)
            {
                try
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("已开始执行{0}事件的处理方法。" , eventName));
                    // Handlers run in subscription order. If one throws, the handlers after it are
                    // skipped and the exception is only traced below.
                    action();
                    System.Diagnostics.Trace.WriteLine(string.Format("{0}事件的处理方法已执行完成。" , eventName));
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.TraceError(string.Format("执行{0}事件的处理方法时发生异常。错误信息：{1}" , eventName , ex.ToString()));
                }
            }
        }

        /// <summary>
        /// The typed sender and argument are passed to handlers as object, so value types are boxed
        /// and handlers must cast them back.
        /// </summary>
        public static void Raise<Tsender, Targs>(string eventName, Tsender sender , Targs args)
        {
            if (string.IsNullOrWhiteSpace(eventName))
            {
                return;
            }
            if (!EventWithArgsDic.ContainsKey(eventName))
            {
                return;
            }
            var action = EventWithArgsDic[eventName];
            if (action != null)
            {
                try
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("已开始执行{0}事件的处理方法。" , eventName));
                    action(sender, args);
                    System.Diagnostics.Trace.WriteLine(string.Format("{0}事件的处理方法已执行完成。" , eventName));
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.TraceError(string.Format("执行{0}事件的处理方法时发生异常。错误信息：{1}" , eventName , ex.ToString()));
                }
            }
        }

        public static void Subscribe(string eventName , Action act)
        {
            if (string.IsNullOrWhiteSpace(eventName))
            {
                return;
            }
            if (act == null)
            {
                return;
            }
            if (EventDic.ContainsKey(eventName))
            {
                var action = eventDic[eventName];
                if (action != null)
                {
                    // Delegates are immutable, so += builds a new combined delegate that has to be
                    // written back. For example, subscribing A and then B to one name stores A+B,
                    // and Raise calls A and then B.
                    action += act;
                    eventDic[eventName] = action;
                }
                else
                {
                    eventDic[eventName] = act;
                }
            }
            else
            {
                // The field is safe to use because the EventDic call in the condition above
                // created the dictionary.
                eventDic.Add(eventName, act);
            }
        }

        /// <summary>
        /// Same combining rules for two-argument handlers. Subscribing the same delegate twice
        /// stores it twice, so it then runs twice on each Raise.
        /// </summary>
        public static void Subscribe(string eventName , Action<object , object> act)
        {
            if (string.IsNullOrWhiteSpace(eventName))
            {
                return;
            }
            if (act == null)
            {
                return;
            }
            if (EventWithArgsDic.ContainsKey(eventName))
            {
                var action = EventWithArgsDic[eventName];
                if (action != null)
                {
                    action += act;
                    EventWithArgsDic[eventName] = action;
                }
                else
                {
                    EventWithArgsDic[eventName] = act;
                }
            }
            else
            {
                EventWithArgsDic.Add(eventName, act);
            }
        }
    }
}
