/*
 * Complex-region floor tiling that keeps only tile region curves on the active view's sketch plane
 * and resolves picked references to CurveElement objects.
 */
using System;


using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

using Autodesk.Revit.UI;


using EvroVik;

using Exception = System.Exception;

namespace FineDecoration.PutTilesOnFloor
{
    /// <summary>
    /// 复杂区域的地砖排砖类
    /// </summary>
    internal class PutTilesOnFloorCompelex : PutFloorTiles
    {
        private ComplexFaceProfileCatulator profileCatulator;

        /// <summary>
        /// Both tests must pass: the line style name must be "GLS地砖区域线", and the sketch plane name
        /// must equal the active view's, or null if the view has none.
        /// </summary>
        private bool IsTileRegionLine(Element e) =>
            e is CurveElement
            && (e as CurveElement).LineStyle.Name == "GLS地砖区域线"
            && (e as CurveElement).SketchPlane.Name == doc.ActiveView.SketchPlane?.Name;

        private CurveElement GetCurveElement(Reference r) => doc.GetElement<CurveElement>(r);
    }
}
