/*
 * Specializes the tile Excel export for floors. It keeps only elements named as floor tiles,
 * supplies the floor form and the warning text, and names the area, material and standard fields
 * after the executing assembly and its version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using GLSVM = EvroVik.VectorExtensionMethods;
using GLSLE = EvroVik.LineListExtension;
using GLSXE = EvroVik.XYZListExtension;
using GLSOE = EvroVik.OffsetExtensionMethod;
using GLSBT = EvroVik.BLLGeoTools;
using EvroVikNpoi;
using System.Reflection;
using System.Runtime.CompilerServices;


namespace FineDecoration.PutTilesOnFloor
{
    class FloorExploreExcel:TileExploreExcel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override IEnumerable<Element> GetTiles(FilteredElementCollector tileCollector)
        {
            // A name must contain "地砖" but not "地砖砖缝", so gap elements whose names include the
            // tile word are left out.
            return tileCollector.Where(ele => ele.Name.Contains("地砖")&&!ele.Name.Contains("地砖砖缝"));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override UIExcelForm GetExcelForm(List<StandardDataObj> targetList)
        {
            return new UIFloorExcelForm(targetList);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string GetAlertMessage()
        {
            return "请在地面上，运行本命令";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string GetAreaFieldName()
        {
            AssemblyName an = Assembly.GetExecutingAssembly().GetName();
            return an.Name + "_SbFloorArea_" + an.Version.Major + an.Version.Minor + an.Version.Build + an.Version.Revision;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string GetMaterialFieldName()
        {
            AssemblyName an = Assembly.GetExecutingAssembly().GetName();
            // Built the same way as the area field name, with "_SbFloorMaterial_" as the middle
            // part.
            return an.Name + "_SbFloorMaterial_" + an.Version.Major + an.Version.Minor + an.Version.Build + an.Version.Revision;
        }      
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string GetStandardFieldName()
        {
            AssemblyName an = Assembly.GetExecutingAssembly().GetName();
            // Same pattern again, with "_SbFloorStandard_" as the middle part.
            return an.Name + "_SbFloorStandard_" + an.Version.Major + an.Version.Minor + an.Version.Build + an.Version.Revision;
        } 
    }
}
