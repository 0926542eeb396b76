/*
 * Declares a private holder type nested in StatisticWay that groups three settable Revit Curve
 * references, each null until assigned.
 */
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using PvLogiciels.dotNetProtector.Runtime;

namespace ComponentStatics
{
    internal class StatisticWay
    {
        /// <summary>
        /// Because ACurve is private, only code inside StatisticWay can create or read it.
        /// </summary>
        private class ACurve
        {
            internal Curve PreCurve
            {
                get;
                set;
            }

            internal Curve NowCurve
            {
                get;
                set;
            }

            internal Curve FollowCurve
            {
                get;
                set;
            }
        }
    }
}
