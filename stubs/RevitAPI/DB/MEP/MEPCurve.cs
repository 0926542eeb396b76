// Stand-in for Revit's Autodesk.Revit.DB.MEPCurve: a pipe, duct, tray or conduit run, located by a curve.
using System.Linq;
namespace Autodesk.Revit.DB
{
    public partial class MEPCurve : Element
    {
        internal MEPCurve() { ConnectorManager = new ConnectorManager(this); }
        public ConnectorManager ConnectorManager { get; internal set; }
        internal ElementId SystemId = ElementId.InvalidElementId;
        public MEPSystem MEPSystem => Document?.GetElement(SystemId) as MEPSystem;

        /// <summary>What Pipe.Create, Duct.Create... share: a run on a line with a connector at each end, sized by its type.</summary>
        internal static T Create<T>(Document document, ElementId systemTypeId, ElementId typeId, ElementId levelId, XYZ start, XYZ end, BuiltInCategory category, params BuiltInParameter[] sizes) where T : MEPCurve, new()
        {
            // This stub checks only that the document is modifiable, whereas Revit's Pipe.Create
            // and Duct.Create throw when a type, system type or level id is null or not valid;
            // here a missing type gives an empty name and zero sizes, and a missing system type
            // leaves no system.
            document.CheckModifiable();
            Line line = Line.CreateBound(start, end);
            T c = new T { TypeId = typeId, LevelId = levelId ?? ElementId.InvalidElementId };
            Element type = document.GetElement(typeId);
            c.Name = type?.Name ?? "";
            foreach (BuiltInParameter size in sizes)
                c.ParameterList.Add(new Parameter(c, size.ToString(), size, StorageType.Double, type?.get_Parameter(size)?.AsDouble() ?? 0.0));
            c.location = new LocationCurve(line);
            c.ConnectorManager.Add(start, start.Subtract(end)).Domain = DomainOf(category);
            c.ConnectorManager.Add(end, end.Subtract(start)).Domain = DomainOf(category);
            if (systemTypeId != null && systemTypeId != ElementId.InvalidElementId)
                c.SystemId = document.Elements.OfType<MEPSystem>().FirstOrDefault(s => s.GetTypeId() == systemTypeId)?.Id ?? ElementId.InvalidElementId;
            document.AddNew(c, category);
            return c;
        }

        private static Domain DomainOf(BuiltInCategory category) =>
            category == BuiltInCategory.OST_PipeCurves ? Domain.DomainPiping : category == BuiltInCategory.OST_DuctCurves ? Domain.DomainHvac : Domain.DomainCableTrayConduit;
        public Level ReferenceLevel { get => Document?.GetElement(LevelId) as Level; set => LevelId = value.Id; }
        public double Diameter => Double(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM);
        public double Width => Double(BuiltInParameter.RBS_CURVE_WIDTH_PARAM, BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM);
        public double Height => Double(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM, BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM);

        private double Double(params BuiltInParameter[] ids)
        {
            foreach (BuiltInParameter id in ids) { Parameter p = get_Parameter(id); if (p != null) return p.AsDouble(); }
            return 0;
        }
    }
}
