/*
 * Revit external commands that delete, or draw flat copies of, the grids for which IsThreeDGrid is
 * true, working inside an orthographic 3D view's section box. Two commands delete those grids
 * outright. The two drawing commands read a text size, a text depth and a vertical offset in
 * millimetres. They clip each grid's extended plan line to the section box, then place a model
 * line at the box bottom plus the offset, with a grid-number family instance near each end.
 * Created elements go into static lists so that later runs, or the Clear command, can delete them.
 * The half-dynamic command also listens to DocumentChanged and uses an external event to redraw
 * when the section box moves, while DynamicFlag (toggled by the Switch command) is true.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Electrical;
using BriveTro;
#endregion


namespace Revit_机电工具集
{
    //删除所有视图中的3D轴网,与视图无关
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Journaling(Autodesk.Revit.Attributes.JournalingMode.NoCommandData)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    public class DeleteThreeDStaticGrid_Modified : Autodesk.Revit.UI.IExternalCommand
    {
        /// <summary>
        /// Collects every Grid that passes IsThreeDGrid and deletes each one in its own transaction
        /// inside a transaction group. Assimilate merges those transactions into one undo step, so
        /// 12 grids give 12 transactions but a single entry the user can undo. No view is read, so
        /// the result does not depend on the active view. With no matching grids, the group starts
        /// and is assimilated empty, and the command still returns Succeeded.
        /// </summary>
        public Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {

            Autodesk.Revit.UI.UIApplication uiApp = commandData.Application;
            Autodesk.Revit.DB.Document doc = uiApp.ActiveUIDocument.Document;


            FilteredElementCollector fec = new FilteredElementCollector(doc);
            // Both the category filter and the class filter apply, so the as Grid cast in the loop
            // always gets a Grid.
            fec.OfCategory(BuiltInCategory.OST_Grids).OfClass(typeof(Grid));
            List<Element> _gridlist = new List<Element>();
            // list存放3D视图内的轴网

            foreach (Element ele in fec)
            {
                Autodesk.Revit.DB.Grid g = (ele as Grid);
                if (g.IsThreeDGrid())
                {
                    _gridlist.Add(ele);
                }
            }

            TransactionGroup tg = new TransactionGroup(doc, "删除3DGrid组");

            tg.Start();

            // The elements are gathered into a list before any deletion, so the collector is not
            // walked while the document is being changed.
            foreach (Element ele in _gridlist)
            {
                Transaction t1 = new Transaction(doc, "删除3DGrid");
                t1.Start();
                doc.Delete(ele.Id);
                t1.Commit();
            }

            tg.Assimilate();

            return Result.Succeeded;



        }

    }
    //删除所有视图中的3D轴网,与视图有关
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Journaling(Autodesk.Revit.Attributes.JournalingMode.NoCommandData)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    public class DeleteAllViewThreeDStaticGrid_Modified : Autodesk.Revit.UI.IExternalCommand
    {
        /// <summary>
        /// Runs the same steps as the command above: it gathers the grids that pass IsThreeDGrid
        /// across the whole document and deletes each in its own transaction, grouped into one undo
        /// step. Nothing here reads a view.
        /// </summary>
        public Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {



            Autodesk.Revit.UI.UIApplication uiApp = commandData.Application;
            Autodesk.Revit.DB.Document doc = uiApp.ActiveUIDocument.Document;

            FilteredElementCollector fec = new FilteredElementCollector(doc);
            fec.OfCategory(BuiltInCategory.OST_Grids).OfClass(typeof(Grid));
            List<Element> _gridlist = new List<Element>();
            // list存放3D视图内的轴网

            foreach (Element ele in fec)
            {
                Autodesk.Revit.DB.Grid g = (ele as Grid);
                if (g.IsThreeDGrid())
                {
                    _gridlist.Add(ele);
                }
            }




            TransactionGroup tg = new TransactionGroup(doc, "删除3DGrid组");

            tg.Start();
            foreach (Element ele in _gridlist)
            {
                Transaction t1 = new Transaction(doc, "删除3DGrid");
                t1.Start();
                doc.Delete(ele.Id);
                t1.Commit();
            }

            tg.Assimilate();

            return Result.Succeeded;



        }

    }
    /// <summary>
    /// 半动态3D轴网
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Journaling(Autodesk.Revit.Attributes.JournalingMode.NoCommandData)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    public class HalfDYNThreeDStaticGrid_Modified : Autodesk.Revit.UI.IExternalCommand
    {
        //开启指令
        public static HalfDYNThreeDStaticGrid_Modified instance = null;
        //动态开关
        public static bool DynamicFlag = true;
        //动态轴网名称集
        public static IList<string> V3dnames = new List<string>();
        //动态轴网线集   
        public static List<Autodesk.Revit.DB.ModelCurve> mdCur = new List<Autodesk.Revit.DB.ModelCurve>();

        public static List<Autodesk.Revit.DB.ModelText> textModels = new List<Autodesk.Revit.DB.ModelText>();

        /// <summary>
        /// Grid-number family instances placed by DrawGrids, two for each drawn grid. Clear deletes
        /// them and empties the list.
        /// </summary>
        public static List<Autodesk.Revit.DB.Element > eles = new List<Element>();

        /// <summary>
        /// Set only on the object stored in instance. OnDocumentChanged raises it, and its Executed
        /// event runs OnExecuted.
        /// </summary>
        public BriveTro.ExternalEventHelper exehelper;

        /// <summary>
        /// Section box the current lines were drawn for. OnExecuted compares the view's box with it
        /// to decide whether to redraw.
        /// </summary>
        public BoundingBoxXYZ lastbox = null;

        /// <summary>
        /// Millimetres above the section box bottom at which lines and tags are placed; converted
        /// to feet where used.
        /// </summary>
        public static double Offset;

        /// <summary>
        /// Text size and depth in millimetres from the last Execute. They are static, so OnExecuted
        /// redraws with the same values.
        /// </summary>
        private static double fontsize;
        private static double depth;

        /// <summary>
        /// Incremented each time Execute attaches a DocumentChanged handler.
        /// </summary>
        public static int registerCount;

        /// <summary>
        /// Returns the registered listener. It is null before the first dynamic run and again after
        /// the flag-off path resets it.
        /// </summary>
        public static HalfDYNThreeDStaticGrid_Modified Getinstance
        {
            get
            {

                return instance;

            }
        }

        /// <summary>
        /// Checks that the active view is a 3D, orthographic view with an active section box, reads
        /// three numbers, and draws the grids once. Only a run with DynamicFlag true and no
        /// existing instance creates the listening object; later runs draw again without adding
        /// another. An invalid entry or a failed check returns Cancelled before DrawGrids is
        /// reached.
        /// </summary>
        public Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {

            Autodesk.Revit.UI.UIApplication uiApp = commandData.Application;
            Autodesk.Revit.DB.Document doc = uiApp.ActiveUIDocument.Document;
            UIDocument uidoc = commandData.Application.ActiveUIDocument;

            View _view = uidoc.ActiveView;
            // The ViewType check comes first, so the as View3D cast below always yields a View3D.
            if (_view.ViewType != ViewType.ThreeD)
            {
                System.Windows.Forms.MessageBox.Show("视图不属于3D");
                return Result.Cancelled;
            }
            View3D _view3D = _view as View3D;

            if (_view3D.IsPerspective)
            {
                System.Windows.Forms.MessageBox.Show("3D视图应设置为正交");
                return Result.Cancelled;
            }

            else if (((View3D)_view).IsSectionBoxActive == false)
            {
                System.Windows.Forms.MessageBox.Show("当前视图无剖切面框");
                return Result.Cancelled;
            }


            //文字大小
            string  _fontsize = CreationHelper.InputBoxA("输入文字大小（毫米）", "", "3.5").Trim();
            if (!BriveTro.MyValidator.CheckAllDouble(_fontsize))
            {
                TaskDialog.Show("AAAA", "请输入正确的值");
                return Result.Cancelled;
            }
            fontsize = Convert.ToDouble(_fontsize);
            //文字深度
            string _depth = CreationHelper.InputBoxA("输入文字进深（毫米）", "", "1").Trim();
            if (!BriveTro.MyValidator.CheckAllDouble(_depth))
            {
                TaskDialog.Show("AAAA", "请输入正确的值");
                return Result.Cancelled;
            }
            depth = Convert.ToDouble(_depth);





            // Example: entering 100 places lines and tags 100 mm above the section box bottom; a
            // negative value places them below it.
            string _V = CreationHelper.InputBoxA("输入垂直偏移(毫米向上为正)", "", "100").Trim();

            if (!BriveTro.MyValidator.CheckAllDouble(_V))
            {
                TaskDialog.Show("AAAA", "请输入正确的值");
                return Result.Cancelled;
            }

            Offset = Convert.ToDouble(_V);

            // GetSectionBox gives Min and Max in the box's own coordinates. The code that uses the
            // box maps them through box.Transform to get model coordinates.
            BoundingBoxXYZ box = ((View3D) _view).GetSectionBox();

            // DrawGrids returns Cancelled when no level lies at or below the box bottom or the
            // grid-number family cannot be loaded. In that case no listener is registered.
            if (DrawGrids(doc, box) == Result.Cancelled)
                return Result.Cancelled;

            //动态控制
            if (DynamicFlag == true && instance == null)
            {

                // The listener is a separate object kept in the static field. Its exehelper,
                // lastbox and handlers belong to it, not to this command object.
                instance = new HalfDYNThreeDStaticGrid_Modified();
                // The helper is built with the three alias names from GetInvkeList. OnExecuted
                // acts only when the raised name is the one made from 创建半动态.
                instance.exehelper = new BriveTro.ExternalEventHelper(instance.GetInvkeList(this.GetType(), null));
                instance.exehelper.Executed += instance.OnExecuted;

                instance.lastbox = box;

                // The handler is attached at application level, so edits in any open document
                // raise it.
                uiApp.Application.DocumentChanged += new EventHandler<Autodesk.Revit.DB.Events.DocumentChangedEventArgs>(
                    instance.OnDocumentChanged);
                registerCount++;



            }


            return Result.Succeeded;
        }

        /// <summary>
        /// 生成轴线与轴号: each 3D grid clipped to the box, at the box bottom plus Offset, tagged at both ends
        /// </summary>
        private Result DrawGrids(Document doc, BoundingBoxXYZ box)
        {
            FilteredElementCollector fec = new FilteredElementCollector(doc);

            fec.OfCategory(BuiltInCategory.OST_Grids).OfClass(typeof(Grid));

            // Levels come sorted by ascending elevation, so walking from the end finds the highest
            // level at or below the box bottom in model coordinates. Example: with levels at 0, 10
            // and 20 ft and the box bottom at 12 ft, the 10 ft level is picked; a bottom at -1 ft
            // finds none.
            IList<Autodesk.Revit.DB.Level> _levels = GetAlllevelsIndoc(doc);

            Autodesk.Revit.DB.Level _level = null;
            for (int i = _levels.Count - 1; i >= 0; i--)
            {
                if (_levels[i].Elevation <= box.Transform.OfPoint(box.Min).Z)
                {
                    _level = _levels[i];
                    break;
                }
            }

            // This check and the family check run before the transaction group starts, so
            // cancelling here leaves the model unchanged.
            if (_level == null)
            {
                System.Windows.Forms.MessageBox.Show("请检查视图范围！标高可能设置为绝对高程，可以选中一根轴线然后：修改->标高->转换为绝对高程。");
                return Result.Cancelled;
            }

            List<Element> _gridlist = new List<Element>();
            // list存放3D视图内的轴网

            foreach (Element ele in fec)
            {
                Autodesk.Revit.DB.Grid g = (ele as Grid);
                if (g.IsThreeDGrid())
                {
                    _gridlist.Add(ele);
                }
            }


            // m_Context.RvtFlatGrid supplies the family type placed as the grid number at each
            // line end.
            FamilySymbol symbol_flat = m_Context.RvtFlatGrid(doc);
            if (symbol_flat == null)
            {
                TaskDialog.Show("AAAA", "无法加载族文件");
                return Result.Cancelled;
            }


            // All lines and tags for one call are created in a single transaction, wrapped in a
            // group that Assimilate turns into one undo step.
            TransactionGroup tg = new TransactionGroup(doc, "创建2DGrid组");

            tg.Start();

            Transaction t1 = new Transaction(doc, "创建2DGrid");
            t1.Start();

            foreach (Element ele in _gridlist)
            {

                Grid ng = ele as Grid;

                //生成轴线
                KeyValuePair<Line, Grid> LineWithGridMsg = new KeyValuePair<Line, Grid>();
                // The returned line is also the Key of LineWithGridMsg. A null Key means no
                // clipped line was produced, and this grid is skipped with nothing drawn.
                Line LL = GenLineAccordingGrid_Unbound(ng,  _level,  box, out LineWithGridMsg);

                if (LineWithGridMsg.Key != null)
                {

                    XYZ start = LineWithGridMsg.Key.GetEndPoint(0);
                    XYZ end = LineWithGridMsg.Key.GetEndPoint(1);

                    XYZ MinPoint = box.Transform.OfPoint(box.Min);

                    // The clipped line keeps its X and Y while Z is replaced, so every line lies
                    // in one horizontal plane. Example: a box bottom at 10 ft with Offset 100 mm
                    // gives Z = 10 + 0.328 = 10.328 ft.
                    XYZ gridBound_start = new XYZ(start.X, start.Y, MinPoint.Z + BriveTro.UnitHleper.MetricToFeet(Offset));
                    XYZ gridBound_End = new XYZ(end.X, end.Y, MinPoint.Z + BriveTro.UnitHleper.MetricToFeet(Offset));
                    Line LL_gridBound = Line.CreateBound(gridBound_start, gridBound_End);
                    // The created curve goes into the static mdCur so Clear can delete it later.
                    mdCur.Add(CreationHelper.NewLine_WithoutTransaction_R(doc, LL_gridBound) as ModelCurve);

                    XYZ v1 = (gridBound_End - gridBound_start).Normalize();
                    XYZ v2 = (gridBound_start - gridBound_End).Normalize();

                    // Each tag is pulled inward from its end by fontsize (mm) along the line. v1 and v2
                    // point in opposite directions for that reason.
                    XYZ sp = gridBound_start + v1 * BriveTro.UnitHleper.MetricToFeet(fontsize);
                    XYZ ep = gridBound_End + v2 * BriveTro.UnitHleper.MetricToFeet(fontsize);
                 
                   
                    FamilyInstance fi_s = doc.Create.NewFamilyInstance(sp, symbol_flat, StructuralType.NonStructural); ;
                    // The family must define parameters named 轴号名称, 文字尺寸 and 深度. Each tag gets the
                    // grid's name plus the entered size and depth.
                    fi_s.LookupParameter("轴号名称").Set(ng.Name);
                    fi_s.LookupParameter("文字尺寸").Set(fontsize);
                    fi_s.LookupParameter("深度").Set(depth);
                    // Each drawn grid adds exactly two entries to eles, one for each end.
                    eles.Add(fi_s);

                    FamilyInstance fi_e = doc.Create.NewFamilyInstance(ep, symbol_flat, StructuralType.NonStructural);
                    fi_e.LookupParameter("轴号名称").Set(ng.Name);
                    fi_e.LookupParameter("文字尺寸").Set(fontsize);
                    fi_e.LookupParameter("深度").Set(depth);
                    eles.Add(fi_e);
                }


            }

            t1.Commit();
            tg.Assimilate();



            return Result.Succeeded;

        }


        //DYN
        private void OnDocumentChanged(object sender, Autodesk.Revit.DB.Events.DocumentChangedEventArgs ev)
        {

            // When DynamicFlag is off, the first change clears the static instance and this
            // object's helper and box. The handler stays attached, but with exehelper now null its
            // later calls raise nothing. The next Execute with the flag back on builds and
            // registers a new listener.
            if (DynamicFlag == false)
            {
                instance = null;
                this.exehelper = null;
                lastbox = null;
                return;
            }

            if (exehelper != null && exehelper.Count != 0)
            {

                this.exehelper.Raise(true);

            }

        }

        // 创建半动态: once the view's section box differs from lastbox, the lines and tags are cleared
        // and drawn again with the stored text size, depth and offset
        private void OnExecuted(object sender, BriveTro.ExternalEventArg e)
        {
            // Returns without action for any other event name, a switched-off flag, a non-3D
            // active view, or a view without an active section box.
            View3D view = e.App.ActiveUIDocument.ActiveView as View3D;
            if (e.Name != GetType().GenerateClassAliasWithResultSuffix("创建半动态") || !DynamicFlag || view == null || !view.IsSectionBoxActive)
                return;
            BoundingBoxXYZ box = view.GetSectionBox();
            // The corners are compared in model coordinates. The redraw below changes the
            // document, which raises DocumentChanged again; on that pass the box equals lastbox
            // and the method returns, so the redraw does not repeat.
            if (box.Transform.OfPoint(box.Min).IsAlmostEqualTo(lastbox.Transform.OfPoint(lastbox.Min))
                && box.Transform.OfPoint(box.Max).IsAlmostEqualTo(lastbox.Transform.OfPoint(lastbox.Max)))
                return;
            // lastbox is updated before drawing, so this box counts as handled even if DrawGrids
            // cancels.
            lastbox = box;
            // Clear deletes the lines and tags tracked in the static lists. DrawGrids then places
            // new ones using the fontsize, depth and Offset stored by the last Execute.
            HalfDYNThreeDStaticGrid_Modified_Clear.Clear(e.App.ActiveUIDocument.Document);
            DrawGrids(e.App.ActiveUIDocument.Document, box);
        }

        /// <summary>
        /// 获取文档中所有标高
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        private IList<Autodesk.Revit.DB.Level> GetAlllevelsIndoc(Document document)
        {
            // Sorting by ascending Elevation is what lets DrawGrids take the first match while
            // walking from the end.
            FilteredElementCollector fec = new FilteredElementCollector(document);
            IList<Autodesk.Revit.DB.Element> Alllevelss = fec.OfClass(typeof(Autodesk.Revit.DB.Level)).ToElements();
            IList<Autodesk.Revit.DB.Level> _kk = new List<Autodesk.Revit.DB.Level>();(

            from Autodesk.Revit.DB.Level n in Alllevelss
            orderby n.Elevation ascending
            select n).ToList().ForEach(n => _kk.Add(n));
            return _kk;
        }

        /// <summary>
        /// 生成轴线
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="l"></param>
        /// <param name="box"></param>
        /// <param name="LineWithGridMsg"></param>
        /// <returns></returns>
        public static Line GenLineAccordingGrid_Unbound(Grid grid, Autodesk.Revit.DB.Level l, BoundingBoxXYZ box, out KeyValuePair<Line, Grid> LineWithGridMsg)
        {

            //超出3D边界的轴线，在即使强制生成其在3D边界的投影，Revit并不会产生轴线，这种情况下指派Z高度为0，原始创建的轴线
            Line no3D_normalGrid = grid.Curve as Line;
            // Expects the grid's curve to be a Line; only its two endpoints are used.
            XYZ end_point_s_no3D = no3D_normalGrid.GetEndPoint(0);
            XYZ end_point_e_no3D = no3D_normalGrid.GetEndPoint(1);
            XYZ no3DVector = new XYZ(end_point_e_no3D.X - end_point_s_no3D.X, end_point_e_no3D.Y - end_point_s_no3D.Y, 0);
            XYZ no3DVector_normalized = no3DVector.Normalize().Multiply(BriveTro.UnitHleper.MetricToFeet(50000));//轴线两端各延长50000



            // The flattened, normalised direction pushes both ends outward, with Z set to 0.
            // Example: a grid from (0,0) to (10,0) ft becomes a line from about (-164.04,0,0) to
            // (174.04,0,0), since 50000 mm is about 164.04 ft.
            XYZ NEW_s_laye = new XYZ(end_point_s_no3D.X - no3DVector_normalized.X, end_point_s_no3D.Y - no3DVector_normalized.Y, 0);
            XYZ NEW_e_laye = new XYZ(end_point_e_no3D.X + no3DVector_normalized.X, end_point_e_no3D.Y + no3DVector_normalized.Y, 0);
            Autodesk.Revit.DB.Line unboundline = Line.CreateBound(NEW_s_laye, NEW_e_laye);



            // Common.ProjectLocAndCrossXyz takes the section box and the extended line. The first
            // two points it returns are used as the clipped ends.
            IList<XYZ> _projectAndIntersection =
                Common.ProjectLocAndCrossXyz(box, unboundline);
            // A null or one-point result shows a message and returns null with a null Key, which
            // both callers treat as a grid to skip.
            if (_projectAndIntersection == null || _projectAndIntersection.Count < 2)
            {
                System.Windows.Forms.MessageBox.Show("加载轴网异常，尝试重新加载");
                LineWithGridMsg = new KeyValuePair<Line, Grid>(null, grid);
                return null;

            }
            else
            {
                // Each point is dropped to Z = 0 by subtracting its own Z.
                // Common.Get3DLineIntersectBox then trims the flat line against the box, and its
                // result is both returned and stored as the Key.
                XYZ end_point_s = _projectAndIntersection[0].Subtract(new XYZ(0, 0, _projectAndIntersection[0].Z));
                XYZ end_point_e = _projectAndIntersection[1].Subtract(new XYZ(0, 0, _projectAndIntersection[1].Z));
                Autodesk.Revit.DB.Line relyline = Line.CreateBound(end_point_s, end_point_e);

                Line resetline = Common.Get3DLineIntersectBox(relyline, box);

                LineWithGridMsg = new KeyValuePair<Line, Grid>(resetline, grid);

                return resetline;
            }

        }

        /// <summary>
        /// 新旧包方法
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        public static double GetBoxDeltaY(BoundingBoxXYZ box)
        {
            // Uses Min and Max as stored, in the box's own coordinates, without box.Transform.
            // Example: Min (0,0,0) and Max (20,10,5) give 10 here, 20 for X and 5 for Z.
            return box.Max.Y - box.Min.Y;
        }
        public static double GetBoxDeltaX(BoundingBoxXYZ box)
        {
            return box.Max.X - box.Min.X;
        }
        public static double GetBoxDeltaZ(BoundingBoxXYZ box)
        {
            return box.Max.Z - box.Min.Z;
        }

        //外挂调用接口
        public IList<string> GetInvkeList(Type O, object app)
        {

            // Builds and immediately invokes a function returning three alias names made from type
            // O, for create, clear and toggle. This list, in this order, is what the
            // ExternalEventHelper constructor receives.
            return new Func<IList<string>>(() =>
            {
                //外挂集
                {
                    List<string> out_invokeTreeof = new List<string>();

                    out_invokeTreeof.Add(O.GenerateClassAliasWithResultSuffix("创建半动态"));
                    out_invokeTreeof.Add(O.GenerateClassAliasWithResultSuffix("清除半动态"));
                    out_invokeTreeof.Add(O.GenerateClassAliasWithResultSuffix("开关动态"));

                    return out_invokeTreeof;


                }

            }).Invoke();




        }


    }
    //halfdyn
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Journaling(Autodesk.Revit.Attributes.JournalingMode.NoCommandData)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    public class HalfDYNThreeDStaticGrid_Modified_Switch : Autodesk.Revit.UI.IExternalCommand
    {
        /// <summary>
        /// Flips the static DynamicFlag and shows its new value. Turning it off stops redraws at
        /// once, since OnExecuted checks the flag, and the next document change resets the
        /// listener. Turning it on attaches nothing by itself; if the listener was reset, only the
        /// next run of the half-dynamic command attaches a new one.
        /// </summary>
        public Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {


            HalfDYNThreeDStaticGrid_Modified.DynamicFlag = !HalfDYNThreeDStaticGrid_Modified.DynamicFlag;
            TaskDialog.Show("AAA", "开关动态:" + HalfDYNThreeDStaticGrid_Modified.DynamicFlag.ToString());
            return Result.Succeeded;



        }


    }
    /// <summary>
    /// Command and static helper that delete the lines and grid-number tags tracked by
    /// HalfDYNThreeDStaticGrid_Modified. OnExecuted also calls the static Clear before each redraw.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Journaling(Autodesk.Revit.Attributes.JournalingMode.NoCommandData)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    public class HalfDYNThreeDStaticGrid_Modified_Clear : Autodesk.Revit.UI.IExternalCommand
    {
        public Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            Clear(commandData.Application.ActiveUIDocument.Document);
            return Result.Succeeded;
        }

        public static void Clear(Document doc)
        {

            // The lists are static, so only lines and tags created in this session are known here.
            // Items from earlier sessions stay in the model; items already deleted or of another
            // document are skipped.
            if (HalfDYNThreeDStaticGrid_Modified.mdCur.Count > 0 )
            {
                // Each deletion gets its own transaction inside a group that Assimilate merges
                // into one undo step. Lines and tags are handled in two separate groups.
                TransactionGroup tg = new TransactionGroup(doc, "清除动态线");
                tg.Start();
                {
                    foreach (var ele in HalfDYNThreeDStaticGrid_Modified.mdCur)
                    {
                        if (!ele.IsValidObject || !ele.Document.Equals(doc)) continue;
                        Transaction t = new Transaction(doc, "清除动态线");
                        t.Start();
                        {
                            doc.Delete(ele.Id);
                        }
                        t.Commit();
                    }
                    // The list is emptied even when entries were skipped, so skipped elements are
                    // no longer tracked.
                    HalfDYNThreeDStaticGrid_Modified.mdCur.Clear();
                }
                tg.Assimilate();
            }

             if (HalfDYNThreeDStaticGrid_Modified.eles.Count > 0)
            {
                TransactionGroup tg = new TransactionGroup(doc, "清除动态轴号");
                tg.Start();
                {
                    foreach (var ele in HalfDYNThreeDStaticGrid_Modified.eles)
                    {
                        if (!ele.IsValidObject || !ele.Document.Equals(doc)) continue;
                        Transaction t = new Transaction(doc, "清除动态轴号");
                        t.Start();
                        {
                            doc.Delete(ele.Id);
                        }
                        t.Commit();
                    }
                    HalfDYNThreeDStaticGrid_Modified.eles.Clear();
                }
                tg.Assimilate();
            }



        }


    }
    /// <summary>
    /// 静态3D轴网
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Journaling(Autodesk.Revit.Attributes.JournalingMode.NoCommandData)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    public class ThreeDStaticGrid_Modified : Autodesk.Revit.UI.IExternalCommand
    {
        /// <summary>
        /// Set to the first command object that completes a run. That object also holds lastbox and
        /// the DocumentChanged handler.
        /// </summary>
        public static ThreeDStaticGrid_Modified instance = null;
        //轴网名称集
        public static IList<string> V3dnames = new List<string>();
        //轴网线集
        public static List<Autodesk.Revit.DB.ModelCurve> mdCur = new List<Autodesk.Revit.DB.ModelCurve>();

        public static List<Autodesk.Revit.DB.ModelText> textModels = new List<Autodesk.Revit.DB.ModelText>();

        /// <summary>
        /// Tags from the last run. The next run deletes them before drawing.
        /// </summary>
        public static List<Autodesk.Revit.DB.Element> eles = new List<Element>();

        public BriveTro.ExternalEventHelper exehelper;

        public BoundingBoxXYZ lastbox = null;

        public static double Offset;

        public static double fontsize;
        public static double depth;

        public static ThreeDStaticGrid_Modified Getinstance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Runs the same checks and three inputs as the half-dynamic command, but first removes its
        /// own earlier lines and tags and then draws new ones, all in one transaction group. A
        /// repeated run therefore replaces the previous output instead of adding to it. It keeps
        /// its own static lists, separate from the half-dynamic command's.
        /// </summary>
        public Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            Autodesk.Revit.UI.UIApplication uiApp = commandData.Application;
            Autodesk.Revit.DB.Document doc = uiApp.ActiveUIDocument.Document;

            // The as View3D cast both tests the view type and gives the typed view; a non-3D view
            // yields null.
            View3D _view3D = uiApp.ActiveUIDocument.ActiveView as View3D;
            if (_view3D == null)
            {
                System.Windows.Forms.MessageBox.Show("视图不属于3D");
                return Result.Cancelled;
            }
            if (_view3D.IsPerspective)
            {
                System.Windows.Forms.MessageBox.Show("3D视图应设置为正交");
                return Result.Cancelled;
            }
            if (!_view3D.IsSectionBoxActive)
            {
                System.Windows.Forms.MessageBox.Show("当前视图无剖切面框");
                return Result.Cancelled;
            }

            //文字大小、进深与垂直偏移
            string _fontsize = CreationHelper.InputBoxA("输入文字大小（毫米）", "", "3.5").Trim();
            if (!BriveTro.MyValidator.CheckAllDouble(_fontsize))
            {
                TaskDialog.Show("AAAA", "请输入正确的值");
                return Result.Cancelled;
            }
            fontsize = Convert.ToDouble(_fontsize);

            string _depth = CreationHelper.InputBoxA("输入文字进深（毫米）", "", "1").Trim();
            if (!BriveTro.MyValidator.CheckAllDouble(_depth))
            {
                TaskDialog.Show("AAAA", "请输入正确的值");
                return Result.Cancelled;
            }
            depth = Convert.ToDouble(_depth);

            string _V = CreationHelper.InputBoxA("输入垂直偏移(毫米向上为正)", "", "100").Trim();
            if (!BriveTro.MyValidator.CheckAllDouble(_V))
            {
                TaskDialog.Show("AAAA", "请输入正确的值");
                return Result.Cancelled;
            }
            Offset = Convert.ToDouble(_V);

            BoundingBoxXYZ box = _view3D.GetSectionBox();
            // The box minimum in model coordinates sets both the level search and the Z of every
            // drawn line. LastOrDefault over the ascending list then gives the highest level at or
            // below it.
            XYZ minPoint = box.Transform.OfPoint(box.Min);

            //剖切框底部以下最高的标高
            Autodesk.Revit.DB.Level _level = GetAlllevelsIndoc(doc).LastOrDefault(lv => lv.Elevation <= minPoint.Z);
            // Checked before the group starts, so cancelling here changes nothing in the model.
            if (_level == null)
            {
                System.Windows.Forms.MessageBox.Show("请检查视图范围！标高可能设置为绝对高程，可以选中一根轴线然后：修改->标高->转换为绝对高程。");
                return Result.Cancelled;
            }

            // Filtered by category, then by class, then by IsThreeDGrid, which gives a typed list
            // with no later casts.
            List<Grid> _gridlist = new FilteredElementCollector(doc)
                .OfCategory(BuiltInCategory.OST_Grids).OfClass(typeof(Grid))
                .Cast<Grid>().Where(g => g.IsThreeDGrid()).ToList();

            FamilySymbol symbol_flat = m_Context.RvtFlatGrid(doc);
            if (symbol_flat == null)
            {
                TaskDialog.Show("AAAA", "无法加载族文件");
                return Result.Cancelled;
            }

            // Deleting the previous output and creating the new one share this group. Assimilate
            // turns the per-element deletions and the creation transaction into one undo step.
            TransactionGroup tg = new TransactionGroup(doc, "创建3DGrid组");
            tg.Start();

            //清除上次生成的轴线与轴号
            foreach (ModelCurve mc in mdCur)
            {
                // Entries may already be gone, for example deleted by hand or from a closed
                // document, or belong to another open document. Those are skipped, not deleted here.
                if (mc == null || !mc.IsValidObject || !mc.Document.Equals(doc))
                    continue;
                Transaction t = new Transaction(doc, "清除轴线");
                t.Start();
                doc.Delete(mc.Id);
                t.Commit();
            }
            mdCur.Clear();

            foreach (Element ele in eles)
            {
                if (ele == null || !ele.IsValidObject || !ele.Document.Equals(doc))
                    continue;
                Transaction t = new Transaction(doc, "清除轴号");
                t.Start();
                doc.Delete(ele.Id);
                t.Commit();
            }
            eles.Clear();

            Transaction tc = new Transaction(doc, "创建3DGrid");
            tc.Start();
            // z is computed once, so every line and tag lies at the box bottom plus Offset
            // millimetres. Example: Offset -200 with the bottom at 0 ft gives about -0.656 ft.
            double z = minPoint.Z + BriveTro.UnitHleper.MetricToFeet(Offset);
            foreach (Grid grid in _gridlist)
            {
                KeyValuePair<Line, Grid> lineWithGrid;
                // The return value is not needed here, because the out Key carries the same
                // clipped line; a null Key skips the grid.
                GenLineAccordingGrid_Unbound(grid, _level, box, out lineWithGrid);
                if (lineWithGrid.Key == null)
                    continue;

                XYZ a = lineWithGrid.Key.GetEndPoint(0);
                XYZ b = lineWithGrid.Key.GetEndPoint(1);
                XYZ p0 = new XYZ(a.X, a.Y, z);
                XYZ p1 = new XYZ(b.X, b.Y, z);
                mdCur.Add(CreationHelper.NewLine_WithoutTransaction_R(doc, Line.CreateBound(p0, p1)) as ModelCurve);

                XYZ dir = (p1 - p0).Normalize();
                // One tag sits at each end, moved inward along the line by fontsize. Example: with
                // fontsize 3.5, each tag is 3.5 mm in from its end. A clipped line shorter than twice
                // that puts the two tags past each other.
                foreach (XYZ tagPoint in new[] { p0 + dir * BriveTro.UnitHleper.MetricToFeet(fontsize), p1 - dir * BriveTro.UnitHleper.MetricToFeet(fontsize) })
                {
                    FamilyInstance fi = doc.Create.NewFamilyInstance(tagPoint, symbol_flat, StructuralType.NonStructural);
                    fi.LookupParameter("轴号名称").Set(grid.Name);
                    fi.LookupParameter("文字尺寸").Set(fontsize);
                    fi.LookupParameter("深度").Set(depth);
                    eles.Add(fi);
                }
            }
            tc.Commit();

            tg.Assimilate();

            // Only the first completed run attaches the handler and records lastbox. Later runs on
            // other command objects leave instance unchanged.
            if (instance == null)
            {
                instance = this;
                lastbox = box;
                uiApp.Application.DocumentChanged += new EventHandler<Autodesk.Revit.DB.Events.DocumentChangedEventArgs>(OnDocumentChanged);
            }

            return Result.Succeeded;
        }

        private void OnDocumentChanged(object sender, Autodesk.Revit.DB.Events.DocumentChangedEventArgs ev)
        {
            // Raises the external event only when exehelper has been assigned and holds at least
            // one name.
            if (exehelper != null && exehelper.Count != 0)
            {
                exehelper.Raise(true);
            }
        }

        /// <summary>
        /// 获取文档中所有标高,按高程升序
        /// </summary>
        private IList<Autodesk.Revit.DB.Level> GetAlllevelsIndoc(Document document)
        {
            // Ascending order by Elevation is what lets LastOrDefault in Execute return the
            // highest qualifying level.
            return new FilteredElementCollector(document)
                .OfClass(typeof(Autodesk.Revit.DB.Level))
                .Cast<Autodesk.Revit.DB.Level>()
                .OrderBy(n => n.Elevation)
                .ToList();
        }

        /// <summary>
        /// 生成轴线
        /// </summary>
        public static Line GenLineAccordingGrid_Unbound(Grid grid, Autodesk.Revit.DB.Level l, BoundingBoxXYZ box, out KeyValuePair<Line, Grid> LineWithGridMsg)
        {
            // Delegates to the half-dynamic implementation, so both commands clip lines the same
            // way.
            return HalfDYNThreeDStaticGrid_Modified.GenLineAccordingGrid_Unbound(grid, l, box, out LineWithGridMsg);
        }

        public static double GetBoxDeltaY(BoundingBoxXYZ box)
        {
            // Same as the half-dynamic helpers: width along each axis from the box's untransformed
            // Min and Max.
            return box.Max.Y - box.Min.Y;
        }
        public static double GetBoxDeltaX(BoundingBoxXYZ box)
        {
            return box.Max.X - box.Min.X;
        }
        public static double GetBoxDeltaZ(BoundingBoxXYZ box)
        {
            return box.Max.Z - box.Min.Z;
        }
    }


    #region AddInfoForm

    /// <summary>
    /// A fixed-size, top-most tool window with no taskbar entry, centred on screen, holding one
    /// blue label in a 15-point font.
    /// </summary>
    public class DYNThreeDStaticGridHints : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Label label1;

        public DYNThreeDStaticGridHints()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Follows the standard dispose pattern: components is released only on an explicit
            // Dispose call, and only if the designer created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(101, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(228, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "选中剖切视图显示3D轴网";
            // 
            // AddInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 114);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "3D轴网";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
    #endregion
}
