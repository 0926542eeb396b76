using System.IO;
using System.Linq;
using Autodesk.Revit.DB;

namespace Revit_机电工具集
{
    /// <summary>
    /// The families the tools place.
    /// </summary>
    public static class m_Context
    {
        /// <summary>The flat grid tag family, shipped beside the add-in in Family\.</summary>
        public const string FlatGridFamily = "FlatGrid";

        /// <summary>
        /// The type of the flat grid tag (parameters 轴号名称, 文字尺寸, 深度), loaded from the
        /// add-in's Family folder when the document lacks it. Null when it can't be had.
        /// </summary>
        public static FamilySymbol RvtFlatGrid(Document doc)
        {
            FamilySymbol symbol = FlatGridSymbol(doc);
            if (symbol != null)
                return symbol;
            string folder = Path.GetDirectoryName(new System.Uri(typeof(m_Context).Assembly.CodeBase).LocalPath);
            string path = Path.Combine(folder, "Family", FlatGridFamily + ".rfa");
            if (!File.Exists(path))
                return null;
            Transaction t = new Transaction(doc, "载入轴号族");
            t.Start();
            doc.LoadFamily(path);
            t.Commit();
            return FlatGridSymbol(doc);
        }

        private static FamilySymbol FlatGridSymbol(Document doc)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .FirstOrDefault(s => s.Family != null && s.Family.Name == FlatGridFamily);
        }
    }
}
