// Stand-in for Revit's Autodesk.Revit.DB.View.
using System.Collections.Generic;
namespace Autodesk.Revit.DB
{
    public partial class View : Element
    {
        public ViewType ViewType { get; internal set; } = ViewType.FloorPlan;
        public XYZ ViewDirection { get; internal set; } = XYZ.BasisZ;
        public XYZ UpDirection { get; internal set; } = XYZ.BasisY;
        public XYZ RightDirection { get; internal set; } = XYZ.BasisX;
        public XYZ Origin { get; internal set; } = XYZ.Zero;
        /// <summary>
        /// Setting Scale, SketchPlane or CropBox checks for no open transaction, while Revit throws
        /// when they are changed outside one.
        /// </summary>
        public int Scale { get; set; } = 100;
        public bool IsTemplate { get; internal set; }
        public SketchPlane SketchPlane { get; set; }
        public BoundingBoxXYZ CropBox { get; set; } = new BoundingBoxXYZ { Min = new XYZ(-50, -40, -10), Max = new XYZ(50, 40, 10) };
        public Level GenLevel => Document?.GetElement(LevelId) as Level;
        internal readonly HashSet<ElementId> Hidden = new HashSet<ElementId>();
        public void HideElements(ICollection<ElementId> elementIds) { Document?.CheckModifiable(); foreach (ElementId id in elementIds) Hidden.Add(id); Touch(); }
        public void UnhideElements(ICollection<ElementId> elementIds) { Document?.CheckModifiable(); foreach (ElementId id in elementIds) Hidden.Remove(id); Touch(); }
    }
}
