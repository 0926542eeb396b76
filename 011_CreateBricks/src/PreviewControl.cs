namespace CreateBricks
{
    /// <summary>
    /// 预览控制: the form's and brick plan's link to the preview; it holds nothing itself.
    /// </summary>
    public class PreviewControl
    {
    }

    /// <summary>
    /// 砌块计算: one wall's calculation, kept by the form per wall; it holds nothing itself.
    /// </summary>
    public class BricksCaculator
    {
    }

    /// <summary>
    /// The form's message filter: lets every message through.
    /// </summary>
    public class MessageFilter : System.Windows.Forms.IMessageFilter
    {
        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            return false;
        }
    }
}
