using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using CommonHelper;
using View = Autodesk.Revit.DB.View;

namespace Z_Revit_支架
{
    /// <summary>
    /// Creates a pipe support under a structural floor: picks the floor and the pipe, places the
    /// support with the values of its grid and the catalogue, and draws its views.
    /// </summary>
    internal class MgrCreatHS
    {
        public Document m_doc;
        private UIDocument m_uidoc;
        private XElement xleConfig;
        private XElement support;
        private Element floor;

        /// <summary>The view CreatHSView draws: "default3D", "Front" or "left".</summary>
        public string TargetBaseView;
        public string databaseName = "";
        public string dbParaxml = "";
        public MgrHSParaValue hsParaValue;
        public MgrPropertyGrid mgrPropertyGrid;
        public FamilyInstance fi;
        public bool IsReCreatHSDim;

        /// <summary>The catalogue shipped beside the add-in.</summary>
        public static string CataloguePath => Path.Combine(Path.GetDirectoryName(new Uri(typeof(MgrCreatHS).Assembly.CodeBase).LocalPath), "HangerCatalogue.xml");

        public MgrCreatHS(UIDocument uidoc, PropertyGrid propertyGrid)
        {
            m_uidoc = uidoc;
            m_doc = uidoc.Document;
            xleConfig = XElement.Load(CataloguePath);
            support = xleConfig.Elements("Support").First();
            mgrPropertyGrid = new MgrPropertyGrid(propertyGrid, xleConfig);
        }

        /// <summary>
        /// Picks the structural floor and the pipe (unless given), measures them and places the
        /// support; created gets the support. A pick cancelled, or no floor, places nothing.
        /// </summary>
        public void CreatSupHangerInformation(bool isFront, Action<FamilyInstance> created, Reference floorRef, Reference pipeRef)
        {
            try
            {
                floorRef = floorRef ?? m_uidoc.Selection.PickObject(ObjectType.Element, new Filter(e => e.Category?.BuiltInCategory == BuiltInCategory.OST_Floors), "请选择结构板");
                pipeRef = pipeRef ?? m_uidoc.Selection.PickObject(ObjectType.Element, new Filter(e => e is MEPCurve), "请选择管道");
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return;
            }
            floor = m_doc.GetElement(floorRef);
            MEPCurve pipe = m_doc.GetElement(pipeRef) as MEPCurve;
            if (floor?.Category?.BuiltInCategory != BuiltInCategory.OST_Floors || pipe == null) return;

            Measure(pipe, pipeRef.GlobalPoint, pipeRef);
            fi = null;
            PlaceSupport();
            created?.Invoke(fi);
            if (isFront)
            {
                TargetBaseView = "Front";
                CreatHSView();
            }
        }

        /// <summary>
        /// Takes the catalogue's support selected when the command starts, measured over the pipe
        /// nearest to it, and shows its database grid (CreatDBPropertyGrid selects it emptied,
        /// CreatDBIns fills it); false when none is selected.
        /// </summary>
        public bool OpenSelected()
        {
            fi = m_uidoc.Selection.GetElementIds().Select(id => m_doc.GetElement(id)).OfType<FamilyInstance>().FirstOrDefault(s => s.Name == support.Attribute("Name").Value);
            if (fi == null) return false;
            XYZ at = ((LocationPoint)fi.Location).Point;
            MEPCurve pipe = new FilteredElementCollector(m_doc).OfClass(typeof(MEPCurve)).Cast<MEPCurve>().OrderBy(p => ((LocationCurve)p.Location).Curve.Distance(at)).First();
            floor = fi.Host;
            Measure(pipe, at, new Reference(pipe));
            mgrPropertyGrid.CreatDBPropertyGrid(support.Attribute("Database").Value, null, fi, false);
            CreatDBIns();
            return true;
        }

        private void Measure(MEPCurve pipe, XYZ point, Reference pipeRef)
        {
            hsParaValue?.Dispose();
            hsParaValue = new MgrHSParaValue(m_doc, new List<MEPCurve> { pipe }, point, pipeRef);
            mgrPropertyGrid.hsParaValue = hsParaValue;
            hsParaValue.Measure(floor, support);
        }

        /// <summary>
        /// Creates the support (or rebuilds it after an edit): the catalogue's database values and
        /// the grid's values go onto the instance, the branch-support offset within its bounds.
        /// </summary>
        public bool CreatHS()
        {
            if (hsParaValue == null)
            {
                TaskDialog.Show("支吊架", "请先选择结构板和管道!");
                return false;
            }
            if (fi == null || !fi.IsValidObject) PlaceSupport(); else CreatDBIns();
            foreach (Property p in hsParaValue.ggPropertyManageCls.PropertyList)
                mgrPropertyGrid.ChangeWhenPropertyGridModify(m_doc, fi, IsReCreatHSDim ? (Action<FamilyInstance, View, bool>)DrawDims : null, p.DisplayName, p.DataValue, p.Name);
            if (IsReCreatHSDim && TargetBaseView != null) CreatHSView();
            IsReCreatHSDim = false;
            return true;
        }

