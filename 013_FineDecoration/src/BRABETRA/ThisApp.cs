using Autodesk.Revit.DB;

namespace BRABETRA
{
    /// <summary>
    /// 绘制状态: the screen rectangle of the view and its section box, as stored when drawing starts.
    /// </summary>
    public static class ThisApp
    {
        public static FDInfo _fdInfo = new FDInfo();
    }

    public class FDInfo
    {
        public IniScreenInfo IniScreen = new IniScreenInfo();
    }

    public class IniScreenInfo
    {
        /// <summary>The view's top-left corner on the screen (DPI units).</summary>
        public System.Drawing.Point IniLocation;
        /// <summary>The view's size on the screen (DPI units).</summary>
        public System.Drawing.Point IniSize;
        public IniSectionBox IniSectionBoxFt = new IniSectionBox();
    }

    public class IniSectionBox
    {
        /// <summary>The section box's centre (feet).</summary>
        public XYZ IniSecCenter = XYZ.Zero;
    }
}
