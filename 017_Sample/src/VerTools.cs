/*
 * Static helpers over the Revit API for units, element lookup, geometry, views, walls, visibility,
 * deletion, curves and transforms, selection, family data, grids, levels, planes and tags. Most
 * pass their arguments straight to one Revit call and return its result unchanged. CreateView3D,
 * CreateViewPlan, GetGeometryElement and the selection and id-list helpers add steps of their own.
 * The class keeps no state, but helpers that create, delete, hide or retype elements change the
 * document and need the caller's open transaction. IsThreeDimensionalType, AsThreeDimensionalType
 * and AsPlanType feed the LINQ queries that pick a view family type.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Attributes;
using BriveTro;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.ExtensibleStorage;
using System.Collections;
using System.IO;

/// <summary>
/// 基础的工具
/// </summary>
public class VerTools
{

	#region 单位				
	public static FormatOptions GetFormatOption(Document doc, UnitType unitType)
	{
		// This returns how the project formats and displays values of the given unit type, which
		// is separate from Revit's internal units.
		return doc.GetUnits().GetFormatOptions(unitType);
	}

	public static DisplayUnitType GetDisplayUnitType(FormatOptions options)
	{
		return options.DisplayUnits;
	}

	public static FormatOptions GetLengthUnitOptions(Document doc)
	{
		return GetFormatOption(doc, UnitType.UT_Length);
	}

	#endregion
	//----------------------------元素构件相关--------------			 
    public static Element GetElement(Document doc, ElementId id)
    {
        return doc.GetElement(id);
    }


    public static Element GetElement(Document doc, string id)
    {
        // The string must hold a decimal integer, because int.Parse throws on anything else. An id
        // that is absent from the document gives null from GetElement.
        return doc.GetElement(new ElementId(int.Parse(id)));
    }


    public static GeometryElement GetGeometryElement(GeometryElement geoElement)
	{
		GeometryElement geoEle = geoElement;
		// Only the first object whose type is exactly GeometryInstance counts, and its
		// SymbolGeometry is in the family's own coordinates without the instance's placement
		// transform. When no such object is found, the input geometry is returned as it is.
		foreach (Autodesk.Revit.DB.GeometryObject obj in geoElement)
		{
			if (obj.GetType() == typeof(Autodesk.Revit.DB.GeometryInstance))
			{
				GeometryInstance geometryInstance = (GeometryInstance)obj;
				return geometryInstance.SymbolGeometry;
			}
		}
		return geoEle;
	}
    //--------------------------View相关------
    public static View3D CreateView3D(Document doc, XYZ dir)
    {
        // This takes the first 3D view family type in the document, and First() throws if there is
        // none.
        ViewFamilyType viewFamilyType = new FilteredElementCollector(doc).OfClass(typeof(ViewFamilyType)).Where<Element>(IsThreeDimensionalType).Select<Element, ViewFamilyType>(AsThreeDimensionalType).First();
        View3D view = View3D.CreateIsometric(doc, viewFamilyType.Id);
        // Forward is the given direction, and side and up are built from it so that the three axes
        // are perpendicular.
        XYZ forward = dir.Normalize();
        XYZ side = forward.CrossProduct(XYZ.BasisZ);
        // When dir is vertical, forward cross Z is zero, so Y is used instead. For example, dir
        // (0,0,-1) gives side (1,0,0) and up (0,1,0), while a horizontal dir (1,0,0) gives side
        // (0,-1,0) and up (0,0,1).
        if (side.IsZeroLength())
        {
            side = forward.CrossProduct(XYZ.BasisY);
        }
        XYZ up = side.CrossProduct(forward).Normalize();
        // The eye position of the new isometric view is kept, and only the up and forward
        // directions change.
        view.SetOrientation(new ViewOrientation3D(view.GetOrientation().EyePosition, up, forward));
        return view;
    }
    //------------------------------------
    public static ViewPlan CreateViewPlan(Document doc, string name, Level level, ViewPlanType planType)
    {
        // First() throws InvalidOperationException when the document has no view family type for
        // the requested plan type.
        ViewFamily family = planType == ViewPlanType.CeilingPlan ? ViewFamily.CeilingPlan : ViewFamily.FloorPlan;
        // OfClass has already limited the elements to ViewFamilyType, so the cast in the lambda
        // yields a value, and AsPlanType only retypes the sequence.
        ViewFamilyType viewFamilyType = new FilteredElementCollector(doc).OfClass(typeof(ViewFamilyType)).Where<Element>(e => (e as ViewFamilyType).ViewFamily == family).Select<Element, ViewFamilyType>(AsPlanType).First();
        ViewPlan view = ViewPlan.Create(doc, viewFamilyType.Id, level.Id);
        // A name already taken by another view makes this setter throw.
        view.Name = name;
        return view;
    }
    //----------------------------------------------------- 
    public static Wall CreateWall(Document doc, Curve curve, WallType wallType, Level bottomLevel, double height, double offset, bool flip, bool structural)
	{
		// height and offset are in Revit's internal length unit, feet, and offset is the wall's
		// base offset from bottomLevel.
		return Wall.Create(doc, curve, wallType.Id, bottomLevel.Id, height, offset, flip, structural);
	}
    //----------------------------------------------
    public static Wall CreateWall(Document doc, Curve curve, Level level, bool structural)
	{
		// This overload uses the document's default wall type.
		return Wall.Create(doc, curve, level.Id, structural);
	}
    //------------------------------------------------------------
    public static void HideElement(View view, ElementSet set)
    {
        // The ElementSet is turned into an id list because HideElements, UnhideElements and Delete
        // work on ids.
        ICollection<ElementId> ids = new List<ElementId>();
        foreach (Element e in set)
        {
            ids.Add(e.Id);
        }
        view.HideElements(ids);
    }
    //------------------------------------------------------
    public static void UnhideElement(View view, ElementSet set)
    {
        ICollection<ElementId> ids = new List<ElementId>();
        foreach (Element e in set)
        {
            ids.Add(e.Id);
        }
        view.UnhideElements(ids);
    }
    //------------------------------------------------------
    /// <summary>
    /// 删除对象
    /// </summary>
    public static void DeleteElements(Document doc, ElementSet set)
    {
        ICollection<ElementId> ids = new List<ElementId>();
        foreach (Element e in set)
        {
            ids.Add(e.Id);
        }

        // Delete can also remove dependent elements, and the ids it returns are discarded here.
        doc.Delete(ids);
    }
    //-----------------------------------------------------------
    public static XYZ GetSketchPlaneNormal(SketchPlane skp)
    {
        return GetPlane(skp).Normal;
    }
    //----------------------------------------------------
    /// <summary>
    /// 删除对象
    /// </summary>
    public static ICollection<ElementId> DeleteOneElement(Document doc, Element elem)
    {
        // The returned ids include elem and anything Revit removed along with it.
        return doc.Delete(elem.Id);
    }
    //--------------------------------------------------
   #region 旧函数			 

   

    public static Level GetWallLevel(Wall w)
	{
		return w.Document.GetElement(w.LevelId) as Level;
	}
	#endregion
    //-----------------------------------------------------
    public static XYZ GetCurveEndPoint(Curve c, int index)
    {
        // index 0 is the start and 1 the end, and any other value throws.
        return c.GetEndPoint(index);
    }
    //-------------------------------------------------------
    public static Line CreateLineBound(Autodesk.Revit.Creation.Application app, XYZ ptStart, XYZ ptEnd)
    {
        return Line.CreateBound(ptStart, ptEnd);
    }
    //------------------------------------------------------------
    public static Arc CreateArc(Autodesk.Revit.Creation.Application app, Plane plane, double radius, double sAngle, double eAngle)
    {
        return Arc.Create(plane, radius, sAngle, eAngle);
    }
    //-------------------------------------------------------
    public static Arc CreateArc(Autodesk.Revit.Creation.Application app, XYZ end0, XYZ end1, XYZ pointOnArc)
    {
        return Arc.Create(end0, end1, pointOnArc);
    }
    //---------------------------------------------------
    public static Arc CreateArc(Autodesk.Revit.Creation.Application app, XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis)
    {
        return Arc.Create(center, radius, startAngle, endAngle, xAxis, yAxis);
    }
    //---------------------------------------------------
    public static Transform CreateTranslation(XYZ vector)
    {
        return Transform.CreateTranslation(vector);
    }
    //-------------------------------------------------------
    public static Curve CreateTransformed(Curve c, Transform transform)
    {
        return c.CreateTransformed(transform);
    }
    //--------------------------------------------------------
    public static Line CreateUnbound(Autodesk.Revit.Creation.Application app, XYZ origin, XYZ direction)
    {
        return Line.CreateUnbound(origin, direction);
    }
    //---------------------------------------------
    public static Reference GetEndPointReference(Curve c, int index)
    {
        return c.GetEndPointReference(index);
    }
    //----------------------
    public static Reference GetEndPointReference(Edge c, int index)
    {
        return c.GetEndPointReference(index);
    }
    //------------------------
    public static Transform CreateRotation(XYZ axis, double angle)
    {

        // angle is in radians about an axis through the origin, while CreateRotationAtPoint
        // rotates about a given point instead.
        return Transform.CreateRotation(axis, angle);

    }
    //------------------------------------------
    public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ origin)
    {
        return Transform.CreateRotationAtPoint(axis, angle, origin);
    }
    //-------------------------------
    public static RoomTag NewRoomTag(Autodesk.Revit.Creation.Document doc, Room r, UV position, View view)
    {
        // The room id is wrapped as a host-document LinkElementId, so r is tagged as an element of
        // the document being edited.
        return doc.NewRoomTag(new LinkElementId(r.Id), position, view.Id);
    }
    //-------------------
    public static Plane GetPlane(SketchPlane skp)
    {
        return skp.GetPlane();
    }
    //-------------------------------
    public static SketchPlane CreateSketchPlane(Document doc, Plane p)
    {
        return SketchPlane.Create(doc, p);
    }
    //--------------------------------
    public static ElementSet GetSelectionSet(Autodesk.Revit.UI.Selection.Selection sel, Document doc)
	{
		ElementSet eSet = new ElementSet();
		foreach (ElementId elemId in sel.GetElementIds())
		{
			Element e = doc.GetElement(elemId);
			eSet.Insert(e);
		}
		return eSet;
	}
    //-------------------------------------------
    public static void ClearSelection(Autodesk.Revit.UI.Selection.Selection sel)
    {
        sel.SetElementIds(new List<ElementId>());
    }
    //----------------------------------------------------
    public static void AddToSelection(Autodesk.Revit.UI.Selection.Selection sel, Element elem)
    {
        // SetElementIds replaces the whole selection. The current ids are read, extended and
        // written back so that elem is added instead of becoming the only selected element.
        ICollection<ElementId> ids = sel.GetElementIds();
        ids.Add(elem.Id);
        sel.SetElementIds(ids);
    }
    //--------------------------------------------
    public static void AddSetToSelection(Document doc, Autodesk.Revit.UI.Selection.Selection sel, IList<ElementId> elemIdSet)
	{
		// This follows the same read, extend and write pattern as AddToSelection, applied to a
		// list of ids.
		ICollection<ElementId> ids = sel.GetElementIds();
		foreach (ElementId id in elemIdSet)
		{
			Autodesk.Revit.DB.Element e = doc.GetElement(id);
			ids.Add(e.Id);
		}
		sel.SetElementIds(ids);
	}
	//--------------------------------------------
	#region 取族参数，族类型，以及操作辅助


	public static Parameter GetParameterByName(Element elem, string paramName)
	{
		// LookupParameter matches by parameter name and returns null when nothing matches.
		return elem.LookupParameter(paramName);
	}

	public static List<FamilySymbol> GetFamilySymbols(Autodesk.Revit.DB.Family family)
	{
		List<FamilySymbol> fss = new List<FamilySymbol>();
		foreach (ElementId id in family.GetFamilySymbolIds())
		{
			// Each symbol id is resolved in the family's own document.
			fss.Add(family.Document.GetElement(id) as FamilySymbol);
		}
		return fss;
	}

	public static Level GetLevel(Element elem)
	{
		return elem.Document.GetElement(elem.LevelId) as Level;
	}



	#endregion

    //--------------------------------------------------
	#region 平面
	public static XYZ Normal(PlanarFace pf)
	{
		return pf.FaceNormal;
	}
	#endregion

	//--------------来自revit ids---------------------------
	#region Grid
	public static Grid NewGridL(Document doc, Line l)
	{
		return Grid.Create(doc, l);
	}
    //--------------------------
    public static Grid NewGridA(Document doc, Arc a)
    {
        return Grid.Create(doc, a);
    }
    //------------
    public static GridType GetGridType(Grid g)
    {
        return g.Document.GetElement(g.GetTypeId()) as GridType;
    }
    //----
    public static void SetGridType(Grid g, GridType gt)
    {
        g.ChangeTypeId(gt.Id);
    }
    //------------------
    public static Level CreateLevel(Document doc, double elevation)
    {
        return Level.Create(doc, elevation);
    }
    //----
    public static void Maximize3DExtents(Grid g)
    {
        g.Maximize3DExtents();
    }
    #endregion
    //----------------------------------------
    #region 平面保存来的，revit ids
    public static Plane GetPlane(ReferencePlane rp)
    {
        // The plane passes through the reference plane's bubble end and uses its normal.
        return Autodesk.Revit.DB.Plane.CreateByNormalAndOrigin(rp.Normal, rp.BubbleEnd);
    }
    //----------
    public static Reference GetReference(ReferencePlane rp)
    {
        return new Reference(rp);
    }
    //
    public static Reference GetLevelPlaneReference(Level l)
    {
        return l.GetPlaneReference();
    }
    //-----
    public static Curve GetBoundaryCurve(BoundarySegment bs)
    {
        return bs.GetCurve();
    }
    //-----
    public static Element GetBoundaryElement(Document doc, BoundarySegment bs)
    {
        return doc.GetElement(bs.ElementId);
    }
    //---
    public static Plane CreatePlane(Autodesk.Revit.Creation.Application appCreate, XYZ normal, XYZ origin)
    {
        // The plane is built by the creation Application's NewPlane from a normal and an origin.
        return appCreate.NewPlane(normal, origin);
    }
    //--------
    public static CurveLoop GetEdgesAsCurveLoops(Face f)
    {
        // Only the first loop is kept, and null is returned when the face has none.
        // GetEdgesAsCurveLoopList keeps every loop.
        return f.GetEdgesAsCurveLoops().FirstOrDefault();
    }
    //---------
    public static IList<CurveLoop> GetEdgesAsCurveLoopList(Face f)
    {
        IList<CurveLoop> list = new List<CurveLoop>();
        foreach (CurveLoop loop in f.GetEdgesAsCurveLoops())
        {
            list.Add(loop);
        }
        return list;
    }
    //------------
    public static IList<ElementId> GetFamilySymbolIds(Autodesk.Revit.DB.Family f)
    {
        return f.GetFamilySymbolIds().ToList();
    }
    //---------
    public static IndependentTag CreateTag(Document doc, View dbview, Element elemToTag, bool addLeader, TagMode tagMode, TagOrientation tagOrientation, XYZ pnt)
    {
        // pnt is the tag's position in dbview, and tagMode and tagOrientation pass through
        // unchanged.
        return doc.Create.NewTag(dbview, elemToTag, addLeader, tagMode, tagOrientation, pnt);
    }
    //---------------
    public static XYZ GetPlanarNormal(PlanarFace face)
    {
        return face.FaceNormal;
    }
    #endregion

    private static bool IsThreeDimensionalType(Element elem)
    {
        // This is called in CreateView3D only after OfClass(typeof(ViewFamilyType)), so the cast
        // gives a value there.
        return (elem as ViewFamilyType).ViewFamily == ViewFamily.ThreeDimensional;
    }

    private static ViewFamilyType AsThreeDimensionalType(Element elem)
    {
        return elem as ViewFamilyType;
    }

    //---------
    private static bool IsFloorPlanType(Element elem)
    {
        // An element that is not a ViewFamilyType makes the cast null, and the property access
        // then throws.
        return (elem as ViewFamilyType).ViewFamily == ViewFamily.FloorPlan;
    }

    private static ViewFamilyType AsPlanType(Element elem)
    {
        return elem as ViewFamilyType;
    }

    //---------
    private static bool IsAreaPlanType(Element elem)
    {
        return (elem as ViewFamilyType).ViewFamily == ViewFamily.AreaPlan;
    }

    private static ViewFamilyType AsAreaPlanType(Element elem)
    {
        return elem as ViewFamilyType;
    }

    //-----------
}
