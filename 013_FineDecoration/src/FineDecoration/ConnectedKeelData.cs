using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// A keel run with the points where it is hung or joined (hangers, inserts, connections).
    /// </summary>
    abstract class ConnectedKeelData : DecGeoData
    {
        public KeelData KeelData { get; set; }

        public List<ConnectedKeelPointData> ConnectedKeelPointDatas { get; } = new List<ConnectedKeelPointData>();

        /// <summary>
        /// Added to each point's elevation when the keel is placed.
        /// </summary>
        public double Offset { get; set; }

        /// <summary>
        /// The element that hosts the hangers and inserts; null for none.
        /// </summary>
        public Element RefHost { get; set; }
    }
}
