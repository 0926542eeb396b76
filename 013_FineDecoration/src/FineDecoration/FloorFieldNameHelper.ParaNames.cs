using System.Reflection;

namespace FineDecoration
{
    partial class FloorFieldNameHelper
    {
        /// <summary>
        /// Named like the tile lists' stored fields: assembly name, field, assembly version.
        /// </summary>
        public override string GetStandardParaName() => GetParaName("_SbFloorStandard_");

        public override string GetTileAreaParaName() => GetParaName("_SbFloorArea_");

        private static string GetParaName(string field)
        {
            AssemblyName an = Assembly.GetExecutingAssembly().GetName();
            return an.Name + field + an.Version.Major + an.Version.Minor + an.Version.Build + an.Version.Revision;
        }
    }
}
