// Stand-in for Revit's Autodesk.Revit.DB.Level.

namespace Autodesk.Revit.DB
{
    public partial class Level : Element
    {
        internal double elevation;
        public double Elevation { get => elevation; set { Document?.CheckModifiable(); elevation = value; Touch(); } }
        /// <summary>
        /// Always equals Elevation here, unlike Revit.
        /// </summary>
        public double ProjectElevation => elevation;
        public Reference GetPlaneReference() => new Reference(this);
        public static Level Create(Document document, double elevation)
        {
            Level level = new Level { elevation = elevation, Name = "Level" };
            document.AddNew(level, BuiltInCategory.OST_Levels);
            return level;
        }
    }
}
