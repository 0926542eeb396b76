using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace CreateBricks
{
    /// <summary>
    /// 预览绘制控制: a wall's brick plan drawn in a Revit view beside its grid of rows. The owner
    /// (the form) fills the fields before it asks for a refresh.
    /// </summary>
    public abstract partial class PrePaintControl
    {
        private SourceGrid.Grid m_System001Grid;

        public SourceGrid.Grid System001Grid { get => m_System001Grid; set => m_System001Grid = value; }

        public PreDocument m_Doc = new PreDocument();
        public Dictionary<string, PreBrickUnit> m_GeoBrickMap = new Dictionary<string, PreBrickUnit>();
        public List<List<string>> m_UnionKeyGroups = new List<List<string>>();
        public GridContentControl m_GridContentControl = new GridContentControl();
        public GridContentControl m_PreInitial = new GridContentControl();
        public GridRenderer m_GridRenderer = new GridRenderer();
        public RowRequest ResultRequest;
        public SaveModeEN m_SaveMode = SaveModeEN.FILE;
        public ActivityModeEN m_ActivityMode = ActivityModeEN.PRESTRDMOD;
        public TeamActivityTypeEN m_TeamActivityType = TeamActivityTypeEN.EDIT;
        public LanguageEnum m_LangType = LanguageEnum.Chinese;
        public StdBrickModel m_StdBrickModel = new StdBrickModel();
        public DirectionType m_CurViewDirection = DirectionType.SOURTH;
        public PrePoint m_LeftPoint = new PrePoint();
        public List<bool> m_IsReferenceList = new List<bool>();
        public Transform m_TransformAxis = Transform.Identity;
        public double m_ScaleFactor = 1.0;
        public PreView m_CurView = new PreView();
        public PreOverlap m_Overlap = new PreOverlap();
        public ElementId m_TextNoteType = ElementId.InvalidElementId;
        public WallsBricks m_WallsBricks = new WallsBricks();
        public Dictionary<string, List<string>> m_BrickListValues = new Dictionary<string, List<string>>();
        /// <summary>
        /// 标签行距与视图比例之比
        /// </summary>
        public double textNoteHeightRatio = 1.0;

        /// <summary>
        /// 双击视图中的点
        /// </summary>
        public abstract void dbClickActive(XYZ point);

        /// <summary>
        /// 刷新列表栏
        /// </summary>
        public abstract void refreshGrid();

        /// <summary>
        /// A distance in the drawing (x along, y up) as a vector of the drawing plane.
        /// </summary>
        protected XYZ _wd2v(double x, double y) => new XYZ(x, y, 0);

        /// <summary>
        /// A vector of the drawing plane as a point of the view, through the drawing's axes.
        /// </summary>
        protected XYZ _wv2p(XYZ v) => m_TransformAxis.OfPoint(v);
    }
}
