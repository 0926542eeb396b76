namespace FineDecoration.PutTilesOnFloor
{
    /// <summary>
    /// 窗体关闭后如何继续
    /// </summary>
    internal enum ContinueType
    {
        /// <summary>Go on with what the form set.</summary>
        Continue,
        /// <summary>Stop: the form was cancelled.</summary>
        Cancel
    }
}
