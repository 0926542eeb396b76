// Part of the Revit UI stand-in: lets the host stand-in fill the picks and dialog answers.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("RevitHost")]
