/*
 * Supplies the floor-specific steps of the tile-placing template. These are the failure result
 * when no region lines exist, the query for region lines on the active sketch plane and their
 * conversion to lines, a transform kept level with world Z, and a jump to the placement view when
 * the current view is neither a floor plan nor 3D.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using System.Runtime.CompilerServices;

namespace FineDecoration.PutTilesOnFloor
{
    abstract class PutFloorTiles : FineDecoration.PutTilesOnFloor.PutTilesTemplate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Autodesk.Revit.UI.Result GetNoLinesResult()
        {
            var resultStr = " 缺少地砖围成的区域，请检查 \n";
            resultStr += "-请设置分缝工具箱 地砖区域线图层 为 3_地产地凹 \n";
            return Result.Failed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GetCurveElementCol()
        {
            var doc = uiDoc.Document;
            var activePlaneName = uiDoc.ActiveView.SketchPlane?.Name;
            // Region lines on other sketch planes are ignored; the query runs lazily each time
            // curveElementCol is enumerated.
            curveElementCol
                = from ce in new FilteredElementCollector(doc).OfClass(typeof(CurveElement)).Cast<CurveElement>()
                  where ce.LineStyle.Name == "GLS地砖区域线"
                  where ce.SketchPlane.Name == activePlaneName
                  select ce;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void GetLineList()
        {
            lineList = curveElementCol.SelectMany(ce => EvroVik.LineListExtension.TransformToLines(ce.GeometryCurve));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetTransform()
        {
            moveZ = transform.Origin.Z;

            // Only X and Y are mapped through the transform and Z is reset to world Z, e.g. a 30°
            // rotation about Z gives e1 = (0.866, 0.5, 0) and e2 = (-0.5, 0.866, 0).
            e1 = transform.OfVector(XYZ.BasisX).Normalize();
            e2 = transform.OfVector(XYZ.BasisY).Normalize();
            Transform transform1 = Transform.Identity;            
            transform1.BasisX = e1; 
            transform1.BasisY = e2; 
            transform1.BasisZ = XYZ.BasisZ;

            transform.BasisX = transform1.BasisX;
            transform.BasisY = transform1.BasisY;
            transform.BasisZ = transform1.BasisZ;  
       }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool JumpView()
        {
            if (uiDoc.ActiveView.ViewType == ViewType.FloorPlan || uiDoc.ActiveView.ViewType == ViewType.ThreeD)
            {
                return false;
            }
            var sb = new CmdGoToTilesPlaceView();
            // True is returned whatever that command reports.
            var re = sb.Execute(this.commandData, ref message, elements);
            return true;
        }
    }
}
