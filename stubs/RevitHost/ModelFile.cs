// Part of the Revit host stand-in: reads a model file of its own simple format into a stand-in Document.
//
// Model file: one statement a line; '#' starts a comment; numbers use '.'; lengths are in feet, as Revit's internal units.
//   title <text>                          the document's title (default: the file name)
//   category <OST_...> <name>             the name a built-in category shows (default: the member without OST_)
//   element <id> <Class> [<OST_category>] starts an element of a RevitAPI class (Level, FamilySymbol, FamilyInstance,
//                                         Pipe, Duct, CableTray, Conduit, ModelCurve, View, ProjectInfo, Element...);
//                                         the lines below, up to the next 'element', describe it:
//     name <text>
//     type <id>                           its element type (a FamilyInstance's FamilySymbol, a Pipe's type...)
//     family <id>                         a FamilySymbol's Family
//     level <id>  |  host <id>            its level / a FamilyInstance's host element
//     system <id>                         an MEP curve's system (a PipingSystem or MechanicalSystem element)
//     elevation <z>                       a Level's elevation
//     point <x> <y> <z> [<rotation>]      a point location (rotation about Z, radians)
//     line <x1> <y1> <z1> <x2> <y2> <z2>  a curve location: a bound line
//     arc <x1> <y1> <z1> <x2> <y2> <z2> <xm> <ym> <zm>   a curve location: the arc from 1 to 2 through m
//     box <x0> <y0> <z0> <x1> <y1> <z1>   its geometry: a box solid (get_Geometry)
//     param <Name|BUILT_IN_PARAM> double|int|string|id <value>    a parameter (names and strings may hold spaces)
//     shared <guid> <Name> double|int|string|id <value>          a shared parameter (get_Parameter(Guid) finds it)
//     connector <x> <y> <z> <dx> <dy> <dz> [round|rectangular|oval] [<radius or width> [<height>]]
//                                         a connector (MEP curves get one at each end of their line by default)
//     connect <index> <otherId> <otherIndex>   joins its connector <index> (0-based) to one of another element
//     style <id>                          a curve element's line style (a GraphicsStyle element of the model)
//     link <file>                         a RevitLinkInstance's linked model (a model file beside this one; instances of
//                                         one file show one document, as in Revit)
//     sketch <id>                         a curve element's or a view's sketch plane (a SketchPlane element of the model)
//     plane <x> <y> <z> <nx> <ny> <nz>    a SketchPlane's plane (origin, normal)
//     boundary <x1> <y1> <z1> <x2> <y2> <z2> ...   a room's boundary loop, a closed polygon (the outer loop first)
//   subcategory <OST_...> <name>          a subcategory of a built-in category (a line style)
//   active-view <id>                      the document's active view
//
// Picks file (what the user picks, in order): one a line
//   element <id> [at <x> <y> <z>]   PickObject / one of PickObjects (with the point picked on it)
//   linked <linkId> <id> [at <x> <y> <z>]   the same, of element <id> of the model shown by the link instance <linkId>
//   point <x> <y> <z>               PickPoint
//   end                             finishes PickObjects
//   cancel                          the user presses Esc (OperationCanceledException)
//   select <id> <id> ...            the selection when the command starts (Selection.GetElementIds)
//   answer <Ok|Yes|No|Cancel|...>   the button pressed in the next TaskDialog
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace RevitHost
{
    public static class ModelFile
    {
        private static double D(string s) => double.Parse(s, CultureInfo.InvariantCulture);
        private static XYZ P(string[] w, int i) => new XYZ(D(w[i]), D(w[i + 1]), D(w[i + 2]));

        /// <summary>Reads the model into a new document of the session.</summary>
        public static Document Load(string path, Autodesk.Revit.ApplicationServices.Application application)
        {
            Document doc = new Document(application, Path.GetFileNameWithoutExtension(path)) { PathName = Path.GetFullPath(path) };
            application.OpenDocuments.Add(doc);
            var links = new List<Tuple<Element, int, int, int>>();
            var hosts = new List<Tuple<FamilyInstance, int>>();
            Element e = null;
            int lineNo = 0;
            foreach (string raw in File.ReadAllLines(path))
            {
                lineNo++;
                string line = raw.Split('#')[0].Trim();
                if (line.Length == 0) continue;
                string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                string rest = line.Substring(w[0].Length).Trim();
                try
                {
                    switch (w[0])
                    {
                        case "title": doc.Title = rest; break;
                        case "category": doc.GetCategory((BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), w[1])).Name = line.Substring(line.IndexOf(w[1]) + w[1].Length).Trim(); break;
                        case "active-view": doc.ActiveView = (View)doc.GetElement(new ElementId(int.Parse(w[1]))); break;
                        case "element": e = NewElement(doc, int.Parse(w[1]), w[2], w.Length > 3 ? w[3] : null); break;
                        case "name": e.Name = rest; break;
                        case "type": e.TypeId = new ElementId(int.Parse(w[1])); break;
                        case "family": ((FamilySymbol)e).FamilyId = new ElementId(int.Parse(w[1])); break;
                        case "system": ((MEPCurve)e).SystemId = new ElementId(int.Parse(w[1])); break;
                        case "level": e.LevelId = new ElementId(int.Parse(w[1])); break;
                        case "host": hosts.Add(Tuple.Create((FamilyInstance)e, int.Parse(w[1]))); break;
                        case "elevation": ((Level)e).elevation = D(w[1]); break;
                        case "point": SetLocation(e, new LocationPoint(P(w, 1), w.Length > 4 ? D(w[4]) : 0)); break;
                        case "line": SetLocation(e, new LocationCurve(Line.CreateBound(P(w, 1), P(w, 4)))); break;
                        case "arc": SetLocation(e, new LocationCurve(Arc.Create(P(w, 1), P(w, 4), P(w, 7)))); break;
                        case "box": e.Geometry = new GeometryElement(new GeometryObject[] { Box(P(w, 1), P(w, 4)) }); break;
                        case "param": AddParameter(e, w, line); break;
                        case "shared": AddParameter(e, w.Where((x, i) => i != 1).ToArray(), line); e.ParameterList.Last().GUID = Guid.Parse(w[1]); break;
                        case "connector": AddConnector(e, w); break;
                        case "link": { string file = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), rest)); Document linked = application.OpenDocuments.FirstOrDefault(d => d.IsLinked && d.PathName == file) ?? Load(file, application); linked.IsLinked = true; ((RevitLinkInstance)e).LinkDocument = linked; break; }
                        case "sketch": { SketchPlane sp = (SketchPlane)doc.GetElement(new ElementId(int.Parse(w[1]))); if (e is View v) v.SketchPlane = sp; else ((CurveElement)e).SketchPlane = sp; break; }
                        case "plane": ((SketchPlane)e).plane = Plane.CreateByNormalAndOrigin(P(w, 4), P(w, 1)); break;
                        case "style": ((CurveElement)e).LineStyle = doc.GetElement(new ElementId(int.Parse(w[1]))); break;
                        case "boundary": ((SpatialElement)e).BoundaryLoops.Add(Enumerable.Range(0, (w.Length - 1) / 3).Select(i => (Curve)Line.CreateBound(P(w, 1 + 3 * i), P(w, 1 + 3 * ((i + 1) % ((w.Length - 1) / 3))))).ToList()); break;
                        case "subcategory": { Category parent = doc.GetCategory((BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), w[1])); string sub = rest.Substring(w[1].Length).Trim(); parent.SubCategories.Insert(sub, new Category(doc, BuiltInCategory.INVALID, sub) { Parent = parent }); break; }
                        case "connect": links.Add(Tuple.Create(e, int.Parse(w[1]), int.Parse(w[2]), int.Parse(w[3]))); break;
                        default: throw new FormatException("unknown statement '" + w[0] + "'");
                    }
                }
                catch (Exception ex) when (!(ex is InvalidDataException))
                {
                    throw new InvalidDataException(path + ":" + lineNo + ": " + ex.Message, ex);
                }
            }
            foreach (var h in hosts) h.Item1.Host = doc.GetElement(new ElementId(h.Item2));
            foreach (var l in links)
            {
                Connector a = Connectors(l.Item1).Lookup(l.Item2), b = Connectors(doc.GetElement(new ElementId(l.Item3))).Lookup(l.Item4);
                a.Links.Add(b); b.Links.Add(a);
            }
            return doc;
        }

        private static Element NewElement(Document doc, int id, string className, string category)
        {
            BuiltInCategory? cat = category == null ? (BuiltInCategory?)null : (BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), category);
            if (className == "ProjectInfo")
            {
                doc.Renumber(doc.ProjectInformation, id);
                return doc.ProjectInformation;
            }
            Type type = typeof(Element).Assembly.GetTypes().FirstOrDefault(t => t.Name == className && typeof(Element).IsAssignableFrom(t))
                ?? throw new FormatException("no element class " + className + " in the stand-in");
            Element e = (Element)Activator.CreateInstance(type, true);
            doc.AddNew(e, cat, id);
            if (e is FamilyInstance fi) fi.MEPModel = new MEPModel(fi);
            return e;
        }

        private static void SetLocation(Element e, Location location)
        {
            location.Owner = e;
            e.location = location;
            if (e is MEPCurve mc && location is LocationCurve lc && mc.ConnectorManager.List.Count == 0)
            {
                Curve c = lc.Curve;
                mc.ConnectorManager.Add(c.GetEndPoint(0), c.GetEndPoint(0).Subtract(c.GetEndPoint(1)));
                mc.ConnectorManager.Add(c.GetEndPoint(1), c.GetEndPoint(1).Subtract(c.GetEndPoint(0)));
            }
        }

        private static ConnectorManager Connectors(Element e) =>
            (e as MEPCurve)?.ConnectorManager ?? (e as FamilyInstance)?.MEPModel?.ConnectorManager ?? throw new FormatException("element " + e.Id + " has no connectors");

        private static void AddConnector(Element e, string[] w)
        {
            Connector c = Connectors(e).Add(P(w, 1), P(w, 4));
            if (w.Length > 7) c.Shape = (ConnectorProfileType)Enum.Parse(typeof(ConnectorProfileType), w[7], true);
            if (w.Length > 8) { if (c.Shape == ConnectorProfileType.Round) c.Radius = D(w[8]); else c.Width = D(w[8]); }
            if (w.Length > 9) c.Height = D(w[9]);
        }

        private static void AddParameter(Element e, string[] w, string line)
        {
            // the name is every word up to the kind (it may hold spaces)
            int k = Array.FindIndex(w, 2, x => x == "double" || x == "int" || x == "string" || x == "id");
            string name = string.Join(" ", w, 1, k - 1);
            BuiltInParameter bip;
            if (!Enum.TryParse(name, out bip)) bip = BuiltInParameter.INVALID;
            object value;
            StorageType st;
            switch (w[k])
            {
                case "double": st = StorageType.Double; value = D(w[k + 1]); break;
                case "int": st = StorageType.Integer; value = int.Parse(w[k + 1]); break;
                case "id": st = StorageType.ElementId; value = new ElementId(int.Parse(w[k + 1])); break;
                default: st = StorageType.String; value = string.Join(" ", w, k + 1, w.Length - k - 1); break;
            }
            e.ParameterList.RemoveAll(p => p.Definition.Name == name);
            e.ParameterList.Add(new Parameter(e, name, bip, st, value));
            // connectors at the ends of an MEP curve take its size
            if (e is MEPCurve mc)
                foreach (Connector c in mc.ConnectorManager.List)
                {
                    if (bip == BuiltInParameter.RBS_PIPE_DIAMETER_PARAM) c.Radius = (double)value / 2;
                    if (bip == BuiltInParameter.RBS_CURVE_WIDTH_PARAM || bip == BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM) { c.Shape = ConnectorProfileType.Rectangular; c.Width = (double)value; }
                    if (bip == BuiltInParameter.RBS_CURVE_HEIGHT_PARAM || bip == BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM) c.Height = (double)value;
                }
        }

        private static Solid Box(XYZ a, XYZ b)
        {
            XYZ p0 = new XYZ(a.X, a.Y, a.Z), p1 = new XYZ(b.X, a.Y, a.Z), p2 = new XYZ(b.X, b.Y, a.Z), p3 = new XYZ(a.X, b.Y, a.Z);
            CurveLoop loop = CurveLoop.Create(new List<Curve> { Line.CreateBound(p0, p1), Line.CreateBound(p1, p2), Line.CreateBound(p2, p3), Line.CreateBound(p3, p0) });
            return GeometryCreationUtilities.CreateExtrusionGeometry(new List<CurveLoop> { loop }, XYZ.BasisZ, b.Z - a.Z);
        }

        /// <summary>Hands the picks, the starting selection and the dialog answers to the document's UI.</summary>
        public static void LoadPicks(string path, UIDocument uidoc)
        {
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Split('#')[0].Trim();
                if (line.Length == 0) continue;
                string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                switch (w[0])
                {
                    case "element": uidoc.Selection.Picks.Enqueue(new Pick { Id = new ElementId(int.Parse(w[1])), Point = w.Length > 5 && w[2] == "at" ? P(w, 3) : null }); break;
                    case "linked": uidoc.Selection.Picks.Enqueue(new Pick { Id = new ElementId(int.Parse(w[1])), LinkedId = new ElementId(int.Parse(w[2])), Point = w.Length > 6 && w[3] == "at" ? P(w, 4) : null }); break;
                    case "point": uidoc.Selection.Picks.Enqueue(new Pick { Point = P(w, 1) }); break;
                    case "end": uidoc.Selection.Picks.Enqueue(new Pick { End = true }); break;
                    case "cancel": uidoc.Selection.Picks.Enqueue(new Pick { Cancel = true }); break;
                    case "select": uidoc.Selection.SetElementIds(w.Skip(1).Select(s => new ElementId(int.Parse(s))).ToList()); break;
                    case "answer": TaskDialog.Answers.Enqueue((TaskDialogResult)Enum.Parse(typeof(TaskDialogResult), w[1], true)); break;
                    default: throw new InvalidDataException(path + ": unknown pick '" + w[0] + "'");
                }
            }
        }
    }
}
