using System.Collections.Generic;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB;

namespace FineDecoration.PutTilesOnWall
{
    internal partial class WallKeelExcel
    {
        /// <summary>
        /// The wall keels: family instances whose family name holds 墙 and 龙骨.
        /// </summary>
        protected override List<Element> GetKeelAndComponents(FilteredElementCollector elementCollector)
        {
            return GetByFamilyName(elementCollector, "墙", "龙骨");
        }

        internal override CellString GetRoomField(List<Room> roomList, Element ele) => GetRoomOf(roomList, ele);

        internal override FieldLevel GetLevelField(FilteredElementCollector levelCollector, Element ele) => GetLevelOf(levelCollector, ele);

        protected override string GetListName() => "墙面龙骨清单";

        protected override string GetAlertMessage() => "模型中没有墙面龙骨！";
    }
}
