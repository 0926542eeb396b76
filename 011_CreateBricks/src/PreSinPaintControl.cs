namespace CreateBricks
{
    /// <summary>
    /// 单砖预览: the grid of one brick's bars (m_RsBarGrid) that the right-click menu edits.
    /// </summary>
    public class PreSinPaintControl
    {
        public SourceGrid.Grid m_RsBarGrid = new SourceGrid.Grid();
    }
}
