namespace FineDecoration
{
    partial class LocPointCustomDownSideCaculator
    {
        /// <summary>
        /// The end distance left off the line and the distance of the last decoration point from it.
        /// </summary>
        readonly (double distance_E, double firstDecDistance) runParam;

        public LocPointCustomDownSideCaculator(double side, double mid, double distance_E, double firstDecDistance) : base(side, mid)
        {
            runParam = (distance_E, firstDecDistance);
        }
    }
}
