/*
 * Drives the add-in's commands, forms, selection filters and helpers inside a hosted Revit model
 * loaded from a test data file, then checks the elements left in the document. Open writes the
 * scripted pick answers to a temporary file, one per line, and gives it to the host with the
 * model; each call yields its own document, so some tests open a second project to see that a
 * command leaves that project's own lines alone. Answering runs a command while a WinForms timer
 * fills in and confirms the modal dialogs it opens, collecting their texts for message checks.
 * Modeless forms are driven by clicking their buttons by name or text. Lengths are in feet, the
 * API's internal unit, so millimetre inputs are divided by 304.8.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Revit_机电工具集;
using Xunit;

public class SampleTests
{
    /// <summary>
    /// The temporary file is not deleted; each line is one answer for the host, given in order.
    /// </summary>
    private static UIApplication Open(params string[] picks)
    {
        string picksFile = Path.GetTempFileName();
        File.WriteAllLines(picksFile, picks);
        return RevitHost.Program.Open(TestData.File("017", "model.txt"), picksFile);
    }

    /// <summary>
    /// Lists the document's elements of class T; used to count model lines, grids and family
    /// instances after a command.
    /// </summary>
    private static List<T> All<T>(Document doc) where T : Element => new FilteredElementCollector(doc).OfClass(typeof(T)).Cast<T>().ToList();

    /// <summary>Runs the action while a timer answers the modal dialogs it opens (the text boxes get the inputs in turn) and returns their texts.</summary>
    private static List<string> Answering(Action run, params string[] inputs)
    {
        // Texts are collected one per dialog, in the order the dialogs were answered.
        var texts = new List<string>();
        var queue = new Queue<string>(inputs);
        // A 50 ms WinForms timer still ticks while a modal dialog runs its own message loop, which
        // is what lets this handler reach the dialogs.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // The list is copied first because clicking closes forms and changes OpenForms while
            // it is being walked.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                List<Control> controls = Flatten(f).ToList();
                // Mono's message box paints its text (field msgbox_text)
                object painted = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f);
                // The field's value is null on other forms, and concatenating null adds nothing,
                // so only the label texts remain.
                texts.Add(painted + string.Join(" ", controls.OfType<Label>().Select(c => c.Text)));
                TextBox box = controls.OfType<TextBox>().FirstOrDefault();
                // A text box is filled from the next input; a dialog with a text box beyond the
                // given inputs makes Dequeue throw.
                if (box != null) box.Text = queue.Dequeue();
                (f.AcceptButton as Button ?? controls.OfType<Button>().FirstOrDefault())?.PerformClick();
                // If the click did not close the form, setting DialogResult ends its modal loop.
                if (f.Visible) f.DialogResult = DialogResult.OK;
            }
        };
        timer.Start();
        // The finally stops the timer even when the command throws, so later dialogs are not
        // answered by accident.
        try { run(); } finally { timer.Stop(); }
        return texts;
    }

    /// <summary>
    /// Depth-first: each control comes before its own children.
    /// </summary>
    private static IEnumerable<Control> Flatten(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Flatten(x)));

    [Theory]
    [InlineData(typeof(DeleteThreeDStaticGrid_Modified))]
    [InlineData(typeof(DeleteAllViewThreeDStaticGrid_Modified))]
    public void DeleteGrids_RemovesStraightGridsKeepsArcGrid(Type command)
    {
        UIApplication uiapp = Open();
        // Both commands must leave only the arc grid named "R".
        Assert.Equal(Result.Succeeded, RevitHost.Program.Execute((IExternalCommand)Activator.CreateInstance(command), uiapp, out _));
        Assert.Equal(new[] { "R" }, All<Grid>(uiapp.ActiveUIDocument.Document).Select(g => g.Name));
    }

    [Fact]
    public void ThreeDGrid_ClipsGridsToSectionBox_TagsBothEnds_ClearRemovesThem()
    {
        UIApplication uiapp = Open();
        Document doc = uiapp.ActiveUIDocument.Document;
        var view = (View3D)doc.ActiveView;
        // A box 30 by 20 ft in plan, from 2 ft to 12 ft high.
        using (var t = new Transaction(doc, "box")) { t.Start(); view.SetSectionBox(new BoundingBoxXYZ { Min = new XYZ(0, 0, 2), Max = new XYZ(30, 20, 12) }); t.Commit(); }
        Result result = Result.Failed;
        // The three inputs go to the first three text-box dialogs in order, so any messages come
        // after them.
        List<string> dialogs = Answering(() => result = RevitHost.Program.Execute(new HalfDYNThreeDStaticGrid_Modified(), uiapp, out _), "2", "1", "304.8");
        Assert.Equal(Result.Succeeded, result);
        // grid 9 misses the box: one message for it, no line
        Assert.Single(dialogs.Skip(3), d => d.Contains("加载轴网异常"));
        List<Line> lines = All<ModelCurve>(doc).Select(m => (Line)m.GeometryCurve).ToList();
        // Three grids fall inside the box, so three model lines; the missed grid gives none.
        Assert.Equal(3, lines.Count);
        // grid 1 clipped to the box's plan extent, laid at the box bottom plus 304.8 mm (1 ft)
        Assert.Contains(lines, l => l.GetEndPoint(0).IsAlmostEqualTo(new XYZ(5, 0, 3)) && l.GetEndPoint(1).IsAlmostEqualTo(new XYZ(5, 20, 3)));
        Assert.Contains(lines, l => l.GetEndPoint(0).IsAlmostEqualTo(new XYZ(0, 10, 3)) && l.GetEndPoint(1).IsAlmostEqualTo(new XYZ(30, 10, 3)));
        // Rebuilt on every call because the tag instances change between checks.
        Func<List<FamilyInstance>> tags = () => All<FamilyInstance>(doc).Where(f => f.Symbol.FamilyName == m_Context.FlatGridFamily).ToList();
        // Two tags per drawn grid, one at each end, sorted by the tag's name parameter.
        Assert.Equal(new[] { "1", "1", "2", "2", "A", "A" }, tags().Select(f => f.LookupParameter("轴号名称").AsString()).OrderBy(n => n));
        // each tag sits the text size, 2 mm, in from its end
        Assert.Contains(tags(), f => ((LocationPoint)f.Location).Point.IsAlmostEqualTo(new XYZ(5, 2 / 304.8, 3)));
        Assert.All(tags(), f => Assert.Equal(2, f.LookupParameter("文字尺寸").AsDouble()));

        // the section box shrunk: the change's create event redraws the grids in it with the stored numbers (grid 2 now misses it)
        Answering(() => { using (var t = new Transaction(doc, "box")) { t.Start(); view.SetSectionBox(new BoundingBoxXYZ { Min = new XYZ(0, 0, 2), Max = new XYZ(20, 20, 12) }); t.Commit(); } });
        lines = All<ModelCurve>(doc).Select(m => (Line)m.GeometryCurve).ToList();
        Assert.Equal(2, lines.Count);
        // Grid A's line is now clipped to x 0 to 20.
        Assert.Contains(lines, l => l.GetEndPoint(0).IsAlmostEqualTo(new XYZ(0, 10, 3)) && l.GetEndPoint(1).IsAlmostEqualTo(new XYZ(20, 10, 3)));
        Assert.Equal(new[] { "1", "1", "A", "A" }, tags().Select(f => f.LookupParameter("轴号名称").AsString()).OrderBy(n => n));
        Assert.All(tags(), f => Assert.Equal(2, f.LookupParameter("文字尺寸").AsDouble()));
        Assert.Equal(Result.Succeeded, RevitHost.Program.Execute(new HalfDYNThreeDStaticGrid_Modified_Clear(), uiapp, out _));
        Assert.Empty(All<ModelCurve>(doc));
        Assert.Empty(tags());
        // switched off, the next change drops the redraw
        RevitHost.Program.Execute(new HalfDYNThreeDStaticGrid_Modified_Switch(), uiapp, out _);
        // Any committed change triggers the update; here an element is deleted only to produce
        // one.
        using (var t = new Transaction(doc, "change")) { t.Start(); doc.Delete(new ElementId(14)); t.Commit(); }
        Assert.Null(HalfDYNThreeDStaticGrid_Modified.Getinstance);
        // Executing the switch again turns the redraw back on for the runs below.
        RevitHost.Program.Execute(new HalfDYNThreeDStaticGrid_Modified_Switch(), uiapp, out _);
        // drawn again here, then cleared from another open project: that project keeps its own lines
        Answering(() => RevitHost.Program.Execute(new HalfDYNThreeDStaticGrid_Modified(), uiapp, out _), "2", "1", "304.8");
        Document docB = Open().ActiveUIDocument.Document;
        // Sixty lines drawn directly in the second project, none of them grid lines.
        using (var t = new Transaction(docB, "lines")) { t.Start(); for (int i = 0; i < 60; i++) BriveTro.CreationHelper.NewLine_WithoutTransaction_R(docB, Line.CreateBound(new XYZ(i, 40, 0), new XYZ(i, 41, 0))); t.Commit(); }
        // Clearing the second project must leave its own 60 lines in place.
        HalfDYNThreeDStaticGrid_Modified_Clear.Clear(docB);
        Assert.Equal(60, All<ModelCurve>(docB).Count);
    }

    [Fact]
    public void ThreeDGrid_RefusesViewWithoutSectionBoxAndBadNumbers()
    {
        UIApplication uiapp = Open();
        Result result = Result.Succeeded;
        // The active 3D view has no section box yet, so the command stops with a message and
        // Cancelled.
        List<string> dialogs = Answering(() => result = RevitHost.Program.Execute(new ThreeDStaticGrid_Modified(), uiapp, out _));
        Assert.Equal(Result.Cancelled, result);
        Assert.Contains(dialogs, d => d.Contains("当前视图无剖切面框"));

        Document doc = uiapp.ActiveUIDocument.Document;
        using (var t = new Transaction(doc, "box")) { t.Start(); ((View3D)doc.ActiveView).SetSectionBox(new BoundingBoxXYZ { Min = new XYZ(0, 0, 2), Max = new XYZ(30, 20, 12) }); t.Commit(); }
        // These inputs are refused, so the command cancels before drawing anything.
        Answering(() => result = RevitHost.Program.Execute(new ThreeDStaticGrid_Modified(), uiapp, out _), "3.5", "abc");
        Assert.Equal(Result.Cancelled, result);
        Assert.Empty(All<ModelCurve>(doc));
        // drawn in this project, then in another open one: the second run deletes none of the other project's own lines
        Answering(() => result = RevitHost.Program.Execute(new ThreeDStaticGrid_Modified(), uiapp, out _), "2", "1", "304.8");
        // Three grids in the box give three lines, as in the dynamic test.
        Assert.Equal(3, All<ModelCurve>(doc).Count);
        // grid 1's tags sit the text size, 2 mm, in from each end of its line (5,0,3)-(5,20,3)
        List<XYZ> tagPoints = All<FamilyInstance>(doc).Select(f => ((LocationPoint)f.Location).Point).ToList();
        Assert.Contains(tagPoints, p => p.IsAlmostEqualTo(new XYZ(5, 2 / 304.8, 3)));
        // The far tag sits 2 mm (2 / 304.8 ft) in from the line's end at y = 20.
        Assert.Contains(tagPoints, p => p.IsAlmostEqualTo(new XYZ(5, 20 - 2 / 304.8, 3)));
        UIApplication other = Open();
        Document docB = other.ActiveUIDocument.Document;
        // The second project gets the same box plus 12 lines of its own.
        using (var t = new Transaction(docB, "lines")) { t.Start(); ((View3D)docB.ActiveView).SetSectionBox(new BoundingBoxXYZ { Min = new XYZ(0, 0, 2), Max = new XYZ(30, 20, 12) }); for (int i = 0; i < 12; i++) BriveTro.CreationHelper.NewLine_WithoutTransaction_R(docB, Line.CreateBound(new XYZ(i, 40, 0), new XYZ(i, 41, 0))); t.Commit(); }
        Answering(() => result = RevitHost.Program.Execute(new ThreeDStaticGrid_Modified(), other, out _), "2", "1", "304.8");
        Assert.Equal(Result.Succeeded, result);
        // Its own 12 lines plus the 3 grid lines: 15.
        Assert.Equal(15, All<ModelCurve>(docB).Count);
    }

    [Fact]
    public void ReplaceElements_RecreatesEveryInstanceOfPickedFamilyWithReplacementTurned()
    {
        // The two picks answer the form's two family picks: pumps to be replaced, the fan as
        // replacement.
        UIApplication uiapp = Open("element 45", "element 47");
        Document doc = uiapp.ActiveUIDocument.Document;
        Assert.Equal(Result.Succeeded, RevitHost.Program.Execute(new ReplaceElements_cmd(), uiapp, out _));
        // The command shows a modeless form and returns Succeeded while the form stays open.
        Form form = Application.OpenForms.Cast<Form>().Single(f => f is ReplaceElements_F1);
        // The lambda captures the variable, so after form is reassigned below it clicks the new
        // form's buttons; a missing button name is skipped silently.
        Action<string> click = name => Flatten(form).OfType<Button>().SingleOrDefault(b => b.Name == name)?.PerformClick();
        try
        {
            // Replace pressed before any search replaces nothing and leaves the form working
            click("replaceFamily");
            click("selectFamily");
            click("tobeChangedFamily");
            click("searchFamily");
            // the search selects both pumps (types P1 and P2), not the fan
            Assert.Equal(new[] { 45, 46 }, uiapp.ActiveUIDocument.Selection.GetElementIds().Select(i => i.IntegerValue));
            click("replaceFamily");
        }
        finally { form.Close(); }
        // Both picked-family instances are deleted, not moved.
        Assert.Null(doc.GetElement(new ElementId(45)));
        Assert.Null(doc.GetElement(new ElementId(46)));
        List<FamilyInstance> fans = All<FamilyInstance>(doc).Where(f => f.Symbol.Name == "F1" && f.Category.Name == "机械设备").ToList();
        // The original fan plus the two replacements.
        Assert.Equal(3, fans.Count);
        FamilyInstance turned = fans.Single(f => ((LocationPoint)f.Location).Point.IsAlmostEqualTo(new XYZ(10, 0, 0)));
        // The replacement at the pump's place is turned so its hand orientation lies along Y, on
        // level 1.
        Assert.True(turned.HandOrientation.IsAlmostEqualTo(XYZ.BasisY));
        Assert.Equal(1, turned.LevelId.IntegerValue);

        // a level chosen in the level combo is the one the replacements go on
        uiapp = Open("element 47", "element 47");
        Assert.Equal(Result.Succeeded, RevitHost.Program.Execute(new ReplaceElements_cmd(), uiapp, out _));
        form = Application.OpenForms.Cast<Form>().Single(f => f is ReplaceElements_F1);
        try
        {
            click("selectFamily");
            click("tobeChangedFamily");
            // The string must equal one of the combo's items for the selection to take.
            Flatten(form).OfType<ComboBox>().Single(c => c.Name == "comboBox_biaogao").SelectedItem = "4.000";
            click("searchFamily");
            click("replaceFamily");
        }
        finally { form.Close(); }
        // the fan 47 and the fixture 50 (family Fan) are replaced on level 2
        Assert.Equal(new[] { 2, 2 }, All<FamilyInstance>(uiapp.ActiveUIDocument.Document).Where(f => f.Symbol.Name == "F1").Select(f => f.LevelId.IntegerValue));
    }

    [Fact]
    public void RotateValves_TurnsPickedFittingAboutItsHandOrientation()
    {
        UIApplication uiapp = Open("element 37", "element 30");
        Document doc = uiapp.ActiveUIDocument.Document;
        Assert.Equal(Result.Succeeded, RevitHost.Program.Execute(new RotateValves(), uiapp, out _));
        // The rotate command also leaves a modeless form open.
        var form = Application.OpenForms.OfType<Revit_机电工具集.旋转阀门.RotateValveForm>().Single();
        form.comboBox1.Text = "90";
        Flatten(form).OfType<Button>().Single(b => b.Text == "确定").PerformClick();
        // the run along Y now stands along Z
        var ends = ((FamilyInstance)doc.GetElement(new ElementId(37))).MEPModel.ConnectorManager.Connectors.Cast<Connector>().Select(c => c.Origin).ToList();
        // The fitting's connector ends, which ran along Y, now lie 0.5 ft below and above its
        // centre along Z.
        Assert.True(ends[0].IsAlmostEqualTo(new XYZ(5, 5, -0.5)) && ends[1].IsAlmostEqualTo(new XYZ(5, 5, 0.5)));
        // a pipe is refused by the fitting filter: the pick runs out, nothing turns
        form.checkBox1.Checked = true;
        Flatten(form).OfType<Button>().Single(b => b.Text == "确定").PerformClick();
        Assert.True(((FamilyInstance)doc.GetElement(new ElementId(37))).MEPModel.ConnectorManager.Connectors.Cast<Connector>().First().Origin.IsAlmostEqualTo(new XYZ(5, 5, -0.5)));
        form.Close();
        // Closing the modeless form disposes it.
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void SharedParameter_BoundToPipesOnce_MissingGroupIsCreatedInFile()
    {
        Document doc = Open().ActiveUIDocument.Document;
        string file = Path.GetTempFileName();
        // A tab-separated shared parameter file with one group, id 1, and one text parameter in
        // it.
        File.WriteAllLines(file, new[] { "*GROUP\tID\tNAME", "GROUP\t1\t管道",
            "*PARAM\tGUID\tNAME\tDATATYPE\tDATACATEGORY\tGROUP\tVISIBLE\tDESCRIPTION\tUSERMODIFIABLE",
            "PARAM\t5b2b7b8e-4c1f-4d8e-9a51-1f0c1e2d3a4b\t管段编号\tTEXT\t\t1\t1\t\t1" });
        doc.Application.SharedParametersFilename = file;
        var pipes = new CategorySet();
        pipes.Insert(doc.Settings.Categories.get_Item(BuiltInCategory.OST_PipeCurves));
        var dialogs = new List<string>();
        // All three calls run in one transaction, so each sees what the previous one bound.
        using (var t = new Transaction(doc, "bind"))
        {
            t.Start();
            dialogs.AddRange(Answering(() => PriviRa.SharedParameterDocAdd.AssignSharedParameterToPipe(pipes, doc, "管段编号", BuiltInParameterGroup.PG_DATA, "管道")));
            // The second call with the same name finds the parameter already bound and reports it
            // in a dialog.
            dialogs.AddRange(Answering(() => PriviRa.SharedParameterDocAdd.AssignSharedParameterToPipe(pipes, doc, "管段编号", BuiltInParameterGroup.PG_DATA, "管道")));
            // A group name absent from the file: the group is added as id 2.
            PriviRa.SharedParameterDocAdd.AssignSharedParameterToPipe(pipes, doc, "管段编号", BuiltInParameterGroup.PG_DATA, "新组");
            t.Commit();
        }
        Assert.Contains(dialogs, d => d.Contains("已存在该参数"));
        // Three calls still leave one parameter of that name on the pipe.
        Assert.Single(doc.GetElement(new ElementId(30)).GetParameters("管段编号"));
        Assert.True(doc.GetElement(new ElementId(31)).LookupParameter("管段编号").IsShared);
        // Element 32 is the duct (see the duct filter test), so the pipe category binding leaves
        // it without the parameter.
        Assert.Null(doc.GetElement(new ElementId(32)).LookupParameter("管段编号"));
        Assert.Equal(1, doc.ParameterBindings.Size);
        Assert.Contains("GROUP\t2\t新组", File.ReadAllLines(file));
        // a parameter missing with its group: both are written into the file and the parameter is bound to the pipes
        using (var t = new Transaction(doc, "bind")) { t.Start(); PriviRa.SharedParameterDocAdd.AssignSharedParameterToPipe(pipes, doc, "管段材质", BuiltInParameterGroup.PG_DATA, "材质"); t.Commit(); }
        Assert.True(doc.GetElement(new ElementId(30)).LookupParameter("管段材质").IsShared);
        // The new group gets id 3, after the groups 1 and 2 already in the file.
        Assert.Contains(File.ReadAllLines(file), l => l.StartsWith("PARAM\t") && l.EndsWith("\t管段材质\tTEXT\t\t3\t1\t\t1"));
    }

    [Fact]
    public void SelectionFilters_AcceptAndRefuseAsWritten()
    {
        UIApplication uiapp = Open();
        Document doc = uiapp.ActiveUIDocument.Document;
        Func<Autodesk.Revit.UI.Selection.ISelectionFilter, int[]> accepted = f =>
            new FilteredElementCollector(doc).WhereElementIsNotElementType().Where(e => e.Category != null && (e is MEPCurve || e is FamilyInstance)).Where(f.AllowElement).Select(e => e.Id.IntegerValue).ToArray();
        Assert.Equal(new[] { 30, 31 }, accepted(new Sample.Point.PipeSelectionFilter()));
        Assert.Equal(new[] { 32 }, accepted(new Sample.Point.DuctSelectionFilter()));
        Assert.Equal(new[] { 30, 31, 32 }, accepted(new Sample.Point.MEPCurveSelectionFilterBack()));
        Assert.Equal(new[] { 50 }, accepted(new Sample.Point.PlumbingFixturesSelectionFilter()));
        Assert.Equal(new[] { 45, 46, 47 }, accepted(new MechanicalEquipmentSelectionFilter()));
        Assert.Equal(new[] { 37, 45, 46, 47, 50 }, accepted(new FJInstanceSelectionFilter()));
        Assert.Equal(new[] { 37 }, accepted(new Sample.Point.FittingInstanceSelectionFilter()));
        // a point-placed fitting in the 3D view: not vertical for the horizontal filter, refused by the vertical one
        Element valve = doc.GetElement(new ElementId(37));
        // The valve is a point-placed instance, not a curve, yet the two filters still treat it
        // differently.
        Assert.True(new Sample.Point.HorMEPCurveSelectionFilter().AllowElement(valve) && !new Sample.Point.VerMEPCurveSelectionFilter().AllowElement(valve));
        // in the 3D view the vertical pipe 31 is refused by the horizontal filter and taken by the vertical one; a plan takes no vertical one
        Func<Autodesk.Revit.UI.Selection.ISelectionFilter, int[]> curves = f => All<MEPCurve>(doc).Where(f.AllowElement).Select(e => e.Id.IntegerValue).ToArray();
        Assert.Equal(new[] { 30, 32 }, curves(new Sample.Point.HorMEPCurveSelectionFilter()));
        Assert.Equal(new[] { 31 }, curves(new Sample.Point.VerMEPCurveSelectionFilter()));
        // Element 21 is a plan view; in it no curve counts as vertical.
        doc.ActiveView = (Autodesk.Revit.DB.View)doc.GetElement(new ElementId(21));
        Assert.Empty(curves(new Sample.Point.VerMEPCurveSelectionFilter()));
        // The instance filter refuses any reference, while the pipe filter accepts one.
        Assert.False(new FJInstanceSelectionFilter().AllowReference(null, XYZ.Zero));
        Assert.True(new Sample.Point.PipeSelectionFilter().AllowReference(null, XYZ.Zero));
    }

    [Fact]
    public void OTSetting_WritesAndReadsIniValues()
    {
        // Two temporary files: one for the plain overloads, one for the share path.
        string file = Path.GetTempFileName(), share = Path.GetTempFileName();
        PriviRa.Utils.OTSetting.Write("Pipe", "Offset", "100", file);
        PriviRa.Utils.OTSetting.Write("Pipe", "Name", " Water ", file);
        PriviRa.Utils.OTSetting.Write("Duct", "Offset", "250", file);
        Assert.Equal("100", PriviRa.Utils.OTSetting.Read("Pipe", "Offset", "0", 64, file));
        // The value written with surrounding spaces comes back trimmed.
        Assert.Equal("Water", PriviRa.Utils.OTSetting.Read("Pipe", "Name", "", 64, file));
        // A size of 3 gives back only two characters of "250".
        Assert.Equal("25", PriviRa.Utils.OTSetting.Read("Duct", "Offset", "0", 3, file));
        // A key missing from an existing section gives the default.
        Assert.Equal("0", PriviRa.Utils.OTSetting.Read("Duct", "Name", "0", 64, file));
        // A file that does not exist also gives the default.
        Assert.Equal("none", PriviRa.Utils.OTSetting.Read("Pipe", "Offset", "none", 64, file + ".missing"));
        // the share overloads go to the share path (here a file on this machine)
        PriviRa.Utils.OTSetting.mConfigFilePathShare = share;
        PriviRa.Utils.OTSetting.Write("Pipe", "Offset", "300", true);
        Assert.Equal("300", PriviRa.Utils.OTSetting.Read("Pipe", "Offset", "0", 64, share));
        // The plain file keeps its earlier 100; only the share file changed.
        Assert.Equal("100", PriviRa.Utils.OTSetting.Read("Pipe", "Offset", "0", 64, file));
    }

    [Fact]
    public void MepHelpers_PlanDistanceAndRegion()
    {
        Line gridA = Line.CreateBound(new XYZ(-10, 10, 0), new XYZ(50, 10, 0));
        // With false the distance is taken in plan: the point's y 3 is 7 from the line's y 10, and
        // its z of 4 is ignored.
        Assert.Equal(7, MepProjects.PointMethods.DistanceToLine(new XYZ(7, 3, 4), gridA, false), 9);
        var square = new List<XYZ> { XYZ.Zero, new XYZ(10, 0, 0), new XYZ(10, 10, 0), new XYZ(0, 10, 0) };
        Assert.True(MepProjects.PointMethods.InRegion(new XYZ(5, 5, 0), square, XYZ.BasisZ));
        Assert.False(MepProjects.PointMethods.InRegion(new XYZ(15, 5, 0), square, XYZ.BasisZ));
        // two level lines crossing in plan meet at their crossing; lines running opposite ways in plan do not meet
        Assert.True(new XYZ(4, 0, 0).IsAlmostEqualTo(MepProjects.PointMethods.GetIntersection(Line.CreateBound(XYZ.Zero, new XYZ(10, 0, 0)), Line.CreateBound(new XYZ(4, -3, 0), new XYZ(4, 5, 0)))));
        // These two lines do not meet, so the result is null.
        Assert.Null(MepProjects.PointMethods.GetIntersection(Line.CreateBound(XYZ.Zero, new XYZ(1, 3, 0)), Line.CreateBound(new XYZ(5, 0, 0), new XYZ(4, -3, 1))));
        // a normal along or against the view's right and up directions
        Assert.Equal(new[] { MepProjects.Quartile.上, MepProjects.Quartile.下, MepProjects.Quartile.右, MepProjects.Quartile.左 },
            new[] { XYZ.BasisX, -XYZ.BasisX, XYZ.BasisY, -XYZ.BasisY }.Select(n => MepProjects.PointMethods.Getquartile(n, XYZ.BasisX, XYZ.BasisY)).ToArray());
        // the top and bottom faces of a 4 ft high box are 4 ft apart
        List<PlanarFace> faces = MepProjects.BoundingBoxMethod.GetSolid(new BoundingBoxXYZ { Min = XYZ.Zero, Max = new XYZ(2, 3, 4) }, true).Faces.Cast<PlanarFace>().ToList();
        // The solid's top and bottom faces are told apart by the sign of their normal's Z.
        Assert.Equal(4, MepProjects.FaceMethods.DistanceToFace(faces.Single(f => f.FaceNormal.Z > 0.5), faces.Single(f => f.FaceNormal.Z < -0.5)), 9);
    }
}
