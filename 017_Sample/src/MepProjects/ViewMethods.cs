/*
 * View helpers that build a solid from a 3D view's section box, read the view type's name, and
 * read a view parameter as display text.
 */
using System.Linq;
using Autodesk.Revit.DB;

namespace MepProjects
{
    internal static class ViewMethods
    {
        public static Solid GetSolid(this View view)
        {
            // A view that is not a View3D makes the cast throw.
            return ((View3D)view).GetSectionBox().GetSolid(false);
        }

        public static string GetTypeName(this View view)
        {
            return view.Document.GetElement(view.GetTypeId()).Name;
        }

        public static string GetparameterValueByID(this View view, ElementId id)
        {
            // The id must match one of the view's parameters, otherwise parameter is null and the
            // StorageType check throws. ElementId values give the referenced element's name, or
            // "无" when the id resolves to nothing.
            Parameter parameter = view.Parameters.Cast<Parameter>().FirstOrDefault(p => p.Id == id);

            if (parameter.StorageType == StorageType.ElementId)
            {
                Element ele = view.Document.GetElement(parameter.AsElementId());

                if (ele == null)
                    return "无";
                else
                    return ele.Name;
            }
            else
            {
                return parameter.AsValueString();
            }





        }



    }





}
