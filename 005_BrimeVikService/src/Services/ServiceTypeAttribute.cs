using System;

namespace BrimeVik.Service.Services
{
    /// <summary>Indicates which type of service application should use to send requests.</summary>
    internal class ServiceTypeAttribute : Attribute
    {
        /// <summary>Gets the type of the service.</summary>
        /// <value>The type of the service.</value>
        internal ServiceType ServiceType { get; }

        /// <summary>Initializes a new instance of the <see cref="ServiceTypeAttribute"/> class.</summary>
        /// <param name="type">The type.</param>
        internal ServiceTypeAttribute(ServiceType type)
        {
            // The value is fixed at construction and cannot change afterwards; the constructor is
            // internal, so only this assembly can set it.
            ServiceType = type;
        }
    }
}
