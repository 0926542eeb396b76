// Stand-in for Revit's Autodesk.Revit.DB.Wall (part 017's members): a wall along a curve on a level.
namespace Autodesk.Revit.DB
{
    public partial class Wall
    {
        public double Height { get; internal set; }

        /// <summary>
        /// Leaves the wall type invalid; Revit uses the document's default wall type.
        /// </summary>
        public static Wall Create(Document document, Curve curve, ElementId levelId, bool structural) => Create(document, curve, ElementId.InvalidElementId, levelId, 10, 0, false, structural);

        public static Wall Create(Document document, Curve curve, ElementId wallTypeId, ElementId levelId, double height, double offset, bool flip, bool structural)
        {
            document.CheckModifiable();
            Wall wall = new Wall { Name = "Wall", Height = height };
            wall.TypeId = wallTypeId;
            wall.LevelId = levelId;
            wall.location = new LocationCurve(curve.CreateTransformed(Transform.CreateTranslation(new XYZ(0, 0, offset))));
            return document.AddNew(wall, BuiltInCategory.OST_Walls);
        }
    }
}
