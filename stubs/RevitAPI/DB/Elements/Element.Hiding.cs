// Stand-in for Revit's Autodesk.Revit.DB.Element: hiding in a view.

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        public bool IsHidden(View view) => view.Hidden.Contains(Id);

        public bool CanBeHidden(View view) => !(this is View) && Category != null;
    }
}
