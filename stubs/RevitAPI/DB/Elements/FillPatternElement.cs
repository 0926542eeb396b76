// Stand-in for Revit's Autodesk.Revit.DB.FillPatternElement: a named fill pattern of the document.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FillPatternElement : Element
    {
        public FillPatternTarget Target { get; internal set; } = FillPatternTarget.Drafting;

        /// <summary>The document's pattern of that name and target (a model's FillPatternElement), else null.</summary>
        public static FillPatternElement GetFillPatternElementByName(Document document, FillPatternTarget target, string name) =>
            new FilteredElementCollector(document).OfClass(typeof(FillPatternElement)).Cast<FillPatternElement>().FirstOrDefault(p => p.Target == target && p.Name == name);
    }
}
