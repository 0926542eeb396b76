using Autodesk.Revit.DB;

namespace FineDecoration
{
    partial class DirectShapeTool
    {
        /// <summary>
        /// A direct shape of the category, tagged with this add-in's application and data ids.
        /// </summary>
        public static DirectShape CreateDirectShape(Document doc, ElementId categoryId)
        {
            appId = appId ?? typeof(DirectShapeTool).Assembly.GetName().Name;
            dataId = dataId ?? typeof(DirectShapeTool).FullName;
            return DirectShape.CreateElement(doc, categoryId, appId, dataId);
        }
    }
}
