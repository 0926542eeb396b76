/*
 * Restricts interactive picking in Revit to exterior walls, ceilings and floors that are not
 * foundation slabs, and provides id-based equality comparers for parameters and elements. A
 * failure preprocessor clears warnings during a transaction and asks for a rollback at the first
 * error. Any element type other than these three is rejected by the filter.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System.Collections.Generic;

namespace ComponentStatics
{
    public class StructuralSelectionFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        public bool AllowElement(Element el)
        {
            bool isValid = false;

            if (el is Wall)
            {
                // A wall without this parameter gives null through ?. and fails the exact,
                // case-sensitive match below, so it is rejected.
                string funcion = el.LookupParameter("Función")?.AsValueString();
                if (funcion == "Exterior") isValid = true;
            }
            else if (el is Ceiling)
                isValid = true;
            else if (el is Floor)
                if (!(el as Floor).FloorType.IsFoundationSlab) isValid = true;


            return isValid;


        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            // Returning false blocks picking of sub-element references such as faces or edges, so
            // only whole elements can be chosen.
            return false;
        }



    }

    class CompareParameter : IEqualityComparer<Parameter>
    {
        public bool Equals(Parameter x, Parameter y)
        {
            // Parameters count as equal when they belong to the same element, so a distinct set
            // keeps one parameter per element.
            return x.Element.Id == y.Element.Id;
        }

        public int GetHashCode(Parameter obj)
        {
            return obj.Element.Id.GetHashCode();
        }
    }

    class CompareElement : IEqualityComparer<Element>
    {
        public bool Equals(Element x, Element y)
        {
            return x.Id == y.Id;
        }

        public int GetHashCode(Element obj)
        {
            return obj.ToString().GetHashCode();
        }
    }

    public class FailureHandler : IFailuresPreprocessor
    {
        public string ErrorMessage { get; set; }
        public string ErrorSeverity { get; set; }
        /// <summary>
        /// Becomes true only when PreprocessFailures asks for a rollback, and nothing here resets
        /// it, so a reused handler stays true.
        /// </summary>
        public bool isRollback = false;

        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
        {
            IList<FailureMessageAccessor> failures = failuresAccessor.GetFailureMessages();
            foreach (FailureMessageAccessor failure in failures)
            {
                FailureDefinitionId id = failure.GetFailureDefinitionId();
                // Severity is read from each message, so every message in the loop is judged
                // on its own.
                FailureSeverity fseverity = failure.GetSeverity();
                if (fseverity == FailureSeverity.Warning)
                {
                    failuresAccessor.DeleteWarning(failure);
                }
                else
                {
                    // The first non-warning stops the loop and asks for the transaction to be rolled back,
                    // leaving later messages untouched.
                    isRollback = true;
                    return FailureProcessingResult.ProceedWithRollBack;
                }
            }

            // Reached when every message was a warning, or there were none; all of them have been
            // deleted, so the transaction goes on.
            return FailureProcessingResult.Continue;
        }



    }









}
