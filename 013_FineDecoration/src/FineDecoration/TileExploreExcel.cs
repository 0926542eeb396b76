/*
 * Abstract exporter whose subclasses choose the tile elements from an instance collector. They
 * also name the material, standard and area fields used in the export.
 */
using EvroVik;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using System.Collections.Generic;
namespace FineDecoration
{
    abstract partial class TileExploreExcel : ExploreExcel
    {
        protected abstract IEnumerable<Element> GetTiles(FilteredElementCollector instanceCollector);
        protected abstract string GetMaterialFieldName();
        protected abstract string GetStandardFieldName();
        protected abstract string GetAreaFieldName();
    }
}
