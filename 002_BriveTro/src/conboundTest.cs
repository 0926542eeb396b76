/*
 * Defines a Revit external command that asks the user to pick two MEP curves and joins them with
 * ElbowConnect inside one transaction. The other public methods are separate test routines that
 * Execute does not call. Each picks elements or points in the active document and runs one helper:
 * neighbour check, line extraction along connected runs, point sampling, same-plane check, grid
 * lines clipped to a section box, or box and circle drawing. Each reports through a MessageBox or
 * by drawing geometry with CreationHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using BriveTro;
using BriveTro.MathHelper;
using BriveTro.RevitMepCurveOperation;
using System.Diagnostics;
using System.Windows.Forms;
using Autodesk.Revit.UI.Selection;
using MepProjects;

namespace BriveTro
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction for the command, so Execute starts
    /// its own before modifying the document.
    /// </summary>
    [Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
     [Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
     [Journaling(Autodesk.Revit.Attributes.JournalingMode.NoCommandData)]
    public class conboundTest:IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;

            UIDocument uidoc = uiApp.ActiveUIDocument;
            Document doc = uidoc.Document;

            Selection sel = uidoc.Selection;

            // Each pick waits for the user to click an element that the binfilter filter accepts.
            // The as cast yields null for an element that is not an MEPCurve.
            MEPCurve mepcurve1 = sel.PickObject(ObjectType.Element, binfilter.ISel_GetMepCurveFilter(doc)).GetElement(doc) as MEPCurve;
            MEPCurve mepcurve2 = sel.PickObject(ObjectType.Element, binfilter.ISel_GetMepCurveFilter(doc)).GetElement(doc) as MEPCurve;

            // ElbowConnect modifies the document, so it runs between Start and Commit.
            Transaction tran = new Transaction(doc, "test");
            tran.Start();

            mepcurve1.ElbowConnect(mepcurve2);

            tran.Commit();

            return Result.Succeeded;
           
        }
        /// <summary>
        /// Only mepc1's document is read from the arguments; both curves are then replaced by the
        /// user's picks.
        /// </summary>
        public void NextNeighbourTest(MEPCurve mepc1, MEPCurve mepc2)
        {
            // Wrapping the document in a UIDocument gives access to its Selection for picking.
            UIDocument uidoc = new UIDocument(mepc1.Document);
            Document doc = uidoc.Document;
            Selection sel = uidoc.Selection;

            mepc1 = sel.PickObject(ObjectType.Element, binfilter.ISel_GetMepCurveFilter(doc)).GetElement(doc) as MEPCurve;
            mepc2 = sel.PickObject(ObjectType.Element, binfilter.ISel_GetMepCurveFilter(doc)).GetElement(doc) as MEPCurve;

            if (mepc1.IsNextNeighbour(mepc2))
            {
                MessageBox.Show("is next neighbour");
            }
            else
            {
                MessageBox.Show("is not next neighbour");
            }
        }

        /// <summary>
        /// Finds a connected end connector on mepc1 and collects the connected MEP curves into
        /// groups with GetSameLineMEPGroup. For each group it extracts one Line. Each line is then
        /// drawn with a vertical marker and a circle at each end.
        /// </summary>
        public void ExtractMepLineTest(MEPCurve mepc1)
        {
            UIDocument uidoc = new UIDocument(mepc1.Document);
            Document doc = uidoc.Document;
            Selection sel = uidoc.Selection;

            List<Line> Lines = new List<Line>();
            IList<IList<MEPCurve>> listOverList = new List<IList<MEPCurve>>();

            List<Connector> cons = mepc1.ConnectorManager.Connectors.ToList();

            Connector conn = null;
            foreach (Connector con in cons)
            {
                // Only connectors of type End that are connected count. When several qualify, the
                // last one enumerated wins.
                if (con.IsConnected && con.ConnectorType == ConnectorType.End)
                {
                    conn = con;
                }
            }

          

            // conn stays null when no connected end connector was found, so the test stops with a
            // message.
            if (conn != null && conn.IsConnected)
            {
                conn.GetSameLineMEPGroup(ref listOverList);
            }
            else
            {
                MessageBox.Show(" there is no valid connector");
                return;
            }

            foreach (IList<MEPCurve> mepCurves in listOverList)
            {
                Lines.Add(mepCurves.ExtractLineInMeps());

                // Highlights each group in the selection; the "wait" MessageBox pauses so the user
                // can inspect one group before the next.
                sel.SetElementIds(mepCurves.ToList().ToIdList());

                MessageBox.Show("wait");
            }

            foreach (Line line in Lines)
            {
                Transaction tran = new Transaction(doc, "画线");
                // Failure handling options are read, given a FailuresPreprocessor, and set back on
                // the transaction before Start.
                FailureHandlingHelper.FailureDefault(tran);
                FailureHandlingOptions failureHandlingOptions = tran.GetFailureHandlingOptions();
                failureHandlingOptions.SetFailuresPreprocessor(new FailuresPreprocessor());
                tran.SetFailureHandlingOptions(failureHandlingOptions);

                tran.Start();
                CreationHelper.NewLine_WithoutTransaction(doc, line);
                // 300.0.MetricToFeet() is 300 / 304.8 ≈ 0.984 ft. That is the length of the
                // vertical marker and the radius of the two end circles, whose normal is the line
                // direction.
                CreationHelper.NewLine_WithoutTransaction(doc, line.Origin, line.Origin + XYZ.BasisZ * 300.0.MetricToFeet());
                CreationHelper.NewCircle_withoutTransaction(doc, line.GetEndPoint(0), line.Direction, 300.0.MetricToFeet());
                CreationHelper.NewCircle_withoutTransaction(doc, line.GetEndPoint(1), line.Direction, 300.0.MetricToFeet());

                tran.Commit();

            }

        }

        /// <summary>
        /// Groups the connected curves the same way as ExtractMepLineTest. It times sampling points
        /// every 3000 mm (3000 / 304.8 ≈ 9.84 ft) along each group and shows the elapsed time. It
        /// then draws a 1 ft vertical line at each sampled point.
        /// </summary>
        public void GetPointWithMepMsgConstNum_Test(MEPCurve mepc1)
        {
            UIDocument uidoc = new UIDocument(mepc1.Document);
            Document doc = uidoc.Document;
            Autodesk.Revit.UI.Selection.Selection sel = uidoc.Selection;

            IList<IList<MEPCurve>> listOverList = new List<IList<MEPCurve>>();
            IList<IList<MEPCurve>> iList = new List<IList<MEPCurve>>();

            List<Connector> cons = mepc1.ConnectorManager.Connectors.ToList();

            Connector conn = null;
            foreach (Connector con in cons)
            {
                if (con.IsConnected && con.ConnectorType == ConnectorType.End)
                {
                    conn = con;
                }
            }

            conn.GetSameLineMEPGroup(ref listOverList);

            List<KeyValuePair<XYZ, MEPCurve>> keyValuePairList = new List<KeyValuePair<XYZ, MEPCurve>>();

         

            Stopwatch sw = new Stopwatch();
            sw.Start();

            foreach (IList<MEPCurve> mepclistInlist in listOverList)
            {
                // Each pair couples a sampled point with the MEPCurve it came from, and pairs from
                // all groups go into one list.
                keyValuePairList.AddRange(mepclistInlist.GetPointWithMepMsgConstDis(3000.0.MetricToFeet()));
            }

            sw.Stop();
            MessageBox.Show(sw.Elapsed.ToString());




            TimeSpan comTimeSpan = new TimeSpan();
        
            foreach (KeyValuePair<XYZ, MEPCurve>  pointWithMsg in keyValuePairList)
            {
                // Each line draw is timed separately and its duration added to comTimeSpan.
                var partition = new Stopwatch();
                partition.Start();

                // NewLine takes doc and is called here without a transaction opened by this
                // method, unlike the _WithoutTransaction variants above.
                CreationHelper.NewLine(doc, pointWithMsg.Key, pointWithMsg.Key + XYZ.BasisZ * 1);

                partition.Stop();
                 comTimeSpan += partition.Elapsed;

            }

        }

        /// <summary>
        /// Picks a second curve and reads both location curves as Lines; the as casts yield null
        /// when a location is not a straight line.
        /// </summary>
        public void lineDistanceTo_Test(MEPCurve mepc1)
        {
            UIDocument uidoc = new UIDocument(mepc1.Document);
            Document doc = uidoc.Document;
            Autodesk.Revit.UI.Selection.Selection sel = uidoc.Selection;

            MEPCurve mepc2 = sel.PickObject(ObjectType.Element, binfilter.ISel_GetMepCurveFilter(doc)).GetElement(doc) as MEPCurve;


            Line line1 = (mepc1.Location as LocationCurve).Curve as Line;
            Line line2 = (mepc2.Location as LocationCurve).Curve as Line;



        }

        /// <summary>
        /// Shows "true" or "false" depending on whether IsOnSamePlane holds for two picked curves.
        /// </summary>
        public void mepcurveOnSamePlaneTest(UIDocument uidoc)
        {
            Document doc = uidoc.Document;
            Autodesk.Revit.UI.Selection.Selection sel = uidoc.Selection;

            MEPCurve mepcurve1 = sel.PickObject(ObjectType.Element, binfilter.ISel_GetMepCurveFilter(doc)).GetElement(doc) as MEPCurve;

            MEPCurve mepcurve2 = sel.PickObject(ObjectType.Element, binfilter.ISel_GetMepCurveFilter(doc)).GetElement(doc) as MEPCurve;

            if (mepcurve1.IsOnSamePlane(mepcurve2))
            {
                MessageBox.Show("true");
            }

            else
            {
                MessageBox.Show("false");
            }
        }
        /// <summary>
        /// Uses the first level from GetAlllevelsIndoc. Only when the active view's 剖面框 parameter
        /// reads 1 does it call GenLineAccordingGrid for every Grid, bounded by the view's section
        /// box. The view is cast to View3D for GetSectionBox, and each call's out pair is left
        /// unused here.
        /// </summary>
        public void gridextensionTest(UIDocument uidoc)
        {
            Document doc = uidoc.Document;
            Autodesk.Revit.DB.View view = uidoc.ActiveView;

            // Levels come in collector order, not sorted by elevation, so index 0 is not
            // necessarily the lowest level.
            Level level = this.GetAlllevelsIndoc(doc)[0];

            FilteredElementCollector collector = new FilteredElementCollector(doc);
           List<Element> grids = collector.OfClass(typeof(Grid)).ToList();

            if (view.LookupParameter("剖面框").AsInteger() == 1)
            {
                foreach (Element ele in grids)
                {
                    Grid grid = ele as Grid;
                    KeyValuePair<Line, Grid> key_val ;

                    grid.GenLineAccordingGrid(level,(view as View3D).GetSectionBox(),out key_val);
                }

            }
        }

        /// <summary>
        /// Returns every Level in the document; the as cast cannot fail because the collector is
        /// filtered to the Level class.
        /// </summary>
        private IList<Level> GetAlllevelsIndoc(Document document)
        {
            List<Level> listLevel = new List<Level>();

            FilteredElementCollector collector = new FilteredElementCollector(document);
            IList<Element> iList = collector.OfClass(typeof(Level)).ToElements();


            foreach (Element element in iList)
            {
                Level lv = element as Level;
                listLevel.Add(lv);

            }

            return listLevel;
        }

        public void PointinboxTest(UIDocument uidoc)
        {
            Document doc = uidoc.Document;
            Autodesk.Revit.UI.Selection.Selection sel = uidoc.Selection;

            // PickPoint snaps only to point snaps. The active view is then read as a View3D so its
            // section box can be tested.
            XYZ point = sel.PickPoint(ObjectSnapTypes.Points);
           View3D view3D = uidoc.ActiveView as View3D;

            if (point.IsInBox(view3D.GetSectionBox()))
            {
                MessageBox.Show("is in box");
            }
            else
            {
                MessageBox.Show("is not in box");
            }
        }
        /// <summary>
        /// In a 3D view it draws the section box, and in a section view the crop box. It then draws
        /// a 3 ft circle with a +Z normal at the crop box origin, whatever the view type.
        /// </summary>
        public void Creation_newBoxTest(UIDocument uidoc)
        {
            Document doc = uidoc.Document;
            if (uidoc.ActiveView.ViewType == ViewType.ThreeD)
            {
                CreationHelper.NewBox(doc, (uidoc.ActiveView as View3D).GetSectionBox());
            }
            if (uidoc.ActiveView.ViewType == ViewType.Section)
            {

                CreationHelper.NewBox(doc,uidoc.ActiveView.CropBox);
            }

            CreationHelper.NewCircle(doc, uidoc.ActiveView.CropBox.Transform.Origin, XYZ.BasisZ, 3.0);
        }

        public void Pickpoint_ObjectSnapTypes(UIDocument uidoc)
        {
            Document doc = uidoc.Document;
            Autodesk.Revit.UI.Selection.Selection sel = uidoc.Selection;

          // PointOnElement picks a point on a face or edge of an element that the MEP curve filter
          // accepts. Only a Pipe produces a message.
          Reference ref1=  sel.PickObject(ObjectType.PointOnElement, binfilter.ISel_GetMepCurveFilter(doc), "选择mep管线");

          MEPCurve mepc = ref1.GetElement(doc) as MEPCurve;

          if (mepc is Pipe)
          {
              MessageBox.Show("this is a pipe");
          }
        }

    }
}
