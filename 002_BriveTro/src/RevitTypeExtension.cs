/*
 * Extension methods look up type and system elements in a Revit document with
 * FilteredElementCollector. The single-type lookups filter by class, match on name, and return the
 * first hit, or null when nothing matches. The piping-system helpers are layered: the typed lists
 * are built from the Element lists returned by the two collector methods at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;

namespace BriveTro
{
    public static class RevitTypeExtension
    {
        /// <summary>
        /// 根据风管类型名称，获取风管类型
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="ducttypename"></param>
        /// <returns></returns>
        public static DuctType GetDuctType(this Document doc, string ducttypename)
        {
            // Stays null unless a matching DuctType is found.
            DuctType dt = null;

            FilteredElementCollector fec = new FilteredElementCollector(doc);

            // The name match is exact and case-sensitive. If several duct types share the name,
            // only the first in collector order is used.
            IList<Element> dts = fec.OfClass(typeof(DuctType))
                .Where(m => m.Name == ducttypename).ToList();

            // FirstOrDefault gives null for an empty list, so callers must handle a null result.
            dt = dts.FirstOrDefault() as DuctType;

            return dt;
        }

        /// <summary>
        /// 根据风系统名称及类型，获取风系统类型
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="mepsystemtypename"></param>
        /// <param name="systemCatetory"></param>
        /// <returns></returns>
        public static MEPSystemType GetMepsystemType(this Document doc, string mepsystemtypename,string systemCatetory = "风管系统")
        {
            MEPSystemType mepsystype = null;

            FilteredElementCollector fec = new FilteredElementCollector(doc);

            // The category must equal systemCatetory exactly, but the type name only has to
            // contain mepsystemtypename. An empty mepsystemtypename therefore matches every system
            // type in that category.
            IEnumerable<Element> mepsys = fec.OfClass(typeof(MEPSystemType))
             .Where(m => m.Category.Name == systemCatetory
             && m.Name.Contains(mepsystemtypename));

            // ToList is where the collector query actually runs.
            IList<Element> mepsyslist = mepsys.ToList();

            // When several system types contain the text, the first in collector order wins; null
            // is returned if none match.
            mepsystype = mepsyslist.FirstOrDefault() as MEPSystemType;

            return mepsystype;
        }

        /// <summary>
        /// 根据类型名，获取管道类型
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="pipetypename"></param>
        /// <returns></returns>
        public static PipeType GetPipeType(this Document doc, string pipetypename)
        {   
            PipeType pt = null;

            FilteredElementCollector fec = new FilteredElementCollector(doc);

            // Exact name match on PipeType, the same scheme as GetDuctType.
            IList<Element> dts = fec.OfClass(typeof(PipeType))
                .Where(m => m.Name == pipetypename).ToList();

            // Null when no pipe type has this name.
            pt = dts.FirstOrDefault() as PipeType;

            return pt;
        }

        /// <summary>
        /// 根据类型名，获取管线类型
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="mepcurvetypename"></param>
        /// <returns></returns>
        public static MEPCurveType GetMepcurveType(this Document doc, string mepcurvetypename)
        {
            MEPCurveType dt = null;

            FilteredElementCollector fec = new FilteredElementCollector(doc);

            // MEPCurveType is the base of both PipeType and DuctType. A name shared by a duct type
            // and a pipe type can return either one, whichever the collector yields first.
            IList<Element> dts = fec.OfClass(typeof(MEPCurveType))
                .Where(m => m.Name == mepcurvetypename).ToList();

            // Null when no curve type has this name.
            dt = dts.FirstOrDefault() as MEPCurveType;

            return dt;
        }

        /// <summary>
        /// 获取文档中所有管道系统
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static IList<PipingSystem> GetAllPipingSystems(this Document doc)
        {
            IList<PipingSystem> pipingsystems = new List<PipingSystem>();

            // Reuses the collector method below instead of querying again.
            List<Element> pipingsystype = doc.GetAllPipingSystemsElement().ToList();

            foreach (Element e in pipingsystype)
            {
                // The source collector is filtered with OfClass(typeof(PipingSystem)), so each
                // element casts without yielding null.
                PipingSystem n = e as PipingSystem;
                pipingsystems.Add(n);
            }

            return pipingsystems;
        }



        /// <summary>
        /// 获取文档里所有管道系统类型
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static IList<PipingSystemType> GetAllPipingSystemTypes(this Document doc)
        {
            IList<PipingSystemType> pipingsystypes = new List<PipingSystemType>();

            // Reuses GetAllPipingSystemTypesElement for the raw elements.
            List<Element> pipingsystype = doc.GetAllPipingSystemTypesElement().ToList();

            foreach (Element e in pipingsystype)
            {
                // Each element comes from an OfClass(typeof(PipingSystemType)) collector, so the
                // cast matches.
                PipingSystemType n = e as PipingSystemType;
                pipingsystypes.Add(n);
            }

            return pipingsystypes;
        }

        /// <summary>
        /// 获取文档所有管道系统项目
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static IList<Element> GetAllPipingSystemsElement(this Document doc)
        {
            // This empty list is replaced by the ToElements result; it is only returned as-is if
            // that line is never reached.
            IList<Element> pipingsystems = new List<Element>();

            FilteredElementCollector fec = new FilteredElementCollector(doc);
            // OfClass narrows the collector in place, so its return value need not be kept.
            // ToElements then returns only piping systems.
            fec.OfClass(typeof(PipingSystem));

            pipingsystems = fec.ToElements();

            return pipingsystems;
        }

        /// <summary>
        /// 获取文档里所有管道系统类型项目
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static IList<Element> GetAllPipingSystemTypesElement(this Document doc)
        {
            // Replaced by the ToElements result below.
            IList<Element> pipingsystypes = new List<Element>();

            FilteredElementCollector fec = new FilteredElementCollector(doc);

            // Filters the same collector instance that ToElements reads next.
            fec.OfClass(typeof(PipingSystemType));

            pipingsystypes = fec.ToElements();

            return pipingsystypes;
        }

    }
}
