// Stand-in for Revit's Autodesk.Revit.DB.GraphicsStyle: a line style (a category's projection or cut style).
namespace Autodesk.Revit.DB
{
    public partial class GraphicsStyle : Element
    {
        public GraphicsStyleType GraphicsStyleType { get; internal set; }
    }
}
