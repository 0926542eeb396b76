using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace CreateBricks
{
    /// <summary>
    /// No constructor sets the fields, so each property stays null until assigned.
    /// </summary>
    class ViewBrick
    {
        private GeoBrick m_GeoBrick;
        private List<ElementId> m_DetailCurveIds;
        private ElementId m_RegionId;

        /// <summary>
        /// a rectangular denoting a view brick, collection of curves denoting a mask and
        /// the region used to create the mask.
        /// </summary>
        internal GeoBrick GeoBrick { get { return m_GeoBrick; } set { m_GeoBrick = value; } }
        /// <summary>
        /// The setter stores the list reference as given, so later changes by the caller show here.
        /// </summary>
        public List<ElementId> DetailCurveIds { get { return m_DetailCurveIds; } set { m_DetailCurveIds = value; } }
        /// <summary>
        /// Keeps the id of the region used to make the mask.
        /// </summary>
        public ElementId RegionId { get { return m_RegionId; } set { m_RegionId = value; } }
    }
}