        private void PlaceSupport()
        {
            FamilySymbol symbol = new FilteredElementCollector(m_doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .First(s => s.Name == support.Attribute("Name").Value);
            XYZ along = ((LocationCurve)hsParaValue.PickMep.Location).Curve.GetEndPoint(1) - ((LocationCurve)hsParaValue.PickMep.Location).Curve.GetEndPoint(0);
            using (Transaction t = new Transaction(m_doc, "创建支架"))
            {
                t.Start();
                fi = m_doc.Create.NewFamilyInstance(new Reference(floor), hsParaValue.SupportPoint, new XYZ(along.X, along.Y, 0).Normalize(), symbol);
                t.Commit();
            }
            CreatDBIns();
        }

        /// <summary>
        /// Reads the database values of the support's type (its DBZDJ entry, or the first one) from
        /// the catalogue and writes them onto the support.
        /// </summary>
        public void CreatDBIns()
        {
            XElement database = xleConfig.Elements("Database").First(d => d.Attribute("Name").Value == support.Attribute("Database").Value);
            XElement dbzdj = database.Elements("DBZDJ").FirstOrDefault(d => d.Attribute("Name").Value == fi.Name) ?? database.Elements("DBZDJ").First();
            databaseName = database.Attribute("Name").Value;
            dbParaxml = dbzdj.ToString();
            hsParaValue.LoadDatabase(dbzdj, xleConfig);
            using (Transaction t = new Transaction(m_doc, "支架数据库"))
            {
                t.Start();
                foreach (KeyValuePair<string, object> para in hsParaValue.DbTypePara)
                    fi.LookupParameter(para.Key)?.Set((double)para.Value);
                t.Commit();
            }
        }

        /// <summary>Draws the support's view: 3D around the support, or the front or left section with its dimensions.</summary>
        public void CreatHSView()
        {
            if (fi == null || !fi.IsValidObject) return;
            XYZ top = hsParaValue.SupportPoint, bottom = hsParaValue.PipeCentre;
            Curve axis = ((LocationCurve)hsParaValue.PickMep.Location).Curve;
            XYZ along = new XYZ(axis.GetEndPoint(1).X - axis.GetEndPoint(0).X, axis.GetEndPoint(1).Y - axis.GetEndPoint(0).Y, 0).Normalize();
            View view;
            using (Transaction t = new Transaction(m_doc, "支架视图"))
            {
                t.Start();
                if (TargetBaseView == "default3D")
                {
                    View3D v3 = new FilteredElementCollector(m_doc).OfClass(typeof(View3D)).Cast<View3D>().FirstOrDefault(v => v.Name == "支架三维")
                        ?? View3D.CreateIsometric(m_doc, ViewType(ViewFamily.ThreeDimensional));
                    v3.Name = "支架三维";
                    v3.SetSectionBox(new BoundingBoxXYZ { Min = new XYZ(top.X - 2, top.Y - 2, bottom.Z - 1), Max = new XYZ(top.X + 2, top.Y + 2, top.Z + 1) });
                    view = v3;
                }
                else
                {
                    // the front looks along the pipe, the left across it
                    string name = TargetBaseView == "Front" ? "Front" : "Left";
                    XYZ look = name == "Front" ? along.Negate() : XYZ.BasisZ.CrossProduct(along);
                    ViewSection old = new FilteredElementCollector(m_doc).OfClass(typeof(ViewSection)).Cast<ViewSection>().FirstOrDefault(v => v.Name == name);
                    if (old != null) m_doc.Delete(new FilteredElementCollector(m_doc).Where(e => e.OwnerViewId == old.Id).Select(e => e.Id).Concat(new[] { old.Id }).ToList());
                    Transform box = Transform.Identity;
                    box.Origin = (top + bottom) / 2;
                    box.BasisX = XYZ.BasisZ.CrossProduct(look);
                    box.BasisY = XYZ.BasisZ;
                    box.BasisZ = look;
                    double h = (top.Z - bottom.Z) / 2 + 1;
                    ViewSection section = ViewSection.CreateSection(m_doc, ViewType(ViewFamily.Section), new BoundingBoxXYZ { Transform = box, Min = new XYZ(-2, -h, -1), Max = new XYZ(2, h, 1) });
                    section.Name = name;
                    DrawDims(fi, section, true);
                    view = section;
                }
                t.Commit();
            }
            m_uidoc.ActiveView = view;
        }

        private ElementId ViewType(ViewFamily family) =>
            new FilteredElementCollector(m_doc).OfClass(typeof(ViewFamilyType)).Cast<ViewFamilyType>().FirstOrDefault(v => v.ViewFamily == family)?.Id ?? ElementId.InvalidElementId;

        /// <summary>In a section: the support's drop, floor to pipe centre, as a detail line with its dimension (inside the caller's transaction).</summary>
        private void DrawDims(FamilyInstance ins, View view, bool isNew)
        {
            if (!(view is ViewSection)) return;
            DetailCurve drop = m_doc.Create.NewDetailCurve(view, Line.CreateBound(hsParaValue.SupportPoint, hsParaValue.PipeCentre));
            Dimension(drop);
        }

        /// <summary>Dimensions a detail curve of the support in its view.</summary>
        public void CreatDBDims(DetailCurve curve)
        {
            using (Transaction t = new Transaction(m_doc, "支架标注"))
            {
                t.Start();
                Dimension(curve);
                t.Commit();
            }
        }

        private Dimension Dimension(DetailCurve curve)
        {
            View view = (View)m_doc.GetElement(curve.OwnerViewId);
            ReferenceArray refs = new ReferenceArray();
            refs.Append(curve.GeometryCurve.GetEndPointReference(0));
            refs.Append(curve.GeometryCurve.GetEndPointReference(1));
            Line line = Line.CreateBound(curve.GeometryCurve.GetEndPoint(0), curve.GeometryCurve.GetEndPoint(1));
            return m_doc.Create.NewDimension(view, (Line)line.CreateTransformed(Transform.CreateTranslation(view.RightDirection * 0.5)), refs);
        }

        private class Filter : ISelectionFilter
        {
            private readonly Func<Element, bool> allow;
            public Filter(Func<Element, bool> allow) { this.allow = allow; }
            public bool AllowElement(Element elem) => allow(elem);
            public bool AllowReference(Reference reference, XYZ position) => false;
        }
    }
}
