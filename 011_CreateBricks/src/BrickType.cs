namespace CreateBricks
{
    /// <summary>
    /// 砌块类型: the part of the wall a brick belongs to, its role there, its component codes and
    /// the face it shows. The enum names make up the brick's standard code (GeoBrick.Std).
    /// </summary>
    public struct BrickType
    {
        public ConstructionPart m_ConstructionPart;
        public ChildType m_ChildType;
        public ComponentType m_DType;
        public ComponentType m_CType;
        public Orientation m_Orientation;

        public BrickType(ConstructionPart part, ChildType child, ComponentType dType, ComponentType cType, Orientation orientation)
        {
            m_ConstructionPart = part;
            m_ChildType = child;
            m_DType = dType;
            m_CType = cType;
            m_Orientation = orientation;
        }

        /// <summary>
        /// 底部标准砖
        /// </summary>
        public static BrickType Down => new BrickType(ConstructionPart.Down, ChildType.Standard, ComponentType.H0, ComponentType.H0, Orientation.FACE);
    }

    /// <summary>
    /// 砌块所在部位
    /// </summary>
    public enum ConstructionPart { Down, Mid, Top, Bottom, Left, Right }

    /// <summary>
    /// 砌块在部位中的角色
    /// </summary>
    public enum ChildType { Standard, Filler, Edge, Opening, Additional }

    /// <summary>
    /// 构件代号
    /// </summary>
    public enum ComponentType { H0, H1, H2 }

    /// <summary>
    /// 砌块朝外的面
    /// </summary>
    public enum Orientation { FACE, SIDE, UP, DOWN, BACK }

    /// <summary>
    /// 顶部斜砌方向
    /// </summary>
    enum ObliqueWay { Left, Right, Both }

    /// <summary>
    /// 底部砌筑方式
    /// </summary>
    enum DownCreateWay { Standard, Hollow }

    /// <summary>
    /// 轮廓环的标记，存放在环末点中
    /// </summary>
    enum RegionLoopType { MidClip, SecFromMidA }

    /// <summary>
    /// 顶部砌筑方式
    /// </summary>
    class UpCreateWay
    {
        public enum EFirstCreteDir { firsetY, firstX }
        public enum ELeftRightCreateTimes { notType1Create, onlyType1Create, bothCreate }
        public enum EFillInWay { singleline, doubleline }

        private EFirstCreteDir m_FirstCreateDir;
        private ELeftRightCreateTimes m_LeftRightCreateTimes;
        private EFillInWay m_FillInWay;
        private int m_FileIndex;

        public EFirstCreteDir FirstCreateDir { get => m_FirstCreateDir; set => m_FirstCreateDir = value; }
        public ELeftRightCreateTimes LeftRightCreateTimes { get => m_LeftRightCreateTimes; set => m_LeftRightCreateTimes = value; }
        public EFillInWay FillInWay { get => m_FillInWay; set => m_FillInWay = value; }
        public int FileIndex { get => m_FileIndex; set => m_FileIndex = value; }
    }
}
