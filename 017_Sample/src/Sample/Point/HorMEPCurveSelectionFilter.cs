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
    /// <summary>
    /// This class defines a MEPCurve selection filter according
    /// to the ISelectionFilter interface definition.
    /// </summary>
    public class HorMEPCurveSelectionFilter : ISelectionFilter
    {
        /// <summary>
        /// Allow selection of all MEP Curves,
        /// Ducts, Pipes, Conduits and Cable Trays.
        /// </summary>
        public bool AllowElement(Element element)
        {
            // Elements without a category are rejected in every view.
            if (null == element.Category)
                return false;

            // In floor and ceiling plans the direction test is skipped, and every element with a
            // category passes.
            if ( element.Document.ActiveView.ViewType == ViewType.FloorPlan ||
                element.Document.ActiveView.ViewType == ViewType.CeilingPlan )
                return true;

            // Elements whose location is a point, or that have no location, give null here and are
            // accepted below.
            LocationCurve locationCurve = element.Location as LocationCurve;
            // A curve that is not a Line reaches Utils.IsVertical as null. Only a line reported
            // vertical is rejected.
            if (null != locationCurve && Utils.IsVertical(locationCurve.Curve as Line))
                return false;
            return true;
        }

        /// <summary>
        /// Allow a reference on any MEPCurve. 
        /// XYZ can be any point 3D. 
        /// FilterPipeBack uses this method to limit however 
        /// the reference selection.
        /// </summary>
        public bool AllowReference(Reference reference, XYZ position)
        {
            return true;
        }
    }
}
