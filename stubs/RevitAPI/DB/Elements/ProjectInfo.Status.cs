// Stand-in for Revit's Autodesk.Revit.DB.ProjectInfo (part 002's members).
namespace Autodesk.Revit.DB
{
    public partial class ProjectInfo
    {
        public string Status => LookupParameter("Project Status")?.AsString() ?? "";
    }
}
