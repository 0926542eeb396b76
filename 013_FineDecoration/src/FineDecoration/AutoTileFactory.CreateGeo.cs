using System.Collections.Generic;
using System.Threading.Tasks;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace FineDecoration
{
    partial class AutoTileFactory
    {
        private List<Task> taskList;
        /// <summary>The marks given to the tiles inserted so far.</summary>
        private readonly List<string> strTitleLegalList = new List<string>();
        /// <summary>The family type each report row's type name is inserted as.</summary>
        private readonly Dictionary<string, FamilySymbol> mapNameToTargetSymbol = new Dictionary<string, FamilySymbol>();
        /// <summary>The size of the next tile.</summary>
        private double u, v;

        /// <summary>
        /// Inserts the family type at the point, turned to xVec, marked with saveIndex. Gives
        /// back the size of the next tile (unchanged); false when there is no type.
        /// </summary>
        private bool TryJudgeAndCreateGeo(Document doc, FamilySymbol symbol, XYZ point, XYZ xVec, XYZ yVec, double u, double v, List<string> titles, out double nextU, out double nextV)
        {
            nextU = u;
            nextV = v;
            if (symbol == null)
                return false;
            if (!symbol.IsActive)
                symbol.Activate();
            FamilyInstance instance = doc.Create.NewFamilyInstance(point, symbol, StructuralType.NonStructural);
            ElementTransformUtils.RotateElement(doc, instance.Id, Line.CreateUnbound(point, XYZ.BasisZ), XYZ.BasisX.AngleOnPlaneTo(xVec, XYZ.BasisZ));
            instance.get_Parameter(BuiltInParameter.ALL_MODEL_MARK)?.Set(saveIndex.ToString());
            titles.Add(saveIndex.ToString());
            return true;
        }
    }
}
