// Stand-in for Revit's Autodesk.Revit.DB.ProjectInfo (part 017's members).
namespace Autodesk.Revit.DB
{
    public partial class ProjectInfo
    {
        /// <summary>The document's title.</summary>
        public string Title => Document?.Title ?? "";
    }
}
