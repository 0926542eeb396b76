// Part of the Revit stand-in: lets the host stand-in and the UI stand-in reach the document's internals.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("RevitAPIUI")]
[assembly: InternalsVisibleTo("RevitHost")]
