namespace MepProjects
{
    /// <summary>
    /// Where a face normal points in a view (PointMethods.Getquartile): along the right direction
    /// (上) or against it (下), along the up direction (右) or against it (左), or neither (无).
    /// </summary>
    public enum Quartile
    {
        上,
        下,
        左,
        右,
        无
    }
}
