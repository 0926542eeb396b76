using System;
using System.Diagnostics.CodeAnalysis;

namespace BrimeVik.Service.Services
{
    /// <summary>Mark the public property as relative service entry the nested types support.</summary>
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    internal class ServicePathAttribute : Attribute { }
}
