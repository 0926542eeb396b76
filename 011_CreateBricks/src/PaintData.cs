using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace CreateBricks
{
    /// <summary>
    /// 预览文档: the document and the views the preview draws in.
    /// </summary>
    public class PreDocument
    {
        public Document Doc;
        public PreAxis Axis = new PreAxis();
    }

    public class PreAxis
    {
        /// <summary>
        /// 绘制视图与预览视图
        /// </summary>
        public ElementId RenderView = ElementId.InvalidElementId;
        public ElementId PreView = ElementId.InvalidElementId;
    }

    /// <summary>
    /// 一块砖在预览中的数据: its faces (feet, in the drawing view), the elements drawn for it and
    /// its standard.
    /// </summary>
    public class PreBrickUnit
    {
        public List<ElementId> revitIdList = new List<ElementId>();
        public ElementId regionId = ElementId.InvalidElementId;
        public List<List<XYZ>> brickFaces = new List<List<XYZ>>();
        public StdUnitInfo curUnit = new StdUnitInfo();
        public StdUnitInfo stdUnitInfo = new StdUnitInfo();
        public bool isAdjust;
        public bool isCornerData;
        public bool isVisited;
        public PreOutBox outBox = new PreOutBox();
        public XYZ printSize = XYZ.Zero;
        public View dimensionView;

        /// <summary>
        /// Forgets the elements drawn for the brick (they are deleted first); the region it was
        /// cut from stays.
        /// </summary>
        public void ClearRegion()
        {
            revitIdList.Clear();
        }
    }

    /// <summary>
    /// 外包盒: the bottom and top faces' corners, the print box's corners and its size.
    /// </summary>
    public class PreOutBox
    {
        public List<XYZ> bottomFace = new List<XYZ>();
        public List<XYZ> topFace = new List<XYZ>();
        public PrintBox printBox = new PrintBox();
        public XYZ printSize = XYZ.Zero;
    }

    /// <summary>
    /// The print box's corners; as a point it is its first corner.
    /// </summary>
    public class PrintBox : List<XYZ>
    {
        public double X => this[0].X;
        public double Y => this[0].Y;
        public double Z => this[0].Z;
    }

    /// <summary>
    /// 砖的标准信息
    /// </summary>
    public class StdUnitInfo
    {
        public string stdBrickId = "";
        public string stdBrickType = "";
        public string stdBrickHight = "";
        public string stdBrickDouble = "";
        public string stdBrickWidth = "";
        public string stdBrickSidenum = "";
        public string typeShortName = "";
        public string typeFullName = "";
        public ColorsForRvtCON typeColor = ColorsForRvtCON.COLOR_BLACK;
        public ColorsForRvtCON typeColorValue = ColorsForRvtCON.COLOR_BLACK;
    }

    public class StdBrickModel
    {
        public List<StdUnitInfo> m_RuleList = new List<StdUnitInfo>();
    }

    /// <summary>
    /// 墙与砖的统计
    /// </summary>
    public class WallsBricks
    {
        public List<BrickStatistic> brickSizeStatisticalList = new List<BrickStatistic>();
        public Dictionary<string, WallCollection> wallCollections = new Dictionary<string, WallCollection>();
    }

    public class BrickStatistic
    {
        public ElementId revitId = ElementId.InvalidElementId;
        public ElementId stdId = ElementId.InvalidElementId;
        public string stdValue = RevitRS.RS_DEFAULTVALUE;
        public string size = "";
        public int flagify;
        public StdUnitInfo stdInfo = new StdUnitInfo();
    }

    /// <summary>
    /// 一面墙: where it starts, its bricks, and its areas (each: the wall's width and height, the
    /// label's place, the area in square feet as the last point's X).
    /// </summary>
    public class WallCollection
    {
        public WallLocation location = new WallLocation();
        public List<BrickStatistic> brickInfos = new List<BrickStatistic>();
        public List<KeyValuePair<List<XYZ>, double>> intAreaStatisticalList = new List<KeyValuePair<List<XYZ>, double>>();
    }

    public class WallLocation
    {
        public XYZ Start = XYZ.Zero;
        public XYZ End = XYZ.Zero;
    }

    public class PrePoint
    {
        public List<XYZ> WorldPointList = new List<XYZ>();
    }

    public class PreView
    {
        public View View;
    }

    /// <summary>
    /// 重叠显示: the keys whose overlaps were refreshed last.
    /// </summary>
    public class PreOverlap
    {
        public List<string> RefreshedKeys = new List<string>();

        public void RefreshOverlap(List<string> keys)
        {
            RefreshedKeys = new List<string>(keys);
        }
    }

    /// <summary>
    /// 列表控件: the grid (also its object model, omgrid) and its input button.
    /// </summary>
    public class GridContentControl
    {
        public SourceGrid.Grid grid = new SourceGrid.Grid();
        public SourceGrid.Grid omgrid => grid;
        public System.Windows.Forms.Button textBox_input1 = new System.Windows.Forms.Button();
    }

    /// <summary>
    /// 列表绘制: the grid's views and the row's action button.
    /// </summary>
    public class GridRenderer
    {
        public SourceGrid.Grid omgrid;
        public Button3D button3D_5c5 = new Button3D();
        public SourceGrid.Cells.Views.Cell grncvw = new SourceGrid.Cells.Views.Cell { BackColor = System.Drawing.Color.LightGreen };
        public SourceGrid.Cells.Views.Cell omredview = new SourceGrid.Cells.Views.Cell { BackColor = System.Drawing.Color.LightCoral };
        public SourceGrid.Cells.Views.Cell virheader = new SourceGrid.Cells.Views.Cell();
    }

    public class Button3D : System.Windows.Forms.Button
    {
        public bool Visibility { get => Visible; set => Visible = value; }
    }

    /// <summary>
    /// 列定义
    /// </summary>
    public class ColumnInfo
    {
        public string caption;
        public Type type;
        public EventHandler Handler;
    }

    public static class RSConstRef
    {
        /// <summary>
        /// The grid's button columns for a save and activity mode.
        /// </summary>
        public static List<ColumnInfo> GetGridColumns(SaveModeEN saveMode, ActivityModeEN activityMode)
        {
            return new List<ColumnInfo>();
        }
    }

    /// <summary>
    /// The row an added grid line went to, and its cells by column caption.
    /// </summary>
    public class RowRequest
    {
        public GridRow Result;
    }

    public class GridRow
    {
        public SourceGrid.Grid Grid;
        public int Row;

        public static implicit operator int(GridRow row) => row.Row;

        public GridRow ToCell() => this;

        public SourceGrid.Cells.Cell GetCell(string caption)
        {
            for (int c = 0; c < Grid.ColumnsCount; c++)
                if (Grid[0, c]?.Value as string == caption)
                    return Grid[Row, c];
            return null;
        }
    }
}
