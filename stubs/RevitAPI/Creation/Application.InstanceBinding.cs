// Stand-in for Revit's Autodesk.Revit.Creation.Application (part 017's members).
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public partial class Application
    {
        public InstanceBinding NewInstanceBinding(CategorySet categorySet) => new InstanceBinding(categorySet);
    }
}
