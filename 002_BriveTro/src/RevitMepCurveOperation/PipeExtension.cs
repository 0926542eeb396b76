/*
 * Joins two pipes with an elbow fitting. It extends both pipe axes to find where they meet. On
 * each pipe it takes the end connector nearest that point and asks the document to create an elbow
 * between the two connectors. PipeHelper is an empty class with only a constructor.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Mechanical;
using BriveTro.MathHelper;

namespace BriveTro.RevitMepCurveOperation
{
    public static class PipeExtension
    {
        /// <summary>
        /// 两个管段连接弯头
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static Element ElbowConnect(this Pipe p1, Pipe p2)
        {
            Document doc = p1.Document;

            List<XYZ> plocs1 = new List<XYZ>();
            List<Connector> pconns1 = new List<Connector>();

            // Origins and connectors are added in the same loop, so index i in plocs1 always
            // describes pconns1[i]; the selection below reads only indices 0 and 1.
            foreach (Connector conn in (p1 as MEPCurve).ConnectorManager.Connectors)
            {
                plocs1.Add(conn.Origin);
                pconns1.Add(conn);
            }


            //获取管段2的端点坐标及连接件
            List<XYZ> plocs2 = new List<XYZ>();
            List<Connector> pconns2 = new List<Connector>();

            foreach (Connector conn in (p2 as MEPCurve).ConnectorManager.Connectors)
            {
                plocs2.Add(conn.Origin);
                pconns2.Add(conn);
            }

            Line l1 = (p1.Location as LocationCurve).Curve as Line;
            Line l2 = (p2.Location as LocationCurve).Curve as Line;

            // Unbounding turns the axes into infinite lines, so they can meet even when the pipe
            // ends stop short of the corner.
            l1.MakeUnbound();
            l2.MakeUnbound();

            XYZ intersection = l1.GetIntersection(l2);

            Connector c1 = pconns1.ElementAt(0);
            // Keeps the end nearer the intersection. For example, if end 0 is 5 from the
            // intersection and end 1 is 2, c1 becomes connector 1. On a tie, connector 0 stays.
            if (intersection.DistanceTo(plocs1.ElementAt(0)) >intersection.DistanceTo(plocs1.ElementAt(1)))
            {
                c1 = pconns1.ElementAt(1);
            }

            Connector c2 = pconns2.ElementAt(0);
            if (intersection.DistanceTo(plocs2.ElementAt(0))
                > intersection.DistanceTo(plocs2.ElementAt(1)))
            {
                c2 = pconns2.ElementAt(1);
            }


            // This changes the model, so the caller must already have a transaction open on doc.
            return doc.Create.NewElbowFitting(c1, c2);
        }

    }

    public class PipeHelper
    {
   

        public PipeHelper()
        {
           
        }

    }
}
