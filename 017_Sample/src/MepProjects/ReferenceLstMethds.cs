/*
 * Copies a list of references into a Revit ReferenceArray in list order; an empty list gives an
 * empty array.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace MepProjects
{
    internal static class ReferenceLstMethds
    {

        public static ReferenceArray ToArray(this List<Reference> refes)
        {
            ReferenceArray array = new ReferenceArray();

            refes.ForEach(r => array.Append(r));

            return array;
        }


    }


}
