/*
 * Turns a wall's faces into brick-sized integer profiles for Clipper: joint openings are
 * subtracted from the first origin face, each remaining face is split at a seam, cut into row
 * bands, split at the seam again and finally cut by four lines at the top and bottom edges.
 * Coordinates move between XYZ and IntPoint through BLLClipperAdapter and through divisions by
 * 1000 and 30.48 when lines are built. The constructor only stores the inputs; GetWallProflies
 * reads them and uses GetFacesbyPolyTree to turn Clipper's PolyTree into faces, each an outer loop
 * followed by its holes.
 */
using System.Collections.Generic;
using System.Linq;
using EvroVik.ClipperLib;
using EvroVik;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace CreateBricks
{
    class ProfileMgr
    {
        /// <summary>
        /// Each face is a list of XYZ loops; the first face alone becomes the clip subject and the
        /// seam reference, while every face is tested against the joints.
        /// </summary>
        private List<List<List<XYZ>>> m_OriginFaces;
        private List<long> m_Keys;
        /// <summary>
        /// Each joint gives JoinPoint, HoleLength and IsIntersectWithProfile, which decides whether
        /// it opens a hole in a given face.
        /// </summary>
        private List<JoinData> m_JoinDatas;
        /// <summary>
        /// midBrickHeight and fullRowHeight from here drive the row split in splitFaceByAlterRect.
        /// </summary>
        private MidBrickInfo m_MidBrickInfo;
        //构造函数
        public ProfileMgr(List<List<List<XYZ>>> m_OriginFaces, List<long> m_Keys, List<JoinData> m_JoinDatas, MidBrickInfo m_MidBrickInfo)
        {
            // The lists are kept by reference, so changes the caller makes before GetWallProflies
            // runs are seen by it.
            this.m_OriginFaces = m_OriginFaces;
            this.m_Keys = m_Keys;
            this.m_JoinDatas = m_JoinDatas;
            this.m_MidBrickInfo = m_MidBrickInfo;
        }
        // 获取了半砖墙的面
        public List<List<List<IntPoint>>> GetWallProflies()
        {
            // Polytree与Polynode是相通的，Polytree承载了多轮廓特征，按包含关系生成树状结构
            // 关键属性：
            // 1、polyTree.IsHole中是存储整体的布尔运算的结果；
            // 2、polyNode.IsHole是面内单个Loop布尔运算的结果；
            // 3、polyTree.IsOpen中是存储整体的布尔运算的结果；
            // 4、polyNode.IsOpen是面内单个Loop的属性；
            List<List<List<IntPoint>>> netProfiles = new List<List<List<IntPoint>>>();
            List<List<List<IntPoint>>> joinToProfile;
            List<List<List<IntPoint>>> subBrickFaces;
            // 创建第一个布尔计算Path
            IEnumerable<List<IntPoint>> faceIntPts = BLLClipperAdapter.ConvertXyzPathsToIntPtahs(m_OriginFaces[0], true);
            // 计算面的水平长度
            int faceLength = (int)(faceIntPts.First().Max(pt => pt.X) - faceIntPts.First().Min(pt => pt.X));
            // faceIntPts above comes from the first face only, and faceLength is its outer loop's
            // X span, e.g. X from 0 to 6000 gives 6000; originIntFaces converts every face the
            // same way for the joint tests.
            List<List<List<IntPoint>>> originIntFaces = m_OriginFaces.Select(pt => BLLClipperAdapter.ConvertXyzPathsToIntPtahs(pt, true).ToList()).ToList();
            // 创建第二个布尔计算Path
            List<List<IntPoint>> joinInsRects = new List<List<IntPoint>>();
            List<List<IntPoint>> joinUninRects = new List<List<IntPoint>>();
            // 挖洞实际上取布尔结果集的补集，用Difference更直接，避免用交集或反向的麻烦
            // 生成挖洞的多边形
            foreach (var face in originIntFaces)
            {
                // Min and max Y come from the outer loop only, so each opening spans the full
                // height of the face.
                long faceMinY = face[0].Min(pt => pt.Y);
                long faceMaxY = face[0].Max(pt => pt.Y);
                foreach(var joinData in m_JoinDatas)
                {
                    // Rectangles from all faces go into one list, but they are subtracted from the
                    // first face alone.
                    if(joinData.IsIntersectWithProfile(face,faceMinY,faceMaxY))
                    {
                        XYZ joinPt = joinData.JoinPoint;
                        // 以洞的中心点为基点，根据拉伸方向构建矩形
                        IntPoint _ipt_0 = new IntPoint(joinPt.X * 30480.0 - joinData.HoleLength / 2, faceMinY);
                        IntPoint _ipt_1 = new IntPoint(joinPt.X * 30480.0 + joinData.HoleLength / 2, faceMinY);
                        IntPoint _ipt_2 = new IntPoint(joinPt.X * 30480.0 + joinData.HoleLength / 2, faceMaxY);
                        IntPoint _ipt_3 = new IntPoint(joinPt.X * 30480.0 - joinData.HoleLength / 2, faceMaxY);
                        List<IntPoint> _faceIntRects = new List<IntPoint>();
                        _faceIntRects.Add(_ipt_0);
                        _faceIntRects.Add(_ipt_1);
                        _faceIntRects.Add(_ipt_2);
                        _faceIntRects.Add(_ipt_3);
                        joinInsRects.Add(_faceIntRects);
                    }
                }
            }
            // Difference of the face and the opening rectangles takes each opening out of the face
            // where the two overlap.
            Clipper _ce = new Clipper();
            // The first face's loops are the closed subject and all rectangles the closed clip;
            // the difference goes into a PolyTree so holes keep their parent outline.
            _ce.AddPaths(faceIntPts.ToList(), PolyType.ptSubject, true);
            _ce.AddPaths(joinInsRects, PolyType.ptClip, true);
            PolyTree _pt = new PolyTree();
            _ce.Execute(ClipType.ctDifference, _pt);
            // 获取Jion布尔运算后留下来的面，是一个面内带空洞的PolyTree，
            joinToProfile = GetFacesbyPolyTree(_pt);
            // 证物处于一半的简洁状态，处理一下使其初步简洁
            // 首先，应该获取处理独立的接缝简洁条件（0.5/6.5/12.5/18.5）组合具体实现 以及 （-0.5/5.5/11.5/17.5）组合具体实现
            // 根据接缝线优先级原则，需要将面切分成多个PolyTree的Face
            List<List<List<List<IntPoint>>>> separatedBricks = new List<List<List<List<IntPoint>>>>();
            // Each result face is cut once by a vertical line through a seam position, so no
            // piece spans across a joint.
            foreach (var face in joinToProfile)
            {
                // 默认第一个多边形就是外轮廓，其余为内部空洞需要处理的部分
                IntPoint pt = face[0].First();
                IntPoint upVvalue;

                // The seam X follows the face's first outer point: a point at the reference face's
                // max or min X, or 1000 inside it, snaps the seam to that edge; otherwise the
                // offset from min X wraps by faceLength, e.g. min X 0, faceLength 6000 and X 7500
                // give 1500. The default tolerance means exact equality, and a faceLength of zero
                // makes the modulo throw.
                if (IntPointExtension.IsAlmostEqualTo(pt.X, faceIntPts.First().Max(p => p.X)))
                {
                    upVvalue = new IntPoint(faceIntPts.First().Max(p => p.X), faceIntPts.First().Min(p => p.Y));
                }
                else if (IntPointExtension.IsAlmostEqualTo(pt.X, faceIntPts.First().Min(p => p.X)))
                {
                    upVvalue = new IntPoint(faceIntPts.First().Min(p => p.X), faceIntPts.First().Min(p => p.Y));
                }
                else if (IntPointExtension.IsAlmostEqualTo(pt.X + 1000, faceIntPts.First().Max(p => p.X)))
                {
                    upVvalue = new IntPoint(faceIntPts.First().Max(p => p.X), faceIntPts.First().Min(p => p.Y));
                }
                else if (IntPointExtension.IsAlmostEqualTo(pt.X - 1000, faceIntPts.First().Min(p => p.X)))
                {
                    upVvalue = new IntPoint(faceIntPts.First().Min(p => p.X), faceIntPts.First().Min(p => p.Y));
                }
                else
                {
                    upVvalue = new IntPoint((pt.X - faceIntPts.First().Min(p => p.X)) % faceLength + faceIntPts.First().Min(p => p.X), faceIntPts.First().Min(p => p.Y));
                }


                // The seam runs over the reference face's full Y range, from min Y to max Y.
                IntPoint downVvalue = new IntPoint(upVvalue.X, faceIntPts.First().Max(p => p.Y));
                // Each coordinate is divided by 1000 and by 30.48, undoing the × 30480 used for
                // joints, and Clipper Y becomes Z on a line in the plane Y = 0; e.g. 30480 becomes
                // 1.0.
                Line _line = Line.CreateBound(new XYZ((double)upVvalue.X / 1000.0 / 30.48, 0.0, (double)upVvalue.Y / 1000.0 / 30.48), new XYZ((double)downVvalue.X / 1000.0 / 30.48, 0.0, (double)downVvalue.Y / 1000.0 / 30.48));
                // Each shard from DividePathByLine is rewrapped into a face: Subject, or Clip when
                // Subject is null, goes first, then every path in Clip other than Subject.
                List<BLLClipperAdapter.ADPaths> pathsShards = BLLClipperAdapter.DividePathByLine(face, _line);
                List<List<List<IntPoint>>> temp = new List<List<List<IntPoint>>>();
                foreach (var shard in pathsShards)
                {
                    List<List<IntPoint>> _subShard = new List<List<IntPoint>>();
                    if (shard.Subject != null)
                    {
                        _subShard.Add(new List<IntPoint>());
                        _subShard[0] = shard.Subject;
                    }
                    else
                    {
                        _subShard.Add(new List<IntPoint>());
                        _subShard[0] = shard.Clip;
                    }
                    foreach (var path in shard.Clip)
                    {
                        if (path != shard.Subject)
                            _subShard.Add(path);
                    }

                    temp.Add(_subShard);
                }
                // Shards stay grouped per source face until they are flattened into joinToProfile
                // below.
                separatedBricks.Add(temp);
            }
            // The result is rebuilt from the split pieces, so the unsplit faces are dropped.
            joinToProfile.Clear();
            // Flattening gives one face per shard, in the order of the source faces.
            foreach (var subFaces in separatedBricks)
            {
                foreach (var subFace in subFaces)
                {
                    joinToProfile.Add(subFace);
                }
            }
            // 获取面内所有轮廓信息
            // 构建求交测试图形
             
            foreach (List<List<IntPoint>> face in originIntFaces)
            {
                // 求解选择起始点,矩形四个交点顺序为：右下，右上，左上，左下
                long minY = face[0].Min(pt => pt.Y);
                long maxY = face[0].Max(pt => pt.Y);
                foreach (JoinData joinData in m_JoinDatas)
                {
                    if (!joinData.IsIntersectWithProfile(face, minY, maxY))
                    {
                        XYZ joinPt = joinData.JoinPoint;
                        // 以洞的中心点为基点，根据拉伸方向构建矩形
                        IntPoint _ipt_0 = new IntPoint(joinPt.X * 30480.0 - joinData.HoleLength / 2, minY);
                        IntPoint _ipt_1 = new IntPoint(joinPt.X * 30480.0 + joinData.HoleLength / 2, minY);
                        IntPoint _ipt_2 = new IntPoint(joinPt.X * 30480.0 + joinData.HoleLength / 2, maxY);
                        IntPoint _ipt_3 = new IntPoint(joinPt.X * 30480.0 - joinData.HoleLength / 2, maxY);
                        
                        // A rectangle of a joint that misses the face is kept only if its left
                        // edge is within 400 of the face's max X or its right edge within 400 of
                        // its min X, and no kept rectangle has a first corner within 100 of its
                        // own on both axes; e.g. left edge 10000 and max X 10300 pass.
                        if( (_ipt_0.X.IsAlmostEqualTo(face[0].Max(pt => pt.X), 400) || _ipt_1.X.IsAlmostEqualTo(face[0].Min(pt => pt.X), 400))
                            && !joinUninRects.Exists(r => r[0].X.IsAlmostEqualTo(_ipt_0.X,100) && r[0].Y.IsAlmostEqualTo(_ipt_0.Y,100)) )
                        {    
                            List<IntPoint> _faceIntRects = new List<IntPoint>();
                            _faceIntRects.Add(_ipt_0);
                            _faceIntRects.Add(_ipt_1);
                            _faceIntRects.Add(_ipt_2);
                            _faceIntRects.Add(_ipt_3);
                            joinUninRects.Add(_faceIntRects);
                        }
                    }
                }
            }

            // 添加对通丁砖进行空洞补充填充
            List<List<List<IntPoint>>> thirdProfiles = new List<List<List<IntPoint>>>();
            // Every seam piece is cut into bands by splitFaceByAlterRect, and each band goes
            // through the seam rule and the four edge cuts below.
            foreach (List<List<IntPoint>> faceS in joinToProfile)
            {
                List<List<List<IntPoint>>> faces = SubWallProductData.splitFaceByAlterRect(faceS, m_MidBrickInfo.midBrickHeight, m_MidBrickInfo.fullRowHeight);
                foreach (List<List<IntPoint>> face in faces)
                {
                    // 求解选择起始点,矩形四个交点顺序为：右下，右上，左上，左下
                    List<List<IntPoint>> holesRects = new List<List<IntPoint>>();
                    // Here the reference point is the smallest point of the outer loop under
                    // IntPoint's own ordering, not the first point as in the earlier seam pass;
                    // the seam rule that follows is the same.
                    IntPoint pt = face[0].Min(p => p);

                    IntPoint upVvalue;

                    if (IntPointExtension.IsAlmostEqualTo(pt.X, faceIntPts.First().Max(p => p.X)))
                    {
                        upVvalue = new IntPoint(faceIntPts.First().Max(p => p.X), faceIntPts.First().Min(p => p.Y));
                    }
                    else if (IntPointExtension.IsAlmostEqualTo(pt.X, faceIntPts.First().Min(p => p.X)))
                    {
                        upVvalue = new IntPoint(faceIntPts.First().Min(p => p.X), faceIntPts.First().Min(p => p.Y));
                    }
                    else if (IntPointExtension.IsAlmostEqualTo(pt.X + 1000, faceIntPts.First().Max(p => p.X)))
                    {
                        upVvalue = new IntPoint(faceIntPts.First().Max(p => p.X), faceIntPts.First().Min(p => p.Y));
                    }
                    else if (IntPointExtension.IsAlmostEqualTo(pt.X - 1000, faceIntPts.First().Min(p => p.X)))
                    {
                        upVvalue = new IntPoint(faceIntPts.First().Min(p => p.X), faceIntPts.First().Min(p => p.Y));
                    }
                    else
                    {
                        
                        upVvalue = new IntPoint((pt.X - faceIntPts.First().Min(p => p.X)) % faceLength + faceIntPts.First().Min(p => p.X), faceIntPts.First().Min(p => p.Y));
                    }
                    IntPoint downVvalue = new IntPoint(upVvalue.X, faceIntPts.First().Max(p => p.Y));
                    Line _line = Line.CreateBound(new XYZ((double)upVvalue.X / 1000.0 / 30.48, 0.0, (double)upVvalue.Y / 1000.0 / 30.48), new XYZ((double)downVvalue.X / 1000.0 / 30.48, 0.0, (double)downVvalue.Y / 1000.0 / 30.48));
                    // Band shards are rewrapped into faces exactly as after the first seam split.
                    List<BLLClipperAdapter.ADPaths> pathsShards = BLLClipperAdapter.DividePathByLine(face, _line);
                    List<List<List<IntPoint>>> temp = new List<List<List<IntPoint>>>();
                    foreach (var shard in pathsShards)
                    {

                        List<List<IntPoint>> _subShard = new List<List<IntPoint>>();
                        if (shard.Subject != null)
                        {
                            _subShard.Add(new List<IntPoint>());
                            _subShard[0] = shard.Subject;
                        }
                        else
                        {
                            _subShard.Add(new List<IntPoint>());
                            _subShard[0] = shard.Clip;
                        }
                        foreach (var path in shard.Clip)
                        {
                            if (path != shard.Subject)
                                _subShard.Add(path);
                        }

                        temp.Add(_subShard);
                    }

                    // Four lines reach 0.5 past the reference face in these scaled units (-500 ×
                    // 30.48 / 1000 / 30.48 = -0.5): left ones from X -0.5 to min X, right ones
                    // from max X to max X + 0.5, at min Y for the top pair and max Y for the foot
                    // pair, except that _toplehand starts at Z 0.
                    Line _toplehand = Line.CreateBound(new XYZ(-500.0 * 30.48 / 1000.0 / 30.48, 0.0, 0.0), new XYZ(faceIntPts.First().Min(p => p.X) / 1000.0 / 30.48, 0.0, faceIntPts.First().Min(p => p.Y) / 1000.0 / 30.48));
                    Line _topriht = Line.CreateBound(new XYZ(faceIntPts.First().Max(p => p.X) / 1000.0 / 30.48, 0.0, faceIntPts.First().Min(p => p.Y) / 1000.0 / 30.48), new XYZ((faceIntPts.First().Max(p => p.X)  + 500.0 * 30.48) / 1000.0 / 30.48, 0.0, faceIntPts.First().Min(p => p.Y) / 1000.0 / 30.48));
                    Line _footlhand = Line.CreateBound(new XYZ(-500.0 * 30.48 / 1000.0 / 30.48, 0.0, faceIntPts.First().Max(p => p.Y) / 1000.0 / 30.48), new XYZ(faceIntPts.First().Min(p => p.X) / 1000.0 / 30.48, 0.0, faceIntPts.First().Max(p => p.Y) / 1000.0 / 30.48));
                    Line _footriht = Line.CreateBound(new XYZ(faceIntPts.First().Max(p => p.X) / 1000.0 / 30.48, 0.0, faceIntPts.First().Max(p => p.Y) / 1000.0 / 30.48), new XYZ((faceIntPts.First().Max(p => p.X) + 500.0 * 30.48) / 1000.0 / 30.48, 0.0, faceIntPts.First().Max(p => p.Y) / 1000.0 / 30.48));

                    List<List<List<IntPoint>>> lineShard = new List<List<List<IntPoint>>>();
                    lineShard.AddRange(temp);                        
                    // Shards are cut by the lines in the order foot-left, foot-right, top-left,
                    // top-right; each pass splits every piece of the last one and rewraps the
                    // shards, and lineShard is cleared before it is refilled.
                    List<BLLClipperAdapter.ADPaths> temppathsShards = temp.Select(n => BLLClipperAdapter.DividePathByLine(n, _footlhand)).SelectMany(t =>t).ToList();
                    lineShard.Clear();
                    foreach (var shard in temppathsShards)
                    {

                        List<List<IntPoint>> _subShard = new List<List<IntPoint>>();
                        if (shard.Subject != null)
                        {
                            _subShard.Add(new List<IntPoint>());
                            _subShard[0] = shard.Subject;
                        }
                        else
                        {
                            _subShard.Add(new List<IntPoint>());
                            _subShard[0] = shard.Clip;
                        }
                        foreach (var path in shard.Clip)
                        {
                            if (path != shard.Subject)
                                _subShard.Add(path);
                        }

                        lineShard.Add(_subShard);
                    }
                    temppathsShards.Clear();

                    temppathsShards = lineShard.Select(n => BLLClipperAdapter.DividePathByLine(n, _footriht)).SelectMany(t => t).ToList();
                    lineShard.Clear();
                    foreach (var shard in temppathsShards)
                    {

                        List<List<IntPoint>> _subShard = new List<List<IntPoint>>();
                        if (shard.Subject != null)
                        {
                            _subShard.Add(new List<IntPoint>());
                            _subShard[0] = shard.Subject;
                        }
                        else
                        {
                            _subShard.Add(new List<IntPoint>());
                            _subShard[0] = shard.Clip;
                        }
                        foreach (var path in shard.Clip)
                        {
                            if (path != shard.Subject)
                                _subShard.Add(path);
                        }

                        lineShard.Add(_subShard);
                    }
                    temppathsShards.Clear();
                    temppathsShards = lineShard.Select(n => BLLClipperAdapter.DividePathByLine(n, _toplehand)).SelectMany(t => t).ToList();
                    lineShard.Clear();
                    foreach (var shard in temppathsShards)
                    {

                        List<List<IntPoint>> _subShard = new List<List<IntPoint>>();
                        if (shard.Subject != null)
                        {
                            _subShard.Add(new List<IntPoint>());
                            _subShard[0] = shard.Subject;
                        }
                        else
                        {
                            _subShard.Add(new List<IntPoint>());
                            _subShard[0] = shard.Clip;
                        }
                        foreach (var path in shard.Clip)
                        {
                            if (path != shard.Subject)
                                _subShard.Add(path);
                        }

                        lineShard.Add(_subShard);
                    }
                    temppathsShards.Clear();
                    temppathsShards = lineShard.Select(n => BLLClipperAdapter.DividePathByLine(n, _topriht)).SelectMany(t => t).ToList();
                    lineShard.Clear();
                    foreach (var shard in temppathsShards)
                    {

                        List<List<IntPoint>> _subShard = new List<List<IntPoint>>();
                        if (shard.Subject != null)
                        {
                            _subShard.Add(new List<IntPoint>());
                            _subShard[0] = shard.Subject;
                        }
                        else
                        {
                            _subShard.Add(new List<IntPoint>());
                            _subShard[0] = shard.Clip;
                        }
                        foreach (var path in shard.Clip)
                        {
                            if (path != shard.Subject)
                                _subShard.Add(path);
                        }

                        lineShard.Add(_subShard);
                    }

                    // Pieces left after the fourth cut are the result; each keeps its outer loop
                    // first and its holes after it.
                    foreach (var subP in lineShard) 
                    {
                        thirdProfiles.Add(subP);
                    }
                }
            }
            
            subBrickFaces = thirdProfiles;
            netProfiles = subBrickFaces;
            return netProfiles;
        }
        //根据polytree来获得face的数据
        private List<List<List<IntPoint>>> GetFacesbyPolyTree(PolyTree polyTree)
        {
            // Each top-level node of the tree is walked, and GetFacebyPolyNode appends faces into
            // the shared list.
            List<List<List<IntPoint>>> profiles = new List<List<List<IntPoint>>>();
            foreach (var polyNode in polyTree.Childs)
            {
                GetFacebyPolyNode(polyNode, profiles);
            }
            return profiles;
        }
        //根据polynode来构造face的数据
        private void GetFacebyPolyNode(PolyNode polyNode, List<List<List<IntPoint>>> faces)
        {
            // A face is the node's contour followed by the contours of its closed children, which
            // are its holes.
            List<List<IntPoint>> face = new List<List<IntPoint>>();
            // Holes whose first and last points share a Y value get no contour, and no face is
            // added for them.
            if(!(polyNode.IsHole && polyNode.Contour.Last().Y == polyNode.Contour.First().Y))
            {
                // 添加轮廓线
                if(polyNode.Contour.Count>0)
                {
                    face.Add(polyNode.Contour);
                }
                // 如果什么也没有，那就简化一个默认0,0,0
                else
                {
                    face.Add(new List<IntPoint>());
                    face.Last().Add(new IntPoint(0, 0));
                }
                // 添加内部孔洞
                foreach (var node in polyNode.Childs)
                {
                    // Open children are left out, so only closed hole loops follow the contour.
                    if(node.IsOpen==false)
                        face.Add(node.Contour);
                }
            }
            // The face is added only when the check above kept it, so callers receive no empty
            // faces.
            if (face.Count > 0)
                faces.Add(face);
            // 继续处理嵌套的多边形，一个多边形是整体与孔洞的添加
            if(polyNode.ChildCount>0)
            {
                // Walks the children of each hole, so each nested island is visited once and
                // hole contours are not turned into faces.
                foreach(var node in polyNode.Childs)
                {
                    if (polyNode.IsOpen == false)
                    {
                        foreach (var island in node.Childs)
                            GetFacebyPolyNode(island, faces);
                    }                    
                }
            }

        }
    }
}
