/*
 * Lays out tile insertion data inside a face profile and then places tiles from it. SetCaculator
 * must run first, because CreateDecDataList reads the polygon caculator, the tile sizes and Gap
 * through that field. CreateDecDataList starts at the profile's start point and walks in pairs of
 * tiles, first along the U vector and then along the V vector. It stores every TileData whose
 * point is not Outside in rowDataListPairs under row 0. CreateTileDataList then reads row 0 for
 * each StandardDataObj and tries to create geometry for each tile.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GeomUtility;

namespace FineDecoration
{
    partial class AutoTileFactory : AbsGeoDataFactory
    {
        /// <summary>
        /// Set only by SetCaculator and null until then, so CreateDecDataList throws
        /// NullReferenceException if it is called first.
        /// </summary>
        AutoTileCaculator tileCaculator;
        /// <summary>
        /// Holds the result of the last probe in CreateTileDataList: the first integer above the
        /// given index whose text is not in strTitleLegalList.
        /// </summary>
        private int saveIndex;
        /// <summary>
        /// Maps a row index to that row's tiles in the order they were found; CreateDecDataList
        /// fills it and CreateTileDataList reads it.
        /// </summary>
        Dictionary<int, List<TileData>> rowDataListPairs;

        #region Properties
        /// <summary>
        /// Returns the factory's own dictionary, so a caller that changes it changes the factory's
        /// rows.
        /// </summary>
        internal Dictionary<int, List<TileData>> RowDataListPairs { get => rowDataListPairs; }
        #endregion

        #region Constructors
        public AutoTileFactory()
        {
            rowDataListPairs = new Dictionary<int, List<TileData>>();
        }
        #endregion

        #region Methords
        public void SetCaculator(AutoTileCaculator absTileCaculator)
        {
            this.tileCaculator = absTileCaculator;
        }

        /// <summary>
        /// Builds one row of TileData. Dictionary.Add rejects an existing key, so a second call on
        /// the same instance throws ArgumentException.
        /// </summary>
        public override void CreateDecDataList()
        {
            AutoPolygonCurveCaculator polygonCaculator = tileCaculator.PolygonCaculator;
            XYZ originPoint, localPointH, localPointV, pointH, pointV;
            XYZ gathX;
            XYZ gathV;
            double u,v;
            bool isLargerU, isLargerV, isIncreaseU, isIncreaseV;
            List<TileData> dataList;
            originPoint = polygonCaculator.GetStartPoint();
            gathX = polygonCaculator.OptmizeUVec;
            gathV = polygonCaculator.OptmizedVVec;
            u = tileCaculator.NewTileU;
            v = tileCaculator.NewTileV;
            int rowIndex = 0;
            bool IncreaseU = true;
            bool IncreaseV = true;
            // gap stays 0, so the gap * Gap offsets at the start of each walk add nothing.
            int gap = 0;
            do
            {
                dataList = new List<TileData>();
                int columnIndex = 0;
                // With gap 0 this is originPoint itself, and the walk steps from there along
                // gathX.
                localPointH = new XYZ(originPoint.X + gathX.X * gap * tileCaculator.Gap, originPoint.Y + gathX.Y * gap * tileCaculator.Gap, originPoint.Z + gathX.Z * gap * tileCaculator.Gap);
                isLargerU = true;
                isIncreaseU = IncreaseU;
                do {
                    // Only Outside is rejected, so a point on the profile boundary still gets a
                    // tile.
                    PointInPolygonPosition position = UIOptimizerMethods.JudgePointPosition(localPointH, polygonCaculator.FaceProfileList);

                    if (position != PointInPolygonPosition.Outside)
                        dataList.Add(new TileData(columnIndex, localPointH, gathX, gathV, u, v));

                    // The second tile of the pair sits one tile length u further along gathX.
                    pointH = new XYZ(localPointH.X + u * gathX.X, localPointH.Y + u * gathX.Y, localPointH.Z + u * gathX.Z);

                    position = UIOptimizerMethods.JudgePointPosition(pointH, polygonCaculator.FaceProfileList);

                    if (position != PointInPolygonPosition.Outside)
                    {
                        // The paired tile uses -gathX as its X direction and takes the next column
                        // index.
                        dataList.Add(new TileData(columnIndex + 1, pointH, -gathX, gathV, u, v));
                        // Moves to the start of the next pair, 2u from the current start. From
                        // here on, position refers to that point and decides below whether the
                        // walk goes on.
                        localPointH = new XYZ(localPointH.X + u * gathX.X * 2, localPointH.Y + u * gathX.Y * 2, localPointH.Z + u * gathX.Z * 2);
                        position = UIOptimizerMethods.JudgePointPosition(localPointH, polygonCaculator.FaceProfileList);
                    }

                    // An Outside second tile or an Outside next start ends this direction;
                    // otherwise columnIndex grows by 2. Example: with u 2 and gathX (1,0,0),
                    // origin at x 0 and a profile from x 0 to 5, tiles go at 0 (col 0) and 2 (col
                    // 1) and columnIndex becomes 2. Then a tile goes at 4 (col 2), point 6 is
                    // Outside, and the walk stops with columnIndex still 2.
                    if (position != PointInPolygonPosition.Outside)
                        columnIndex += 2;
                    else
                    {
                        if (isIncreaseU)
                        {
                            if (isLargerU)
                            {
                                // Restarts one Gap behind originPoint along gathX. IncreaseU now
                                // differs from isIncreaseU, so the do-while ends after this pass.
                                localPointH = new XYZ(originPoint.X - gathX.X * tileCaculator.Gap, originPoint.Y - gathX.Y * tileCaculator.Gap, originPoint.Z - gathX.Z * tileCaculator.Gap);
                                isLargerU = false;
                                IncreaseU = false;
                            }
                            else
                            {
                                // IncreaseU stays equal to isIncreaseU, so the walk goes on from
                                // one Gap ahead of originPoint with isLargerU back to true.
                                localPointH = new XYZ(originPoint.X + gathX.X * tileCaculator.Gap, originPoint.Y + gathX.Y * tileCaculator.Gap, originPoint.Z + gathX.Z * tileCaculator.Gap);
                                isLargerU = true;
                                IncreaseU = true;
                            }
                        }
                        else
                        {
                            if (!isLargerU)
                            {
                                // IncreaseU becomes true while the walk began with false, so the
                                // loop ends with localPointH one Gap ahead of originPoint.
                                localPointH = new XYZ(originPoint.X + gathX.X * tileCaculator.Gap, originPoint.Y + gathX.Y * tileCaculator.Gap,originPoint.Z + gathX.Z * tileCaculator.Gap);
                                isLargerU = true;
                                IncreaseU = true;
                            }
                            else
                            {
                                // IncreaseU stays false, matching isIncreaseU, so the walk goes on
                                // from one Gap behind originPoint.
                                localPointH = new XYZ(originPoint.X - gathX.X * tileCaculator.Gap, originPoint.Y - gathX.Y * tileCaculator.Gap, originPoint.Z - gathX.Z * tileCaculator.Gap);
                                isLargerU = false;
                                IncreaseU = false;
                            }
                        }
                    }

                } while (IncreaseU == isIncreaseU);  


                // The V walk starts where the U walk left localPointH. columnIndex carries over
                // from the U walk instead of restarting at 0.
                localPointV = new XYZ(localPointH.X + gathV.X * gap * tileCaculator.Gap, localPointH.Y + gathV.Y * gap * tileCaculator.Gap, localPointH.Z + gathV.Z * gap * tileCaculator.Gap);
                isLargerV = true;
                isIncreaseV = IncreaseV;

                do {

                    // Second tile of the pair, one tile length v along gathV.
                    pointV = new XYZ(localPointV.X + v * gathV.X, localPointV.Y + v * gathV.Y, localPointV.Z + v * gathV.Z);
                    PointInPolygonPosition position = UIOptimizerMethods.JudgePointPosition(localPointV, polygonCaculator.FaceProfileList);
                    if (position != PointInPolygonPosition.Outside)
                    {
                        dataList.Add(new TileData(columnIndex, localPointV, gathX, gathV, u, v));
                    }


                    position = UIOptimizerMethods.JudgePointPosition(pointV, polygonCaculator.FaceProfileList);

                    if (position != PointInPolygonPosition.Outside)
                    {
                        // As in the U walk, the paired tile gets -gathX as its X direction, with
                        // gathV unchanged.
                        dataList.Add(new TileData(columnIndex + 1, pointV, -gathX, gathV, u, v));
                        // The next pair starts 2v further along gathV, and its position decides
                        // whether the walk continues.
                        localPointV = new XYZ(localPointV.X + v * gathV.X * 2, localPointV.Y + v * gathV.Y * 2, localPointV.Z + v * gathV.Z * 2);
                        position = UIOptimizerMethods.JudgePointPosition(localPointV, polygonCaculator.FaceProfileList);
                    }

                    if (position != PointInPolygonPosition.Outside)
                        columnIndex += 2;
                    else
                    {
                        if (isIncreaseV)
                        {
                            if (isLargerV)
                            {
                                // Restarts one Gap behind originPoint along both gathX and gathV.
                                // IncreaseV turning false ends the loop, since this walk began
                                // with true.
                                localPointV = new XYZ(originPoint.X - gathX.X * tileCaculator.Gap - gathV.X * tileCaculator.Gap, originPoint.Y - gathX.Y * tileCaculator.Gap - gathV.Y * tileCaculator.Gap, originPoint.Z - gathX.Z * tileCaculator.Gap - gathV.Z * tileCaculator.Gap);
                                isLargerV = false;
                                IncreaseV = false;
                            }
                            else
                            {
                                // IncreaseV stays equal to isIncreaseV, so the walk continues from
                                // one Gap ahead along both vectors.
                                localPointV = new XYZ(originPoint.X + gathX.X * tileCaculator.Gap + gathV.X * tileCaculator.Gap, originPoint.Y + gathX.Y * tileCaculator.Gap + gathV.Y * tileCaculator.Gap, originPoint.Z + gathX.Z * tileCaculator.Gap + gathV.Z * tileCaculator.Gap);
                                isLargerV = true;
                                IncreaseV = true;
                            }
                        }
                        else
                        {
                            if (!isLargerV)
                            { 
                                // IncreaseV turns true against a walk that began false, which ends
                                // the loop.
                                localPointV = new XYZ(originPoint.X + gathX.X * tileCaculator.Gap + gathV.X * tileCaculator.Gap, originPoint.Y + gathX.Y * tileCaculator.Gap + gathV.Y * tileCaculator.Gap,originPoint.Z + gathX.Z * tileCaculator.Gap + gathV.Z * tileCaculator.Gap);
                                isLargerV = true;
                                IncreaseV = true;
                            }
                            else
                            {
                                // IncreaseV stays false, so the walk continues from one Gap behind
                                // along both vectors.
                                localPointV = new XYZ(originPoint.X - gathX.X * tileCaculator.Gap - gathV.X * tileCaculator.Gap, originPoint.Y - gathX.Y * tileCaculator.Gap - gathV.Y * tileCaculator.Gap, originPoint.Z - gathX.Z * tileCaculator.Gap - gathV.Z * tileCaculator.Gap);
                                isLargerV = false;
                                IncreaseV = false;
                            }
                        }
                    }

                } while (IncreaseV == isIncreaseV);
                
                // One row is built, under key 0, the row CreateTileDataList reads.
                rowDataListPairs.Add(rowIndex, dataList);
                // The enclosing do-while(true) exits here after its first pass, so rowIndex and
                // gap keep their starting values.
                break;
            } while (true);

        }

        /// <summary>
        /// Walks every TileData of row 0 for each StandardDataObj in dataParas.DataList.
        /// CreateDecDataList must have run first, or the row lookup throws KeyNotFoundException.
        /// Each tile accepted by TryCreateInsGeometry gets an index probe, a family symbol for the
        /// object and a TryJudgeAndCreateGeo call.
        /// </summary>
        public void CreateTileDataList(Document doc, int index, TileInsOptDatas dataParas)
        {
            taskList = new List<Task>();
            // This local GeometryCaculator hides the tileCaculator field inside this method, and
            // TryCreateInsGeometry below runs on it.
            GeometryCaculator tileCaculator = new GeometryCaculator(doc, dataParas);

            bool isInsert = false;
            DateTime lastClock = DateTime.Now;

            foreach (StandardDataObj obj in dataParas.DataList)
            {
                // Reset to 0 on every object, so each object walks the same row-0 list and the
                // increment at the end of the pass has no effect on the next lookup.
                int rowIndex = 0;
                List<TileData> dataList = rowDataListPairs[rowIndex];
                foreach (TileData data in dataList)
                {
                    DateTime nowClock = DateTime.Now;
                    TimeSpan timeOffset = nowClock - lastClock;

                    // Yields to the dispatcher about once per second of work.
                    if (timeOffset.TotalMilliseconds > 1000.0f)
                    {
                        // Invoking an empty delegate synchronously at Background priority makes
                        // the current thread's dispatcher first run its queued higher-priority
                        // work, such as rendering and input, so the window can refresh during a
                        // long loop.
                        System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(
                          System.Windows.Threading.DispatcherPriority.Background,
                        new Action(delegate { }));

                        lastClock = nowClock;

                    }

                    isInsert = tileCaculator.TryCreateInsGeometry(data.InsertPoint, data.XOptmizeVec, data.YOptmizeVec);
                    
                    // Tiles rejected by TryCreateInsGeometry are skipped without probing an index
                    // or looking up a symbol.
                    if (!isInsert)
                        continue;

                    saveIndex = index;

                    bool testInt = false;

                    // Probes upward until the number's text is not in strTitleLegalList, and the
                    // first candidate is always index + 1. Example: index 5 with "6" and "7" in
                    // the list ends with saveIndex 8.
                    while (!testInt)
                    {
                        saveIndex++;
                        string strTestIndex = saveIndex.ToString();

                        if (!strTitleLegalList.Contains(strTestIndex))
                            testInt = true;
                    }

                    FamilySymbol symbol = UIOptimizerMethods.FineTargetSymbol(doc, obj, mapNameToTargetSymbol);

                    // u and v are passed in and written back through out, so each call starts from
                    // the values the previous call left.
                    TryJudgeAndCreateGeo(doc, symbol, data.InsertPoint, data.XOptmizeVec, data.YOptmizeVec, u, v, strTitleLegalList, out u, out v);
                }
                rowIndex++;
            }
        }
        #endregion

    }
}
