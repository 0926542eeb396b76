using System.Collections.Generic;
using PvLogiciels.dotNetProtector.Runtime;

namespace EvroVik
{
    /// <summary>
    /// 线段比较
    /// </summary>
    internal class DedgeCompare : IComparer<Edge>
    {
        /// <summary>
        /// The same id returns -1 instead of 0, so an edge never compares equal to itself.
        /// </summary>
        public int Compare(Edge x, Edge y)
        {
            if (x._id == y._id)
            {
                return -1;
            }
            // The sort direction flips with the first edge alone: ascending by Parameter when its
            // Length exceeds its Parameter, descending otherwise.
            if (x.Length > x.Parameter)
            {
                if (x.Parameter < y.Parameter)
                {
                    return -1;
                }
                return 1;
            }
            else
            {
                if (x.Parameter < y.Parameter)
                {
                    return 1;
                }
                return -1;
            }
        }
    }
}
