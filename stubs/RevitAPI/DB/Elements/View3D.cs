// Stand-in for Revit's Autodesk.Revit.DB.View3D.

namespace Autodesk.Revit.DB
{
    public partial class View3D : View
    {
        public bool IsPerspective { get; internal set; }
        private BoundingBoxXYZ sectionBox;
        /// <summary>
        /// Setting true does nothing here and setting false checks for no transaction; in Revit,
        /// true turns the section box on.
        /// </summary>
        public bool IsSectionBoxActive { get => sectionBox != null; set { if (!value) sectionBox = null; } }
        public BoundingBoxXYZ GetSectionBox() => sectionBox ?? new BoundingBoxXYZ { Min = new XYZ(-1e4, -1e4, -1e4), Max = new XYZ(1e4, 1e4, 1e4) };
        public void SetSectionBox(BoundingBoxXYZ boundingBox) { Document?.CheckModifiable(); sectionBox = boundingBox; Touch(); }
        // the view direction points from the model to the eye, against the forward direction
        public ViewOrientation3D GetOrientation() => new ViewOrientation3D(Origin, UpDirection, ViewDirection.Negate());
        public void SetOrientation(ViewOrientation3D orientation)
        {
            Document?.CheckModifiable();
            Origin = orientation.EyePosition; UpDirection = orientation.UpDirection; ViewDirection = orientation.ForwardDirection.Negate();
            RightDirection = UpDirection.CrossProduct(ViewDirection);
            Touch();
        }

        public static View3D CreateIsometric(Document document, ElementId viewFamilyTypeId)
        {
            document.CheckModifiable();
            XYZ dir = new XYZ(-1, 1, -1).Normalize();
            View3D v = new View3D { Name = "{3D}", ViewDirection = dir, RightDirection = new XYZ(1, 1, 0).Normalize() };
            v.UpDirection = v.RightDirection.CrossProduct(dir).Negate();
            v.TypeId = viewFamilyTypeId;
            return document.AddNew(v, BuiltInCategory.OST_Views);
        }
    }
}
