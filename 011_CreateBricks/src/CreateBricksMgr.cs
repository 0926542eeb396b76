/*
 * Turns a matrix of regions into a matrix of brick polygons, row by row, for the bottom, middle
 * and top parts. A caller assigns SRegionMatrix and then calls createBrickMatrix, and each row of
 * regions becomes one row of GeoBrick objects in the same order. A region marked IsCanCreate
 * contributes one brick per join unit, using its points as they are, while any other region
 * becomes a single rectangle built by createStandardBrick from its first point, length and height.
 * The three creators differ only in how the concrete flag is passed, and all three tag bricks as
 * BrickType.Down.
 */
using EvroVik;
using EvroVik.ClipperLib;
using System.Collections.Generic;

namespace CreateBricks
{
    /// <summary>
    /// 砌块创建器
    /// </summary>
    abstract class CreateBircksMgr
    {
        /// <summary>
        /// Must be assigned before createBrickMatrix; while it is null the foreach in each creator
        /// throws NullReferenceException.
        /// </summary>
        private List<List<SRegion>> m_SRegionMatrix;

        public abstract List<List<GeoBrick>> createBrickMatrix();

        internal List<List<SRegion>> SRegionMatrix { get => m_SRegionMatrix; set => m_SRegionMatrix = value; }

        /// <summary>
        /// 创建标准砌块
        /// </summary>
        /// <param name="loctaion">起点</param>
        /// <param name="length">长度</param>
        /// <param name="height">高度</param>
        /// <returns></returns>
        internal List<IntPoint> createStandardBrick(IntPoint loctaion, long length, long height)
        {
            // Builds the four corners of an axis-aligned rectangle, going up the left side first
            // and then right. For a start of (100, 200), length 50 and height 30, the list is
            // (100,200), (100,230), (150,230), (150,200), which is clockwise when Y points up.
            List<IntPoint> list = new List<IntPoint>();
            IntPoint p1 = loctaion;
            IntPoint p2 = new IntPoint(loctaion.X, loctaion.Y+height);
            IntPoint p3 = new IntPoint(loctaion.X + length, loctaion.Y + height);
            IntPoint p4 = new IntPoint(loctaion.X + length, loctaion.Y);
            list.Add(p1);
            list.Add(p2);
            list.Add(p3);
            list.Add(p4);
            return list;
        }
    }



    /// <summary>
    /// 底部砌块创建器
    /// </summary>
    class CreateDownBricksMgr : CreateBircksMgr
    {
        public override List<List<GeoBrick>> createBrickMatrix()
        {
            List<List<GeoBrick>> matrix = new List<List<GeoBrick>>();
            int i = 0;
            foreach (var rowList in SRegionMatrix)
            {
                List<GeoBrick> bricklist = new List<GeoBrick>();
                foreach (var region in rowList)
                {
                    bool isY0 = i==0? true:false;
                    // Regions that can be split take their bricks from the join units, one
                    // GeoBrick per unit; an empty JoinUnitsList adds nothing for that region.
                    if (region.IsCanCreate)
                    {
                        foreach (var junit in region.JoinUnitsList)
                        {
                            bricklist.Add(new GeoBrick(BrickType.Down, junit.Points, region.BrickInfo.Is_Concrete));
                        }
                    }
                    else
                    {
                        // Otherwise the whole region becomes one standard rectangle anchored at
                        // Points[0], so Points must hold at least one point or indexing throws.
                        IntPoint point = region.Points[0];
                        bricklist.Add(new GeoBrick(BrickType.Down, createStandardBrick(point, region.Length, region.Height), region.BrickInfo.Is_Concrete));
                    }
                }
                // Each input row yields exactly one output row, even when it is empty, so row
                // indices of the result line up with SRegionMatrix.
                matrix.Add(bricklist);
                i++;
            }
            return matrix;
        }
    }



    /// <summary>
    /// 中部砌块创建器
    /// </summary>
    class CreateMidBricksMgr : CreateBircksMgr
    {
        public override List<List<GeoBrick>> createBrickMatrix()
        {
            List<List<GeoBrick>> matrix = new List<List<GeoBrick>>();
            int i = 0;
            foreach (var rowList in SRegionMatrix)
            {
                List<GeoBrick> bricklist = new List<GeoBrick>();
                foreach (var region in rowList)
                {
                    bool isY0 = i == 0 ? true : false;
                    if (region.IsCanCreate)
                    {
                        foreach (var junit in region.JoinUnitsList)
                        {
                            // The middle creator passes false for the concrete flag instead of
                            // reading region.BrickInfo.
                            bricklist.Add(new GeoBrick(BrickType.Down, junit.Points,false));
                        }
                    }
                    else
                    {
                        IntPoint point = region.Points[0];
                        // Here the concrete flag is left out, so the GeoBrick constructor overload
                        // without that argument decides it.
                        bricklist.Add(new GeoBrick(BrickType.Down, createStandardBrick(point, region.Length, region.Height)));
                    }
                }
                matrix.Add(bricklist);
                i++;
            }
            return matrix;
        }
    }



    /// <summary>
    /// 上部砌块创建器
    /// </summary>
    class CreateUpBricksMgr : CreateBircksMgr
    {
        public override List<List<GeoBrick>> createBrickMatrix()
        {
            List<List<GeoBrick>> matrix = new List<List<GeoBrick>>();
            int i = 0;
            foreach (var rowList in SRegionMatrix)
            {
                List<GeoBrick> bricklist = new List<GeoBrick>();
                foreach (var region in rowList)
                {
                    bool isY0 = i == 0 ? true : false;
                    if (region.IsCanCreate)
                    {
                        foreach (var junit in region.JoinUnitsList)
                        {
                            // As in the bottom creator, the flag is read from
                            // region.BrickInfo.Is_Concrete, so every region needs a non-null
                            // BrickInfo.
                            bricklist.Add(new GeoBrick(BrickType.Down, junit.Points, region.BrickInfo.Is_Concrete));
                        }
                    }
                    else
                    {
                        IntPoint point = region.Points[0];
                        bricklist.Add(new GeoBrick(BrickType.Down, createStandardBrick(point, region.Length, region.Height), region.BrickInfo.Is_Concrete));
                    }
                }
                matrix.Add(bricklist);
                i++;
            }
            return matrix;
        }
    }
}
