/*
 * Wraps Revit API calls in static helpers for units, element lookup, views, walls, grids, levels,
 * lines, arcs, planes, transforms, tags, hiding, deleting and the user selection. Most helpers
 * forward to one Revit call or do a short conversion, such as turning an ElementSet into an
 * ElementId list. The helpers that create, delete or retype elements change the document, so the
 * caller must hold an open transaction. The helpers that set the selection hand a complete id list
 * to SetElementIds on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RevitApplication = Autodesk.Revit.Creation.Application;
using Autodesk.Revit.DB.Structure;

public class VerTools
{
    #region UnitConvert
    /// <summary>
    /// 获得指定单位类型的单位转换设置；
    /// </summary>
    /// <param name="doc">当前文档；</param>
    /// <param name="unitType">指定单位类型，比如长度或角度；</param>
    /// <returns>单位转换设置；</returns>
    public static FormatOptions GetFormatOption(Document doc, UnitType unitType)
    {
        // Reads the document's unit settings and picks the format options for the one unit type
        // asked for; GetLengthUnitOptions calls this with UT_Length.
        Units documentUnitSettings = doc.GetUnits();
        FormatOptions options = documentUnitSettings.GetFormatOptions(unitType);

        return options;
    }

    /// <summary>
    /// 获得单位转换中的显示单位；
    /// </summary>
    /// <param name="options">单位转换设置；</param>
    /// <returns>显示单位；</returns>
    public static DisplayUnitType GetDisplayUnitType(FormatOptions options)
    {
        DisplayUnitType DUT = options.DisplayUnits;

        return DUT;
    }

    /// <summary>
    /// 获得当前文档的长度单位设置；
    /// </summary>
    /// <param name="doc">当前文档；</param>
    /// <returns>文档长度单位设置；</returns>
    public static FormatOptions GetLengthUnitOptions(Document doc)
    {
        //单位转换设置;
        FormatOptions unitOptions = VerTools.GetFormatOption(doc, UnitType.UT_Length);

        return unitOptions;
    }
    #endregion

    #region GetElement

    //得到元素；
    public static Element GetElement(Document doc, ElementId id)
    {
        return doc.GetElement(id);
    }

    public static Element GetElement(Document doc, string id)
    {
        // Int32.Parse throws on text that is not an integer, so "12345" becomes ElementId 12345
        // while "abc" raises an exception.
        ElementId eid = new ElementId(Int32.Parse(id));
        return doc.GetElement(eid);
    }

    public static GeometryElement GetGeometryElement(GeometryElement geoElement)
    {
        return geoElement;
    }
    #endregion
    #region View

    //创建一个3D视图；
    public static View3D CreateView3D(Document doc, XYZ dir)
    {
        // Collects all view family types so that the first three-dimensional one can serve as the
        // type of the new isometric view.
        FilteredElementCollector collector = new FilteredElementCollector(doc);
        collector.OfClass(typeof(ViewFamilyType));

        IEnumerable<ViewFamilyType> viewFamilyTypes
          = from elem in collector
            where ((ViewFamilyType)elem).ViewFamily == ViewFamily.ThreeDimensional
            select elem as ViewFamilyType;

        // Add a 3D view
        View3D view3D = View3D.CreateIsometric(doc, viewFamilyTypes.First().Id);
        // Eye position and up direction come from the active view, and dir becomes the forward
        // direction; First() throws if the document has no three-dimensional view family type.
        view3D.SetOrientation(new ViewOrientation3D(doc.ActiveView.Origin, doc.ActiveView.UpDirection, dir));

        return view3D;
    }

    // 创建一个楼层平面参照图；
    public static ViewPlan CreateViewPlan(Document doc, string name, Level level, ViewPlanType planType)
    {
        FilteredElementCollector collector = new FilteredElementCollector(doc);
        collector.OfClass(typeof(ViewFamilyType));
        // Any plan type other than FloorPlan picks a ceiling-plan family type.
        IEnumerable<ViewFamilyType> viewFamilyTypes = (planType == ViewPlanType.FloorPlan)
          ? (from elem in collector
             where ((ViewFamilyType)elem).ViewFamily == ViewFamily.FloorPlan
             select elem as ViewFamilyType)
          : (from elem in collector
             where ((ViewFamilyType)elem).ViewFamily == ViewFamily.CeilingPlan
             select elem as ViewFamilyType);

        // The view is created before the name is checked, so a null or empty name returns null
        // while the new, unnamed view stays in the document.
        ViewPlan vp = ViewPlan.Create(doc, viewFamilyTypes.First().Id, level.Id);
        if (name == null || name == "")
            return null;

        vp.Name = name;
        return vp;
    }

    #endregion
    #region Wall
    public static Wall CreateWall(Document doc, Curve curve, WallType wallType, Level bottomLevel, double height, double offset, bool flip, bool structural)
    {
        // Height and offset go straight to Revit, so they must be in its internal length units
        // (feet).
        Wall newWall = Wall.Create(doc, curve, wallType.Id, bottomLevel.Id, height, offset, flip, structural);
        return newWall;
    }

    // Overridden versions for more simplicity
    public static Wall CreateWall(Document doc, Curve curve, Level level, bool structural)
    {
        // This overload lets Revit choose the wall type and height for the given level.
        Wall newWall = Wall.Create(doc, curve, level.Id, structural);
        return newWall;
    }

    #endregion
    #region Generic

    //隐藏图元
    public static void HideElement(View view, ElementSet set)
    {
        ICollection<ElementId> elemids = new List<ElementId>();

        // ElementSet enumerates untyped objects, so each is cast to Element and its Id collected,
        // letting HideElements hide all of them in one call.
        System.Collections.IEnumerator it = set.GetEnumerator();
        while (it.MoveNext())
        {
            Element first = it.Current as Element;
            elemids.Add(first.Id);
        }
        view.HideElements(elemids);
    }

    public static void UnhideElement(View view, ElementSet set)
    {
        // This creates an ICollection of element ids.
        ICollection<ElementId> elemids = new List<ElementId>();
        // Same id conversion as HideElement, then the elements are made visible again in this
        // view.
        System.Collections.IEnumerator it = set.GetEnumerator();
        while (it.MoveNext())
        {
            Element first = it.Current as Element;
            elemids.Add(first.Id);
        }
        view.UnhideElements(elemids);
    }
    public static void DeleteElements(Document doc, ElementSet set)
    {
        ICollection<ElementId> elemids = new List<ElementId>();

        // Builds the id list the same way; the returned ids of deleted elements are discarded
        // here.
        System.Collections.IEnumerator it = set.GetEnumerator();
        while (it.MoveNext())
        {
            Element first = it.Current as Element;
            elemids.Add(first.Id);
        }

        doc.Delete(elemids);
    }

    #endregion
    #region SketchPlanell

    /// <summary>
    /// 得到草图平面的法向量；
    /// </summary>
    /// <param name="skp">草图平面；</param>
    /// <returns>草图平面的法向量；</returns>
    public static XYZ GetSketchPlaneNormal(SketchPlane skp)
    {
        Plane plane = skp.Plane;
        return plane.Normal;
    }

    /// <summary>
    /// 删除一个元素，返回被删除的元素；
    /// </summary>
    /// <param name="doc">文档；</param>
    /// <param name="elem">被删除的元素；</param>
    /// <returns>被删除元素的Id；</returns>
    public static ICollection<ElementId> DeleteOneElement(Document doc, Element elem)
    {
        // The returned collection lists every id Revit deleted, which can include elements that
        // depended on elem as well as elem itself.
        ICollection<ElementId> deletedElem = doc.Delete(elem.Id);

        return deletedElem;
    }
    #endregion
    #region Wall

    /// <summary>
    /// 得到墙的level，在平面上标高；
    /// </summary>
    /// <param name="w">墙；</param>
    /// <returns>墙的level；</returns>
    public static Level GetWallLevel(Wall w)
    {
        Document doc = w.Document;
        // LevelId is resolved through the wall's own document; the cast gives null if that id does
        // not name a Level.
        Level level = doc.GetElement(w.LevelId) as Level;

        return level;
    }

    /// <summary>
    /// //得到线段的某个端点；
    /// </summary>
    /// <param name="c">线段</param>
    /// <param name="index">端点号0－起点，1－终点；</param>
    public static XYZ GetCurveEndPoint(Curve c, int index)
    {
        // Index 0 gives the start point and 1 the end point.
        return c.GetEndPoint(index);
    }
    #endregion
    #region Line
    //function to create a line according to the leader's end point and the cross point;
    public static Line CreateLineBound(RevitApplication app, XYZ ptStart, XYZ ptEnd)
    {
        // Builds a bounded line from the two points through the creation application.
        return app.NewLineBound(ptStart, ptEnd);
    }
    #endregion
    #region create Curve
    public static Arc CreateArc(RevitApplication app, Plane plane, double radius, double sAngle, double eAngle)
    {
        // Angles outside 0 to 2π radians return null before any arc is built, e.g. sAngle -0.1 or
        // eAngle 7.0 are refused, while 0 and 2π themselves pass.
        if (sAngle < 0.0 || sAngle > 2 * Math.PI || eAngle < 0.0 || eAngle > 2 * Math.PI)
            return null;
        return app.NewArc(plane, radius, sAngle, eAngle);
    }

    //通过起点和终点壳祖圆弧；
    public static Arc CreateArc(RevitApplication app, XYZ end0, XYZ end1, XYZ pointOnArc)
    {
        // The arc runs from end0 to end1 and passes through pointOnArc.
        return app.NewArc(end0, end1, pointOnArc);
    }

    //通过圆心，半径壳祖圆弧；
    public static Arc CreateArc(RevitApplication app, XYZ center, double radius, double startAngle,
                                double endAngle, XYZ xAxis, XYZ yAxis)
    {
        // Same 0 to 2π radian guard as the plane overload; xAxis and yAxis set the local frame
        // from which the angles are measured.
        if (startAngle < 0.0 || startAngle > 2 * Math.PI || endAngle < 0.0 || endAngle > 2 * Math.PI)
            return null;

        return app.NewArc(center, radius, startAngle, endAngle, xAxis, yAxis);
    }
    #endregion

    /// <summary>
    /// 创建一个平移变换；
    /// </summary>
    /// <param name="vector">平移向量；</param>
    /// <returns>返回该平移向量对应的变换；</returns>
    public static Transform CreateTranslation(XYZ vector)
    {
        // Pure translation, so a point p is mapped to p + vector.
        Transform tf = Transform.CreateTranslation(vector);

        return tf;
    }

    /// <summary>
    /// 通过变换来创建一个新线段；
    /// </summary>
    /// <param name="c">需要变化的线段；</param>
    /// <param name="transform">需要的指定变换；</param>
    /// <returns>变化后的新线段；</returns>
    public static Curve CreateTransformed(Curve c, Transform transform)
    {
        // Maps the curve through the transform, e.g. a translation by (1,0,0) moves both endpoints
        // one unit along X.
        Curve curvePrime = c.get_Transformed(transform);

        return curvePrime;
    }

    /// <summary>
    /// 不再起点和终点建立直线；
    /// </summary>
    /// <param name="app">应用创建者；</param>
    /// <param name="origin">起点；</param>
    /// <param name="direction">方向；</param>
    public static Line CreateUnbound(RevitApplication app, XYZ origin, XYZ direction)
    {
        // The line has an origin and a direction but no endpoints.
        return app.NewLineUnbound(origin, direction);
    }

    /// <summary>
    /// 取得线段的头(index=0)或尾参照(index=1)；
    /// </summary>
    /// <param name="c">线段；</param>
    /// <param name="index">端点索引，0表示起点，非0值表示终点；</param>
    /// <returns>返回参照；</returns>
    public static Reference GetEndPointReference(Curve c, int index)
    {
        Reference r = c.GetEndPointReference(index);

        return r;
    }

    public static Reference GetEndPointReference(Edge c, int index)
    {
        Reference r = c.GetEndPointReference(index);

        return r;
    }

    /// <summary>
    /// 创建一个围绕某轴的旋转变换；
    /// </summary>
    /// <param name="axis">轴方向；</param>
    /// <param name="angle">旋转角度，这里的角度指的是以弧度为单位；</param>
    /// <returns>旋转变换；</returns>
    public static Transform CreateRotation(XYZ axis, double angle)
    {
        // Rotates about an axis through the model origin; CreateRotationAtPoint below takes a
        // pivot point as well.
        Transform tf = Transform.CreateRotation(axis, angle);

        return tf;
    }

    /// <summary>
    /// 绕轴点以axis为轴旋转angle弧度；
    /// </summary>
    /// <param name="axis">轴向；</param>
    /// <param name="angle">旋转角度，正数代表逆时针方向旋转，角度弧度为单位；</param>
    /// <param name="origin">轴点；</param>
    /// <returns>变换；</returns>
    public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ origin)
    {
        // Rotates about the line through origin along axis, e.g. angle π/2 about Z at (1,0,0)
        // moves (2,0,0) to (1,1,0).
        Transform tf = Transform.CreateRotationAtPoint(axis, angle, origin);
        return tf;
    }

    /// <summary>
    /// 为房间建立标记；
    /// </summary>
    public static RoomTag NewRoomTag(Autodesk.Revit.Creation.Document doc, Room r, UV position, View view)
    {
        ElementId ri = r.Id;
        // The room's id is wrapped in a LinkElementId with no link instance, so the tag refers to
        // a room in this document.
        LinkElementId id = new LinkElementId(ri);

        RoomTag rt = doc.NewRoomTag(id, position, view);

        return rt;
    }

    #region 草图平面；
    public static Plane GetPlane(SketchPlane skp)
    {
        Plane p = skp.Plane;

        return p;
    }

    public static SketchPlane CreateSketchPlane(Document doc, Plane p)
    {
        SketchPlane skp;
        // Adds a new sketch plane element lying on p to the document.
        skp = SketchPlane.Create(doc, p);

        return skp;
    }

    #endregion

    public static ElementSet GetSelectionSet(Autodesk.Revit.UI.Selection.Selection sel, Document doc)
    {
        ElementSet elemSet = new ElementSet();
        // Looks up the element for every selected id and inserts it into a new ElementSet, leaving
        // the selection as it was.
        IEnumerator<ElementId> itor = sel.GetElementIds().GetEnumerator();
        while (itor.MoveNext())
        {
            ElementId id = itor.Current;
            Element elem = doc.GetElement(id);
            elemSet.Insert(elem);
        }

        return elemSet;
    }

    public static void ClearSelection(Autodesk.Revit.UI.Selection.Selection sel)
    {
        // Passing an empty id list to SetElementIds clears the selection.
        ICollection<ElementId> selection = new List<ElementId>();
        sel.SetElementIds(selection);
    }

    /// <summary>
    /// 将一个图元添加到用户选择集中去；
    /// </summary>
    /// <param name="sel">选择集；</param>
    /// <param name="elem">需要添加到选择集中的图元；</param>
    public static void AddToSelection(Autodesk.Revit.UI.Selection.Selection sel, Element elem)
    {
        // Reads the current ids, appends elem's id and writes the full list back, so the earlier
        // selection is kept.
        ICollection<ElementId> selection = sel.GetElementIds();
        selection.Add(elem.Id);
        sel.SetElementIds(selection);
    }

    /// <summary>
    /// 将一组图元设为用户选择集；
    /// </summary>
    /// <param name="doc">文档；</param>
    /// <param name="sel">选择集；</param>
    /// <param name="elemIdSet">需要添加到选择集中的图元Id；</param>
    public static void AddSetToSelection(Document doc, Autodesk.Revit.UI.Selection.Selection sel, IList<ElementId> elemIdSet)
    {
        // Replaces the current selection with the given ids; each id is looked up with
        // doc.GetElement and that element's Id is taken.
        ICollection<ElementId> selection = new List<ElementId>();
        foreach (ElementId id in elemIdSet)
        {
            Element elem = doc.GetElement(id);
            selection.Add(elem.Id);
        }
        sel.SetElementIds(selection);
    }

    #region family symbols
    public static Parameter GetParameterByName(Element elem, String paramName)
    {
        // Returns the first parameter whose definition name matches exactly and case-sensitively,
        // or null when none does.
        foreach (Parameter param in elem.Parameters)
        {
            if (param.Definition.Name == paramName)
                return param;
        }
        return null;
    }
    public static List<FamilySymbol> GetFamilySymbols(Family family)
    {
        List<FamilySymbol> symbols = new List<FamilySymbol>();
        Document doc = family.Document;
        foreach (ElementId id in family.GetFamilySymbolIds())
        {
            // Ids that do not resolve to a FamilySymbol give null from the cast and are skipped.
            FamilySymbol symbol = doc.GetElement(id) as FamilySymbol;
            if (symbol != null)
            {
                symbols.Add(symbol);
            }
        }

        return symbols;
    }
    #endregion
    #region Level
    /// <summary>
    /// 得到一个元素绑定的标高；
    /// </summary>
    /// <param name="elem">元素；</param>
    /// <returns></returns>
    public static Level GetLevel(Element elem)
    {
        // A Level is returned as itself; any other element goes through its LevelId, giving null
        // when that id names no Level.
        bool isLevel = (elem is Level);
        if (isLevel)
            return elem as Level;
        else
        {
            ElementId id = elem.LevelId;
            Document doc = elem.Document;
            return doc.GetElement(id) as Level;
        }
    }
    #endregion

    #region 得到平面的法向
    public static XYZ Normal(PlanarFace pf)
    {
        return pf.FaceNormal;
    }
    #endregion

    #region Grid creation;
    //create grid using line;
    public static Grid NewGridL(Document doc, Line l)
    {
        // Grid.Create with a line gives a straight grid in doc; NewGridA below does the same for
        // an arc.
        Grid gridP = Grid.Create(doc, l);
        return gridP;
    }

    //create grid using arc;
    public static Grid NewGridA(Document doc, Arc a)
    {
        Grid gridP = Grid.Create(doc, a);
        return gridP;
    }

    //Get Grid type
    public static GridType GetGridType(Grid g)
    {
        // Looks up the grid's type id in its own document; the cast gives null if that element is
        // not a GridType.
        GridType gridType = g.Document.GetElement(g.GetTypeId()) as GridType;
        return gridType;
    }

    /// <summary>
    /// 设置Grid的类型
    /// </summary>
    /// <param name="g">指定的Grid</param>
    /// <param name="gt">目标类型</param>
    public static void SetGridType(Grid g, GridType gt)
    {
        g.ChangeTypeId(gt.Id);
    }

    public static Level CreateLevel(Document doc, double elevation)
    {
        Level level;
        // Elevation is in Revit internal length units (feet).
        level = Level.Create(doc, elevation);
        return level;
    }
    public static void Maximize3DExtents(Grid g)
    {
        g.Maximize3DExtents();
    }
    #endregion

    #region Reference planes;
    public static Plane GetPlane(ReferencePlane rp)
    {
        return rp.GetPlane();
    }
    public static Reference GetReference(ReferencePlane rp)
    {
        Reference r = rp.GetReference();
        return r;
    }

    public static Reference GetLevelPlaneReference(Level l)
    {
        Reference r;
        r = l.GetPlaneReference();

        return r;
    }
    #endregion
    #region 
    public static Curve GetBoundaryCurve(BoundarySegment bs)
    {
        return bs.Curve;
    }

    public static Element GetBoundaryElement(Document doc, BoundarySegment bs)
    {
        // Resolves the element that forms this boundary segment in the given document.
        ElementId id = bs.ElementId;
        Element e = doc.GetElement(id);
        return e;
    }
    #endregion
    #region csPlane
    public static Plane CreatePlane(RevitApplication appCreate, XYZ normal, XYZ origin)
    {
        // The creation call takes the normal first and the origin second.
        return appCreate.NewPlane(normal, origin);
    }
    #endregion
    public static IList<ElementId> GetFamilySymbolIds(Family f)
    {
        // Copies the symbol id set into a list in the set's enumeration order.
        ISet<ElementId> fs = f.GetFamilySymbolIds();
        IList<ElementId> idList = new List<ElementId>();
        foreach (ElementId id in fs)
        {
            idList.Add(id);
        }

        return idList;
    }
    #region 获得组成平面边缘的曲线线环
    /// <summary>
    /// 组成平面边缘的曲线线环的集合；
    /// </summary>
    /// <param name="f">面；</param>
    /// <returns>第一个曲线线环；</returns>
    public static CurveLoop GetEdgesAsCurveLoops(Face f)
    {
        // The face must be a PlanarFace, and only the first loop, at index 0, is returned.
        PlanarFace pf = f as PlanarFace;
        CurveLoop cl;

        cl = pf.GetEdgesAsCurveLoops()[0];

        return cl;
    }

    /// <summary>
    /// 得到CurveLoop列表；
    /// </summary>
    /// <param name="f">面；</param>
    /// <returns>组成平面边缘的曲线线环的集合；</returns>
    public static IList<CurveLoop> GetEdgesAsCurveLoopList(Face f)
    {
        PlanarFace pf = f as PlanarFace;
        // Returns all edge loops of the planar face, the same list whose first item
        // GetEdgesAsCurveLoops returns.
        IList<CurveLoop> clList = pf.GetEdgesAsCurveLoops();

        return clList;
    }
    #endregion
    #region Tag
    //Create a tag on the element;
    public static IndependentTag CreateTag(Document doc, View dbview, Element elemToTag, bool addLeader, TagMode tagMode, TagOrientation tagOrientation, XYZ pnt)
    {
        // Creates the tag through the document's creation object; pnt places the tag head and
        // addLeader decides whether a leader is drawn.
        IndependentTag it = doc.Create.NewTag(dbview, elemToTag, addLeader, tagMode, tagOrientation, pnt);
        return it;
    }
    #endregion
}
