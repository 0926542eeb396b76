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
        /// The same id returns 0, so an edge compares equal to itself.
        /// </summary>
        public int Compare(Edge x, Edge y)
        {
            if (x._id == y._id)
            {
                return 0;
            }
            // Edges whose Length exceeds their Parameter come first, ascending by Parameter;
            // the others follow, descending by Parameter. Equal Parameters are ordered by id.
            bool xAscending = x.Length > x.Parameter;
            bool yAscending = y.Length > y.Parameter;
            if (xAscending != yAscending)
            {
                return xAscending ? -1 : 1;
            }
            if (x.Parameter == y.Parameter)
            {
                return x._id.CompareTo(y._id);
            }
            if (xAscending)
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
