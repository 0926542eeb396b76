// Stand-in for Revit's Autodesk.Revit.Creation.Application: the category set factory.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public partial class Application
    {
        public CategorySet NewCategorySet() => new CategorySet();
    }
}
