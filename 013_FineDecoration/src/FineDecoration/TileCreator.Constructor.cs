using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    partial class TileCreator
    {
        /// <summary>The shared parameter file beside the add-in that defines the tile outline parameter.</summary>
        internal static string SharedParameterPath = Path.Combine(Path.GetDirectoryName(typeof(TileCreator).Assembly.Location), "FineDecorationParameters.txt");
        private const string PolygonParameterName = "瓷砖轮廓";

        private readonly Application app;
        /// <summary>The tile outline parameter (text), bound to generic models.</summary>
        private readonly Definition definition;
        private readonly CategorySet categorySet;

        public TileCreator(Document doc, IEnumerable<TileData> tileDatas, TileInsOptDatas optDatas, string materialName)
            : base(tileDatas)
        {
            this.doc = doc;
            this.tileDatas = tileDatas;
            this.optDatas = optDatas;
            this.materialName = materialName;
            app = doc.Application;
            categorySet = app.Create.NewCategorySet();
            categorySet.Insert(doc.Settings.Categories.get_Item(BuiltInCategory.OST_GenericModel));
            // The user's shared parameter file is put back once the definition is read.
            string userFile = app.SharedParametersFilename;
            app.SharedParametersFilename = SharedParameterPath;
            definition = app.OpenSharedParameterFile().Groups.get_Item("FineDecoration").Definitions.get_Item(PolygonParameterName);
            app.SharedParametersFilename = userFile;
        }
    }
}
