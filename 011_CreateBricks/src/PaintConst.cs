/*
 * Shared constants for the brick preview: button and status captions, a fill pattern name, unit
 * factors, RGB colours packed into integers, and enums for element kinds, save and activity modes,
 * language and view direction. Other code reads them as defaults, such as the preview control's
 * starting modes, language and view direction, and unpacks the colours into Revit and drawing
 * colours.
 */
using Autodesk.Revit.DB;

namespace CreateBricks
{
    /// <summary>
    /// 预览的字符与尺寸常量
    /// </summary>
    public static class RevitRS
    {
        public const string RS_PASS = "通过";
        public const string RS_REJECT = "驳回";
        public const string RS_FILL = "填充";
        public const string RS_SOLIDFILL_FILL = "实体填充";
        public const string RS_VIEW_BUTTON = "查看";
        public const string RS_CHECK_BUTTON = "审核";
        public const string RS_EDIT_BUTTON = "编辑";
        public const string RS_DUTY_BUTTON = "提交";
        public const string RS_DELETE_BUTTON = "删除";
        public const string RS_DELETE_GRAY_BUTTON = "删除(不可用)";
        public const string RS_COMFIRM_BUTTON = "确认";
        public const string RS_REGENERATE_BUTTON = "重新生成";
        public const string RS_CHECK_TIMES = "0";
        public const string RS_NBRICK_NAME = "<无砖-NoBrick>";
        public const string RS_DEFAULTVALUE = "";
        public const string RS_TEXTCORLOR = "#000000";
        public const string RS_FILLPATTERN_WELLAVAN1_NAME = "Brick";
        public const string RS_BRICKELE_BUILDER = "砌块详图";
        /// <summary>
        /// 英尺/英寸换算: 12 inches a foot; 25 (25.4) mm an inch
        /// </summary>
        public const double RS_INCH = 1.0 / 12.0;
        public const int RS_INCH_MM = 25;
        public const int RS_TEXTOFFSET = 4;
    }

    /// <summary>
    /// Revit中使用的颜色 (RGB)
    /// </summary>
    public enum ColorsForRvtCON
    {
        /// <summary>
        /// Each value packs one byte per channel with red highest. ColorToColorRef shifts right by
        /// 16 and 8 and keeps the low bytes, so COLOR_GREEN gives (0, 192, 0). Its highlight moves
        /// each channel half way to white, giving (127, 223, 127).
        /// </summary>
        COLOR_BLACK = 0x000000,
        COLOR_GREY = 0x808080,
        COLOR_RED = 0xff0000,
        COLOR_GREEN = 0x00c000,
        COLOR_BLUE = 0x0000ff,
        COLOR_YELLOW = 0xffff00,
    }

    public enum RevitElementTypeEN { FILLEDREGION, DETAILCURVE, TEXTNOTE }

    /// <summary>
    /// 列表列: the row's key and its action button
    /// </summary>
    public enum GridHeaderEN { GRIDVIEW_KEYNAME = 12, GRIDVIEW_BUTTONS = 15 }

    /// <summary>
    /// 审核列: type, fill, view or check, result, check times
    /// </summary>
    public enum DocumentCheckerEN { HEADER1 = 1, HEADER2 = 2, HEADER3 = 10, HEADER4 = 11, HEADER5 = 13, HEADER6 = 14 }

    public enum SaveModeEN { FILE, CLOUD }

    public enum ActivityModeEN { PRESTRDMOD, CRDPRPMOD }

    public enum TeamActivityTypeEN { EDIT, CHECK }

    public enum LanguageEnum { Chinese, English }

    /// <summary>
    /// SOURTH is the view direction PrePaintControl starts with.
    /// </summary>
    public enum DirectionType { SOURTH, NORTH, EAST, WEST }

    /// <summary>
    /// 列表颜色 (RGB)
    /// </summary>
    public static class GridColor
    {
        public const int DEFAULT = 0xf0f0f0;
        public const int HEADER = 0xd8e4f0;
    }

    public static class TransformMatrix
    {
        /// <summary>
        /// The property is read anew each time and gives Revit's identity transform, under which
        /// OfPoint returns points unchanged.
        /// </summary>
        public static Transform Identity => Transform.Identity;
    }
}
