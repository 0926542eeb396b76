// Stand-in for Revit's Autodesk.Revit.DB.DirectShape: a generic element holding the geometry it is given.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class DirectShape : Element
    {
        public static DirectShape CreateElement(Document document, ElementId categoryId, string appId, string appDataId)
        {
            document.CheckModifiable();
            DirectShape shape = document.AddNew(new DirectShape(), (BuiltInCategory)categoryId.IntegerValue);
            document.ParameterBindings.AddBoundParameters(shape);
            return shape;
        }

        public void SetShape(IList<GeometryObject> shape) { Document?.CheckModifiable(); Geometry = new GeometryElement(shape); Touch(); }

        public void SetTypeId(ElementId typeId) { Document?.CheckModifiable(); base.TypeId = typeId; Touch(); }

        public new ElementId TypeId => GetTypeId();

        /// <summary>The name of its type, when it has one.</summary>
        public override string Name { get => Document?.GetElement(TypeId) is DirectShapeType t ? t.Name : base.Name; set => base.Name = value; }
    }
}
