using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvroVik;

namespace FineDecoration.PutTilesOnFloor
{
    partial class FloorGapCreator
    {
        /// <summary>
        /// The gap is as thick as the tiles and as high above the region; its material is the
        /// one named as the type, and the type is made when the document has none of that name.
        /// </summary>
        public FloorGapCreator(Document doc, IEnumerable<TileData> tileDatas, FaceProfileList face, TileInsOptDatas optDatas, string typeName)
            : base(doc, tileDatas)
        {
            this.floorTileDatas = tileDatas;
            this.floorFaceProfileList = face;
            this.thick = optDatas.TileHeight;
            this.height = face.GetFaceProfileList()[0][0].Z;
            this.offset = optDatas.ExtralHeight;
            this.graphicStyleId = ElementId.InvalidElementId;
            this.typeName = typeName;
            this.materialId = doc.GetElementByName<Material>(typeName)?.Id ?? ElementId.InvalidElementId;
            if (Utils.GetDirectShapeTypeByName(doc, typeName) == null)
                DirectShapeType.Create(doc, typeName, new ElementId(BuiltInCategory.OST_GenericModel));
        }
    }
}
