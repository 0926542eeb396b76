/*
 * Holds two numeric constants for geometry comparisons: a tolerance of 0.0001 and a minimum slope
 * of 0.3.
 */
#region Namespaces
using System;
using System.IO;
using System.Dynamic;
using System.Collections;
using System.Collections.Generic;

using Autodesk.Revit;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Fabrication;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Analysis;


using System.Windows;
using System.Windows.Controls;
using IEnumerable = System.Collections.IEnumerable;
using IDictionary = System.Collections.Generic.IDictionary<System.String, System.IO.FileStream>;
using ExceptionPath  = System.IO.Path;
#endregion
namespace Sample.Point
{
    public class GeoHelper
    {  
#region Constants for double comparisons
 
        /// <summary>
        /// Private const, so it is visible only inside this class and its value is compiled into
        /// each place that uses it.
        /// </summary>
        const double _eps = 0.0001; 
 
        /// <summary>
        /// Minimum line slope
        /// </summary>
        const double _minimumSlope = 0.3;
#endregion
    }
}
