/*
 * Cleans a curve loop by dropping curves that are too short and arcs with tiny radii, and
 * re-orients straight lines so they run the same way as an aligned neighbouring line. Each
 * surviving curve is checked against its previous and next curve, wrapping around at both ends,
 * and is then appended to a fresh loop. That loop is passed to ReverseCurveLoopByArea and returned
 * as a copy.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using System.Windows.Forms;

namespace FaceGenElement
{
    static partial class CurveLoopMethods
    {
        internal static CurveLoop RemoveShortCurves(this CurveLoop loop)
        {
            // The length filter runs before neighbours are chosen, so a dropped curve is skipped
            // and the curves on either side of it are compared with each other.
            var curves = new List<Curve>(loop).Where(curve => curve.ApproximateLength > 0.003).ToList();//长度限制，0.003，约20mm
            var result = CurveLoop.Create(new List<Curve>());

            int curvesLength = curves.Count;
            for (int i = 0; i < curvesLength; i++)
            {
                var currentCurve = curves[i];
                // Indexes wrap: for i = 0 the previous curve is the last one, and for the last
                // index the next curve is curves[0].
                var previousCurve = i > 0 ? curves[i - 1] : curves[curvesLength - 1];
                var nextCurve = i + 1 < curvesLength ? curves[i + 1] : curves[0];
                var start = currentCurve.GetEndPoint(0);
                var end = currentCurve.GetEndPoint(1);

                // Arcs are never re-oriented; an arc whose radius is 0.003 or less is dropped.
                if (currentCurve is Arc) //圆弧
                {
                    var arc = currentCurve as Arc;
                    if (Math.Abs(arc.Radius) > 0.003)
                    {//半径限制，0.003，约20mm
                        result.Append(currentCurve);
                    }
                }
                else
                {
                    var line = currentCurve as Line;

                    //建立45度角条件结果
                    const double tol = Math.PI / 4;
                    // Neighbour directions come from their end points, so a neighbour running the
                    // opposite way gives an angle near π and does not count as aligned.
                    var previousAngle = Math.Abs((previousCurve.GetEndPoint(1) - previousCurve.GetEndPoint(0)).AngleTo(line.Direction));
                    var nextAngle = Math.Abs((nextCurve.GetEndPoint(1) - nextCurve.GetEndPoint(0)).AngleTo(line.Direction));
                    // An arc neighbour never counts as aligned, whatever the direction between its
                    // end points.
                    var previousCondition = (previousAngle < tol) && !(previousCurve is Arc);
                    var nextCondition = (nextAngle < tol) && !(nextCurve is Arc);

                    if (previousCondition || nextCondition)
                    {//切线角度控制为tol
                        var pts = new List<XYZ>();
                        if (!previousCondition) //previousCurve与line不相切
                        {
                            if (!nextCondition) //nextCurve与line不相切
                            {
                                result.Append(line);
                            }
                            else
                            {
                                pts.Add(start);
                                pts.Add(end);
                                // When only the next neighbour is aligned, the line ends at the
                                // point nearest the next curve's start. It starts at its other
                                // point.
                                var rightEnd = nextCurve.GetEndPoint(0).NearToPt(pts);//与nextCurve右端的最近点
                                var wrongEnd = rightEnd.IsAlmostEqualTo(end) ? start : end;

                                result.Append(Line.CreateBound(wrongEnd, rightEnd));//选择与nextCurve起点最近的点构建新直线，o-------<-------o
                            }
                        }
                        else
                        {
                            // An aligned previous neighbour takes priority. The line starts at the
                            // point nearest the previous curve's end and ends at its other point.
                            pts.Add(start);
                            pts.Add(end);
                            var rightStart = previousCurve.GetEndPoint(1).NearToPt(pts);//与previousCurve左端的最近点
                            // If both end points are equally near, NearToPt keeps the first one,
                            // start, so the line keeps its original direction.
                            var wrongStart = rightStart.IsAlmostEqualTo(start) ? end : start;

                            result.Append(Line.CreateBound(rightStart, wrongStart));//选择与previousCurve终点最近的点构建新直线，o--------->--------o
                        }
                    }
                    else
                    {
                        result.Append(line);
                    }
                }
            }
            // The loop is handed on before it is copied, so any reversal made there is carried
            // into the returned copy.
            result.ReverseCurveLoopByArea();
            return CurveLoop.CreateViaCopy(result);
        }
    }
}
