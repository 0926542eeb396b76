using System.IO;
using System.Xml.Linq;

namespace FineDecoration
{
    /// <summary>
    /// 装饰设置: the tile choices (millimetres) that the tiling commands use, read from
    /// TileSetting.xml beside the add-in; a missing file or attribute gives 600 x 600 x 10 tiles
    /// with no gap, laid vertically from the nearest edge.
    /// </summary>
    static class DecoTool
    {
        internal static string SettingPath = Path.Combine(Path.GetDirectoryName(typeof(DecoTool).Assembly.Location), "TileSetting.xml");

        private static XElement Setting => File.Exists(SettingPath) ? XDocument.Load(SettingPath).Root : new XElement("TileSetting");

        private static int Get(string name, int value) => (int?)Setting.Attribute(name) ?? value;

        public static int GetTileU() => Get("u", 600);

        public static int GetTileV() => Get("v", 600);

        /// <summary>
        /// The tile, gap and offset options of the setting: oblique when its way is "oblique"
        /// (along "PU", "PV" or, unset, the better of both), else vertical (divided from the
        /// nearest edge, or "center").
        /// </summary>
        public static TileUICrossOptions GetTileUIOptions()
        {
            XElement s = Setting;
            var geo = new UITileGeoOptions((string)s.Attribute("standard") ?? "", (string)s.Attribute("material") ?? "", Get("thick", 10), false);
            var gap = new UIGapOptions(Get("gap", 0) > 0, Get("gap", 0));
            var loc = new UITileLocOptions(Get("offset", 0));
            string oblique = (string)s.Attribute("oblique");
            if ((string)s.Attribute("way") == "oblique")
                return new TileUIObliqueOptions(geo, gap, loc, oblique == "PU" ? WaytoOblique.OblqPU : oblique == "PV" ? WaytoOblique.OblqPV : 0);
            return new TileUIVerticalOptions(geo, gap, loc, (string)s.Attribute("div") == "center" ? WayToDiv.Center : WayToDiv.Edge);
        }
    }

    static class UnitsConvertHelper
    {
        /// <summary>Millimetres to feet.</summary>
        public static double CovertMillimetresToFoot(double millimetres) => millimetres / 304.8;
    }
}
