// Stand-in for Revit's Autodesk.Revit.DB.ModelText.
namespace Autodesk.Revit.DB
{
    public partial class ModelText : Element
    {
        public string Text { get; set; }
    }
}
