/*
 * Draws tile region lines from a room boundary, and also holds a mouse-tracking helper for
 * interactive line drawing. Execute requires a 3D view and lets the user pick a room in the host
 * model or in a linked model through RoomSelectFilter. It then copies every boundary segment,
 * moved into host coordinates for a linked room, into model curves on a sketch plane built from
 * the active view's plane frame. Each curve gets the projection style of the "GLS地砖区域线"
 * subcategory under "分缝线系", the style the bed-course and tile-placing commands search for.
 * UpDataJig snaps the cursor against model data and nearby lines before passing it to the jig
 * drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using BRABETRA;
using EvroVik;
using System.Windows.Forms;
using Autodesk.Revit.DB.Events;

using GLSVM = EvroVik.VectorExtensionMethods;
using GLSLE = EvroVik.LineListExtension;
using GLSXE = EvroVik.XYZListExtension;
using GLSOE = EvroVik.OffsetExtensionMethod;
using GLSBT = EvroVik.BLLGeoTools;
using System.Runtime.CompilerServices;
using Autodesk.Revit.UI.Selection;


namespace FineDecoration.PutTilesOnFloor
{
    [TransactionAttribute(TransactionMode.Manual)]
    public partial class CmdMakeLineRegionByRoom : IExternalCommand
    {
        /// <summary>
        /// Assigned at the start of Execute; CreateSketchPlane and GetBrirodorSubCat read it, so
        /// they work only after that assignment.
        /// </summary>
        Document doc;
        Autodesk.Revit.ApplicationServices.Application app;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData commandData,
            ref string message, ElementSet elements)
        {
            #region
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;

            #region
            // The check is by view class, so any View3D passes.
            if (!(doc.ActiveView is View3D))
            {
                TaskDialog.Show("提示", "请在三维视图执行该命令 !");                                                         
                return Result.Failed;
            }
            #endregion


            Selection sel = uidoc.Selection;
            // A point-on-element pick is used so that rooms in linked models can be chosen. The
            // filter accepts rooms, and link instances when the picked linked element is a room.
            Reference r = sel.PickObject(ObjectType.PointOnElement,
                                        new RoomSelectFilter(doc),
                                         "选择内部插入需要创建地砖分格线区域的房间.");

            Room room;
            // The picked link instance's total transform moves curves from its model into host
            // coordinates; a room of this document needs none.
            Transform linkTransform = Transform.Identity;
            // An invalid LinkedElementId means the pick landed on an element of this document
            // rather than inside a link.
            if (r.LinkedElementId == ElementId.InvalidElementId)
            {
                room = doc.GetElement<Room>(r);
            }
            else
            {
                RevitLinkInstance ri = doc.GetElement(r) as RevitLinkInstance;
                Document linkedDoc = ri.GetLinkDocument();
                linkTransform = ri.GetTotalTransform();
                room = linkedDoc.GetElement<Room>(r.LinkedElementId);
            }

            using (Transaction ts = new Transaction(doc, "根据所选房间创建地砖分格线区域"))
            {
                ts.Start();
                CurveArray ca = new CurveArray();

                // All boundary loops, outer and inner, go into one CurveArray, so each loop is
                // drawn as its own closed set of lines.
                IList<IList<BoundarySegment>> bsaa = room.GetBoundarySegments(new SpatialElementBoundaryOptions());
                foreach (IList<BoundarySegment> bsa in bsaa)
                {
                    foreach (BoundarySegment bs in bsa)
                    {
                        ca.Append(bs.GetCurve().CreateTransformed(linkTransform));
                    }
                }

                // Revit refuses model curves that do not lie in this plane, so the boundary must
                // be flat in the active view's plane frame.
                SketchPlane sp = CreateSketchPlane();

                ModelCurveArray modelCurveArray = doc.Create.NewModelCurveArray(ca, sp);
                // GetBrirodorSubCat is looked up again for every curve; if it throws, the using
                // block disposes the uncommitted transaction and all curves are rolled back.
                for (int i = 0; i < modelCurveArray.Size; i++)
                {
                    (modelCurveArray[i] as ModelCurve).LineStyle
                        = GetBrirodorSubCat().GetGraphicsStyle(GraphicsStyleType.Projection);
                }
                ts.Commit();
            }
            return Result.Succeeded;
            #endregion
        }     
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SketchPlane CreateSketchPlane()
        {
            var skp = Creater.NewSketchPlaneByPlaneFrame(doc, doc.ActiveView.GetPlaneFrame());
            return skp;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Category GetBrirodorSubCat()
        {
           // Category and subcategory are found by display name, so Single() throws unless each
           // exists exactly once under these names.
           var re= doc.Settings.Categories.Cast<Category>().
           Where(ca => ca.Name == "分缝线系").Single().
           SubCategories.Cast<Category>().
           Where(ca=>ca.Name=="GLS地砖区域线").Single();

            return re;
        }    
        /// <summary>
        /// The cursor point is snapped first by the model data, then to the nearest point of
        /// GetLineList within the tolerance, and finally lifted by ZPlanes before the jig redraws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpDataJig(BrirodorRubber Jig, MouseEventArgs e)
        {
            model.DocData docdata = model.DocData.
                GetCurrentModel().test();
                        
            #region 临时区域处理
            model.LineMember lm = docdata.GetLine(docdata.SelectedLine.id);//对线类型定义
            #endregion

            #region 鼠标点击处理
            XYZ Point = Jig.GetPointFromWinFormsMouseEventArgs(e);//取得鼠标当前位置            
            docdata.SnapLines(ref Point);
            // 100 / 304.8 ≈ 0.328 ft, a 100 mm search radius in Revit's internal feet.
            Point = Utils.NearestPoint(Point, GetLineList(), 100 / 304.8);
            docdata.JigDrawing(Point.OffsetZ(docdata.ZPlanes));//对tempPonts进行鼠标跟随处理
            #endregion

        }

    }

    /// <summary>
    /// Limits the pick to rooms, either in this document or inside a linked model.
    /// </summary>
    class RoomSelectFilter : ISelectionFilter
    {
        Document doc;
        public RoomSelectFilter(Document doc) { this.doc = doc; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowElement(Element elem)
        {
            // Rooms are matched by the category's display name "房间", so a different category name
            // means no element can be picked. A pick in a linked model offers its link instance;
            // AllowReference checks the linked element.
            if (elem.Category != null && elem.Category.Name == "房间" || elem is RevitLinkInstance)
                return true;
            else
                return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AllowReference(Reference reference, XYZ position)
        {
            // Host references pass here because AllowElement already filtered them; linked ones
            // pass only when the element inside the link document is in the "房间" category.
            return reference.LinkedElementId == ElementId.InvalidElementId
                || (doc.GetElement(reference) as RevitLinkInstance).GetLinkDocument().GetElement(reference.LinkedElementId).Category?.Name == "房间";
        }
    }
}
