/*
 * Lists the model's ceiling elements. It hands the command data to a KeelAndComponentExplore
 * subclass, which picks the family instances whose family name contains 吊顶. Each row's room and
 * level are filled by the shared helpers. The list name titles the form and names the saved file,
 * and the alert text says the model has no ceiling elements.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace FineDecoration.PutCeils
{
    internal partial class CmdExportCeilsToExcel
    {
        /// <summary>
        /// Lists the ceiling tiles, keels and fittings (吊顶清单).
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return new CeilExcel().Execute(commandData);
        }

        /// <summary>
        /// The ceiling list: family instances whose family name holds 吊顶.
        /// </summary>
        private class CeilExcel : KeelAndComponentExplore
        {
            protected override List<Element> GetKeelAndComponents(FilteredElementCollector elementCollector)
            {
                return GetByFamilyName(elementCollector, "吊顶");
            }

            internal override CellString GetRoomField(List<Room> roomList, Element ele) => GetRoomOf(roomList, ele);

            internal override FieldLevel GetLevelField(FilteredElementCollector levelCollector, Element ele) => GetLevelOf(levelCollector, ele);

            protected override string GetListName() => "吊顶清单";

            protected override string GetAlertMessage() => "模型中没有吊顶构件！";
        }
    }
}
