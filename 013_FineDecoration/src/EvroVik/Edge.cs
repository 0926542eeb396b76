namespace EvroVik
{
    /// <summary>
    /// 线段: a cut point on a line of a partitioned line list, at Parameter along the line of
    /// length Length.
    /// </summary>
    internal class Edge
    {
        internal int _id;
        public double Length;
        public double Parameter;
    }
}
