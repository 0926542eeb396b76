// Stand-in for Revit's Autodesk.Revit.Attributes.RegenerationAttribute: how the host runs a command.
using System;

namespace Autodesk.Revit.Attributes
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public partial class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption mode) { Mode = mode; }
        public RegenerationOption Mode { get; }
    }
}
