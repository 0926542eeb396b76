// Stand-in for Revit's Autodesk.Revit.DB.InstanceBinding: a parameter on each instance of the categories.
namespace Autodesk.Revit.DB
{
    public partial class InstanceBinding : ElementBinding
    {
        public InstanceBinding() { }
        public InstanceBinding(CategorySet categories) { Categories = categories; }
    }
}
