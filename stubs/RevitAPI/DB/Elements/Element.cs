// Stand-in for Revit's Autodesk.Revit.DB.Element: an element held in memory by a Document.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    public partial class Element : IDisposable
    {
        private string name = "";
        internal List<Parameter> ParameterList = new List<Parameter>();
        internal Dictionary<Guid, Entity> Entities = new Dictionary<Guid, Entity>();
        internal GeometryElement Geometry;
        internal ElementId TypeId = ElementId.InvalidElementId;
        internal Location location;

        internal Element() { }

        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
        /// <summary>
        /// A hex form of the id joined to the document title, not the GUID-based string Revit
        /// gives, so two documents with the same title share these values.
        /// </summary>
        public string UniqueId => Id.IntegerValue.ToString("x8") + "-" + (Document?.Title ?? "");
        public Document Document { get; internal set; }
        public Category Category { get; internal set; }
        public ElementId LevelId { get; internal set; } = ElementId.InvalidElementId;
        public ElementId OwnerViewId { get; internal set; } = ElementId.InvalidElementId;
        public bool Pinned { get; set; }
        public bool IsValidObject => Document != null && Document.Contains(Id);
        public virtual string Name { get => name; set { name = value; Touch(); } }
        public Location Location => location;

        public ElementId GetTypeId() => TypeId;
        public ElementId ChangeTypeId(ElementId typeId) { TypeId = typeId; Touch(); return Id; }

        public ParameterMap ParametersMap { get { ParameterMap m = new ParameterMap(); foreach (Parameter p in ParameterList) m.Insert(p.Definition.Name, p); return m; } }
        public ParameterSet Parameters { get { ParameterSet s = new ParameterSet(); foreach (Parameter p in ParameterList) s.Insert(p); return s; } }
        public IList<Parameter> GetParameters(string name) => ParameterList.Where(p => p.Definition.Name == name).ToList();
        public Parameter LookupParameter(string name) => ParameterList.FirstOrDefault(p => p.Definition.Name == name);
        public Parameter get_Parameter(BuiltInParameter parameterId) => ParameterList.FirstOrDefault(p => p.BuiltIn == parameterId && parameterId != BuiltInParameter.INVALID);
        public Parameter get_Parameter(Guid guid) => ParameterList.FirstOrDefault(p => p.GUID == guid);
        public Parameter get_Parameter(Definition definition) => ParameterList.FirstOrDefault(p => p.Definition.Name == definition.Name);

        /// <summary>
        /// The options are ignored here; Revit varies the geometry with detail level, view and
        /// other options.
        /// </summary>
        public GeometryElement get_Geometry(Options options) => Geometry;

        /// <summary>
        /// The view is ignored here: the box spans the geometry points, the location point and the
        /// tessellated location curve.
        /// </summary>
        public BoundingBoxXYZ get_BoundingBox(View view)
        {
            List<XYZ> points = new List<XYZ>();
            if (Geometry != null) points.AddRange(Geometry.Points());
            if (location is LocationPoint lp) points.Add(lp.Point);
            if (location is LocationCurve lc) points.AddRange(lc.Curve.Tessellate());
            return BoundingBoxXYZ.Of(points);
        }

        public Entity GetEntity(Schema schema) => Entities.TryGetValue(schema.GUID, out Entity e) ? new Entity(e) : new Entity();

        public void SetEntity(Entity entity)
        {
            if (entity == null || !entity.IsValid()) throw new Autodesk.Revit.Exceptions.ArgumentException("The entity is not valid.");
            Document?.CheckModifiable();
            Entities[entity.SchemaGUID] = new Entity(entity);
            Touch();
        }

        public IList<Guid> GetEntitySchemaGuids() => Entities.Keys.ToList();

        /// <summary>A copy of the element (not yet in a document): its parameters, entities, location and connectors are copied.</summary>
        internal Element Copy()
        {
            Element e = (Element)MemberwiseClone();
            e.Id = ElementId.InvalidElementId;
            e.Document = null;
            e.ParameterList = ParameterList.Select(p => new Parameter(e, p.Definition.Name, p.BuiltIn, p.StorageType, p.value) { GUID = p.GUID, IsReadOnly = p.IsReadOnly }).ToList();
            e.Entities = Entities.ToDictionary(kv => kv.Key, kv => new Entity(kv.Value));
            if (location is LocationPoint lp) e.location = new LocationPoint(lp.Point, lp.Rotation) { Owner = e };
            if (location is LocationCurve lc) e.location = new LocationCurve(lc.Curve) { Owner = e };
            ConnectorManager old = (this as MEPCurve)?.ConnectorManager ?? (this as FamilyInstance)?.MEPModel?.ConnectorManager;
            if (old != null)
            {
                ConnectorManager cm = new ConnectorManager(e);
                foreach (Connector c in old.List)
                {
                    Connector n = cm.Add(c.Origin, c.CoordinateSystem.BasisZ);
                    n.Shape = c.Shape; n.Radius = c.Radius; n.Width = c.Width; n.Height = c.Height; n.Domain = c.Domain; n.ConnectorType = c.ConnectorType;
                }
                if (e is MEPCurve mc) mc.ConnectorManager = cm; else ((FamilyInstance)e).MEPModel = new MEPModel(e) { ConnectorManager = cm };
            }
            return e;
        }

        /// <summary>Records in the document that this element was changed.</summary>
        internal void Touch() => Document?.MarkModified(this);

        /// <summary>
        /// Releases nothing here; Revit's elements wrap native objects that Dispose frees.
        /// </summary>
        public void Dispose() { }
    }
}
