using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// 瓷砖插入参数: what every tile of one run shares. Lengths are in feet.
    /// </summary>
    partial class TileInsOptDatas
    {
        public string TypeName { get; set; }
        public string StandardName { get; set; }
        public ElementId MaterialId { get; set; } = ElementId.InvalidElementId;
        public double TileHeight { get; set; }
        public double ExtralHeight { get; set; }
        public double ExtralWidth { get; set; }
        public double FamilyExtusionHeight { get; set; }
        public bool IsPass { get; set; }
        public bool IsOffset { get; set; }
        public bool IsMultiLayer { get; set; }
        public bool IsDir { get; set; }
        public XYZ TileDir { get; set; }
        /// <summary>The tiles are laid obliquely.</summary>
        public bool IsOblique { get; set; }

        /// <summary>An oblique layout rebuilds floor tiles from their outlines.</summary>
        public bool UseOblique(TileData tile) => IsOblique;

        /// <summary>The thickness of floor tiles, in millimetres.</summary>
        public double GetFloorThick() => TileHeight * 304.8;

        /// <summary>The rows a family layout inserts, one per report row.</summary>
        public List<StandardDataObj> DataList { get; set; } = new List<StandardDataObj>();
    }
}
