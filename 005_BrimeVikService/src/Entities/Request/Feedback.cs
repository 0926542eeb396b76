/*
 * Serializable feedback payload that pairs an event label with arbitrary content. Create maps a
 * FeedbackType to its label, and equality compares both fields. KnownType registers
 * FamilyPlaceInfo so the serializer can handle that type when it sits in the object-typed Content.
 */
using System;
using BrimeVik.Core.Entities.Misc;
using BrimeVik.Service.Common;
using System.Runtime.Serialization;

namespace BrimeVik.Service.Entities.Request
{
    [DataContract]
    [KnownType(typeof(FamilyPlaceInfo))]
    public class Feedback
    {
        [DataMember(Name = "content")]
        public object Content { get; set; }

        [DataMember(Name = "event")]
        public string EventName { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as Feedback;
            // Delegates to the typed overload, so a null or non-Feedback argument gives false.
            return other != null && Equals(other);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // ReSharper disable once NonReadonlyMemberInGetHashCode
                var hashCode = (EventName?.GetHashCode() ?? 0);
                // Mixes the two hashes with the multiplier 397, covering the same two fields that
                // Equals compares. A null field counts as 0.
                hashCode = (hashCode*397) ^ (Content?.GetHashCode() ?? 0);
                return hashCode;
            }
        }

        protected bool Equals(Feedback other)
        {
            // Content is compared with object.Equals, so two payloads match only when the content
            // type's own Equals says so. That is reference equality unless the type overrides it.
            return string.Equals(EventName, other.EventName) && Equals(Content, other.Content);
        }

        internal static Feedback Create(FeedbackType type, object content)
        {
            return new Feedback
            {
                EventName = GetEventName(type),
                Content = content
            };
        }

        /// <summary>
        /// Any value other than the four listed cases falls through to the default label.
        /// </summary>
        private static string GetEventName(FeedbackType type)
        {
            switch (type)
            {
                case FeedbackType.Install:
                    return "安装";
                case FeedbackType.Uninstall:
                    return "卸载";
                case FeedbackType.Upgrade:
                    return "升级";
                case FeedbackType.Place:
                    return "布置";
                default:
                    return "未知";
            }
        }
    }
}
