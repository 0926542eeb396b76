/*
 * Collects solids for each run of a stair, falling back to a box solid for a run whose geometry
 * cannot be read.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;

namespace MepProjects
{
    internal static class StairsMethods
    {
        public static List<Solid> GetStairsRunSolids(this Stairs stairs)
        {
            List<Solid> solids = new List<Solid>();
            Document doc = stairs.Document;

            foreach (ElementId id in stairs.GetStairsRuns())
            {
                StairsRun run = (StairsRun)doc.GetElement(id);

                // The document is regenerated before each run's geometry is read.
                doc.Regenerate();

                try
                {
                    // Only solids with positive volume are kept. If reading them throws, the run's
                    // geometry bounding box is turned into a box solid through
                    // BoundingBoxMethod.GetSolid instead.
                    solids.AddRange(run.get_Geometry(new Options()).OfType<Solid>().Where(s => s.Volume > 0));
                }
                catch
                {
                    solids.Add(run.get_Geometry(new Options()).GetBoundingBox().GetSolid(false));
                }

            }

            return solids;
        }


    }
}
