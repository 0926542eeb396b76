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
    public class MEPCurveSelectionFilter : ISelectionFilter
    {
        ElementId eleId; // Id da categoria selecionada
        /// <summary>
        /// Stays false unless the two-argument constructor sets it, so the default is to select
        /// elements whose value is not -1.
        /// </summary>
        bool cateDef; // definição

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MEPCurveSelectionFilter()
        {
        }

        /// <summary>
        /// Filter constructor.
        /// Allow to select MEPCurve according filter
        /// </summary>
        public MEPCurveSelectionFilter(ElementId eleId)
        {
            this.eleId = eleId;
        }

        /// <summary>
        /// Filter contructor.
        /// Allow to select a MEPCurve or not
        /// according to the filter.
        /// </summary>
        public MEPCurveSelectionFilter(ElementId eleId, bool cateDef)
        {
            this.eleId = eleId;
            this.cateDef = cateDef;
        }


        /// <summary>
        /// Allow selection of all MEP Curves,
        /// Ducts, Pipes, Conduits and Cable Trays.
        /// </summary>
        public bool AllowElement(Element element)
        {
            // Only elements in the category passed as eleId are examined further.
            if (null != element.Category && eleId == element.Category.Id )
            {
                
                // More than one parameter can share the name. The first one with a value that
                // meets the rule selects the element, and an empty list leads to false.
                IList<Parameter> parameters = element.GetParameters("Valdalix");

                foreach (Parameter param in parameters)
                {
                    int valor;
                    
                    // Parameters without a value are skipped in both modes.
                    if (param.HasValue)
                    {
                        if (param.Definition.Name == "Valdalix")
                        {
                            valor = param.AsInteger();
                            // With cateDef true, only a value of -1 selects the element. With
                            // cateDef false, any other value does.
                            if (cateDef && valor == -1 )
                            {
                                return true;
                            }
                            else if (!cateDef && valor != -1)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            // Reached on a category mismatch, a missing parameter, or no value that meets the
            // rule.
            return false;
        }

        /// <summary>
        /// Allow a reference on any MEPCurve. 
        /// XYZ can be any point 3D. 
        /// FilterPipeBack uses this method to limit however 
        /// the reference selection.
        /// </summary>
        public bool AllowReference(Reference refer, XYZ point)
        {
            // Any reference or point is allowed. All narrowing happens in AllowElement.
            return true;
        }
    }
}
