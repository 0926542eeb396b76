/*
 * Runs a subclass-configured export command against the active Revit document. Execute stores the
 * document, collects Levels, and asks the subclass for a collector and for the elements to report.
 * With no elements it shows the subclass alert and returns Failed. Otherwise it gathers rooms from
 * loaded linked models, turns each element into a StandardDataObj, merges entries whose outlines
 * match, and hands the list to the subclass form. The command result follows that form's
 * DialogResult.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml.Linq;

namespace FineDecoration
{
    abstract class ExploreExcel
    {
        protected Document doc;
        Application app;

        protected abstract UIExcelForm GetExcelForm(List<StandardDataObj> targetList);
        protected abstract List<Element> GetElementList(FilteredElementCollector elementCollector);
        protected abstract FilteredElementCollector GetCollector();
        protected abstract string GetAlertMessage();
        protected abstract StandardDataObj GetStandardData(FilteredElementCollector levelCollector, List<Room> roomList, Element element);

        public Result Execute(ExternalCommandData commandData)
        {
            var uiapp = commandData.Application;
            this.app = uiapp.Application;
            var uidoc = uiapp.ActiveUIDocument;
            // doc is set before any abstract hook runs, so subclasses can read it in GetCollector
            // and GetStandardData.
            this.doc = uidoc.Document;

            var levelCollector = new FilteredElementCollector(this.doc).OfClass(typeof(Level));
            var collector = GetCollector();
            var tileList = GetElementList(collector);
            if (tileList == null || tileList.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(GetAlertMessage());
                return Result.Failed;
            }
            var linkDocRooms = GetLinkedRoomList(doc);
            var standardDataList = GetStandardDataList(tileList, levelCollector, linkDocRooms);
            var excelForm = this.GetExcelForm(standardDataList);
            // Checked after GetExcelForm returns; any DialogResult other than OK yields Cancelled.
            if (excelForm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                return Result.Succeeded;
            }
            else
            {
                return Result.Cancelled;
            }
        }

        /// <summary>
        /// Works on a copy, so the caller's list is left as it was; rooms with zero area are
        /// dropped.
        /// </summary>
        private List<Room> GetRoomList(List<Room> roomList)
        {
            List<Room> list_Result = new List<Room>(roomList);
            list_Result.RemoveAll(r => r.Area == 0);
            return list_Result;
        }

        /// <summary>
        /// Rooms come only from linked models whose link document is non-null; the host document's
        /// own rooms are not collected. Each link's SpatialElement instances are filtered down to
        /// Room.
        /// </summary>
        private List<Room> GetLinkedRoomList(Document doc)
        {
            FilteredElementCollector elementCollector = new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance));
            List<Room> roomList = new List<Room>();
            List<RevitLinkInstance> RevitLinkInstanceList = elementCollector.ToElements().Cast<RevitLinkInstance>().ToList();
            if (RevitLinkInstanceList != null && RevitLinkInstanceList.Count > 0)
            {
                foreach (var item in RevitLinkInstanceList)
                {
                    if (item.GetLinkDocument() == null)
                    {
                        continue;
                    }
                    Document linkDocument = item.GetLinkDocument();
                    FilteredElementCollector filteredElementCollector = new FilteredElementCollector(linkDocument);
                    filteredElementCollector.OfClass(typeof(SpatialElement));
                    List<Element> list = filteredElementCollector.ToElements().Where(e => e is Room).ToList();
                    foreach (Element item2 in list)
                    {
                        if (item2 is Room room)
                        {
                            roomList.Add(room);
                        }
                    }
                }
            }
            return GetRoomList(roomList);
        }

        /// <summary>
        /// Keeps an instance only when its RevitLinkType resolves and RevitLinkType.IsLoaded
        /// reports it loaded in the instance's document.
        /// </summary>
        private static List<RevitLinkInstance> GetAvailableLinkinList(IEnumerable<RevitLinkInstance> linkins)
        {
            List<RevitLinkInstance> list = new List<RevitLinkInstance>();
            foreach (RevitLinkInstance linkin in linkins)
            {
                RevitLinkType revitLinkType = linkin.Document.GetElement(linkin.GetTypeId()) as RevitLinkType;
                if (revitLinkType != null && RevitLinkType.IsLoaded(linkin.Document, revitLinkType.Id))
                {
                    list.Add(linkin);
                }
            }
            return list;
        }

        /// <summary>
        /// First pass: each element becomes a StandardDataObj, and nulls are skipped. An entry
        /// whose CurveLoop IsSame as a kept entry raises that entry's Count instead of being added.
        /// Second pass: each kept entry gets one more to count itself, plus one for each other kept
        /// entry that matches it. Example: if three elements share an outline, pass one keeps the
        /// first and adds 2 to its Count, and pass two adds 1, so Count grows by 3 over the value
        /// GetStandardData gave it.
        /// </summary>
        protected List<StandardDataObj> GetStandardDataList(List<Element> tileList, FilteredElementCollector levelCollector, List<Room> roomList)
        {
            List<StandardDataObj> list_Result = new List<StandardDataObj>();
            foreach (var item in tileList)
            {
                var standardData = GetStandardData(levelCollector, roomList, item);
                if (standardData == null) continue;
                // An element whose outline IsSame as a kept entry is counted on it; the rate from
                // IsSame is discarded.
                var tuple = list_Result.Find(i => i.CurveLoop.IsSame(standardData.CurveLoop, out double rate));
                if (tuple == null)
                {
                    list_Result.Add(standardData);
                }
                else tuple.Count += 1;
            }
            foreach (var l in list_Result)
            {
                var listR = list_Result.FindAll(l1 => l1 != l && l.CurveLoop.IsSame(l1.CurveLoop, out double rate));
                l.Count += 1;
                foreach (var l1 in listR)
                {
                    l.Count += 1;
                    list_Result.Remove(l1);
                }
            }
            return list_Result;
        }
    }
}
