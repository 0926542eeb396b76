// Stand-in for Revit's Autodesk.Revit.DB.ProjectInfo.

namespace Autodesk.Revit.DB
{
    public partial class ProjectInfo : Element
    {
        public string Number => LookupParameter("Project Number")?.AsString() ?? "";
        public string Address => LookupParameter("Project Address")?.AsString() ?? "";
    }
}
