/*
 * Holds the working state for hanger parameter values built from a set of MEP curves. The
 * document, curves, pick point and picked reference come in through the constructor; the other
 * fields hold grouping, elevation, steel-section and lookup results. Nested enums sort a curve's
 * direction and the kind of element a distance is measured to.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using CommonHelper;

namespace Z_Revit_支架
{
    internal partial class MgrHSParaValue : IDisposable
    {
        private Document m_doc;
        public IList<MEPCurve> m_mepCurves;
        private IList<IList<MEPCurve>> mepgroup;
        private List<double> Zbottoms;
        private List<double> zLayerLocation;
        private XYZ m_pickPoint;
        private Reference m_selectRef;
        public MEPCurve PickMep;
        private HangerHelper.C_steel c;

        private HangerHelper.L_steel l;

        private ElementId currentFindEleId;

        public FamilyInstance zdjIns;

        public DBData userDBData;
        public Dictionary<ElementId, double> zdjAndPointDic;

        private FindRefBySolid.FindElementResult? _findResult;

        public MgrHSParaValue(Document doc, IList<MEPCurve> mepCurves, XYZ point, Reference selectRef)
        {
            // Keeps the caller's list and reference as given, with no checks for null.
            m_doc = doc; m_mepCurves = mepCurves; m_pickPoint = point; m_selectRef = selectRef;
        }


        public enum MEPDirection
        {
            Horizontal, // 水平
            Vertical, // 垂直
            Incline, // 倾斜
        }


        public enum DistanceType
        {
            Default,
            Level,
            Floor,
            Beam,
            Wall
        }

        public DistanceType MepDistanceType { get; set; }


        public bool isFindUpLevel { get; set; }


        public bool isFindDownLevel { get; set; }


        private bool bz(MEPCurve a)
        {
            // True when the curve is the element the user picked, found by comparing the
            // IntegerValue of both ElementIds; m_selectRef must not be null.
            return a.Id.IntegerValue.Equals(m_selectRef.ElementId.IntegerValue);
        }


        private const double tolerance = 0.13123359580052493;
    }
}
