/*
 * Tests the hanger-support command end to end: each test opens a model and a pick script in the
 * test host, runs the command, drives its form through button clicks and property-grid edits, then
 * checks the elements and parameters left in the document. Run hooks the WinForms idle loop to
 * reach the form while Execute is still running, and hands back the form's manager so results can
 * be checked after it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Z_Revit_支架;
using Xunit;

public class ZRevitTests
{
    /// <summary>
    /// Every model and pick script is resolved from the same test data set, so tests differ only in
    /// the pick file they pass.
    /// </summary>
    private static string Data(string name) => TestData.File("016", name);

    /// <summary>
    /// Runs the command as the host does; once its form shows, drive gets it (message boxes it
    /// opens are answered OK), then the form is closed if still open.
    /// </summary>
    private static MgrCreatHS Run(string picks, Action<FormHangerSupport> drive, out Document doc)
    {
        // A null picks name passes no pick script to the host at all.
        UIApplication app = RevitHost.Program.Open(Data("model.txt"), picks == null ? null : Data(picks));
        doc = app.ActiveUIDocument.Document;
        MgrCreatHS hs = null; Exception error = null; bool started = false;
        EventHandler idle = (s, e) =>
        {
            // Runs on every idle tick, so any message box or other form that appears during
            // driving is closed before the next step sees it.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is FormHangerSupport)).ToList()) box.Close();
            FormHangerSupport form = Application.OpenForms.OfType<FormHangerSupport>().FirstOrDefault();
            // Idle fires repeatedly; the started flag makes drive run once, on the first tick
            // after the form exists.
            if (form == null || started) return;
            started = true;
            // The manager is captured before driving so the test can still read it after the form
            // is closed and disposed.
            hs = form.creatHS;
            // An exception thrown inside the message loop would not reach the test, so it is
            // stored and rethrown after Execute returns.
            try { drive(form); } catch (Exception ex) { error = ex; }
            if (!form.IsDisposed && form.Visible) form.Close();
        };
        Application.Idle += idle;
        try { Result r = RevitHost.Program.Execute(new CmdHangerSupport(), app, out string msg); Assert.True(r == Result.Succeeded, msg); }
        finally { Application.Idle -= idle; }
        if (error != null) throw new Exception("driving the form", error);
        return hs;
    }

    /// <summary>
    /// Searches nested child controls too; a missing name throws rather than returning null.
    /// </summary>
    private static T Control<T>(Form form, string name) where T : System.Windows.Forms.Control => (T)form.Controls.Find(name, true)[0];
    private static void Click(Form form, string button) => Control<Button>(form, button).PerformClick();

    /// <summary>Edits a row of the grid as a user does: selects it, sets its value, and the grid reports the change.</summary>
    private static void Edit(Form form, string label, object value)
    {
        PropertyGrid grid = Control<PropertyGrid>(form, "propertyGrid1");
        GridItem root = grid.SelectedGridItem;
        while (root.Parent != null) root = root.Parent;
        // Labels must match exactly; a missing label makes First throw.
        GridItem item = All(root).First(i => i.Label == label);
        grid.SelectedGridItem = item;
        object old = item.Value;
        // Writing through the descriptor bypasses the grid's own change event.
        item.PropertyDescriptor.SetValue(grid.SelectedObject, value);
        // Raising the non-public change handler fires PropertyValueChanged, so the form reacts as
        // it would to a typed edit.
        typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(grid, new object[] { new PropertyValueChangedEventArgs(item, old) });
    }

    /// <summary>
    /// Yields the item itself, then its children depth-first.
    /// </summary>
    private static IEnumerable<GridItem> All(GridItem item) => new[] { item }.Concat(item.GridItems.Cast<GridItem>().SelectMany(All));

    /// <summary>
    /// A parameter missing from the element makes this throw.
    /// </summary>
    private static double Param(Element e, string name) => e.LookupParameter(name).AsDouble();

    [Fact]
    public void SelectEditOk_CreatesSupportWithItsParameters()
    {
        MgrCreatHS hs = Run("picks.txt", form =>
        {
            Click(form, "button_select");
            Edit(form, "支管支架偏移值", 200.0);
            Click(form, "button_OK");
        }, out Document doc);
        FamilyInstance fi = doc.GetElement(hs.fi.Id) as FamilyInstance;
        // The pick script decides the host element and point; the offset typed in the grid must
        // reach the placed instance.
        Assert.Equal(20, fi.Host.Id.IntegerValue);
        Assert.True(((LocationPoint)fi.Location).Point.IsAlmostEqualTo(new XYZ(5, 0, 10)));
        Assert.Equal(200, Param(fi, "支管支架偏移值"));
        Assert.Equal(609.6, Param(fi, "管道中心标高1"), 1);
        Assert.Equal(659.6, Param(fi, "内墙面标高1"), 1);
        Assert.Equal(10, Param(fi, "吊板厚度"));
    }

    [Fact]
    public void ViewButtons_Draw3DFrontAndLeftWithTheirDimensions()
    {
        Run("picks.txt", form =>
        {
            Click(form, "button_select");
            Click(form, "button_view3d");
            Click(form, "button_viewFront");
            Click(form, "button_viewleft");
        }, out Document doc);
        View3D v3 = new FilteredElementCollector(doc).OfClass(typeof(View3D)).Cast<View3D>().Single();
        Assert.Equal("支架三维", v3.Name);
        Assert.True(v3.GetSectionBox().Max.IsAlmostEqualTo(new XYZ(7, 2, 11)));
        foreach (string name in new[] { "Front", "Left" })
        {
            ViewSection section = new FilteredElementCollector(doc).OfClass(typeof(ViewSection)).Cast<ViewSection>().Single(v => v.Name == name);
            Dimension dim = new FilteredElementCollector(doc).OfClass(typeof(Dimension)).Cast<Dimension>().Single(d => d.OwnerViewId == section.Id);
            // Each of the two section views must own exactly one dimension with this value.
            Assert.Equal(2, dim.Value.Value, 6);
        }
        Assert.True(new FilteredElementCollector(doc).OfClass(typeof(ViewSection)).Cast<ViewSection>().Single(v => v.Name == "Front").ViewDirection.IsAlmostEqualTo(-XYZ.BasisX));
        // The last view button clicked leaves its view active.
        Assert.Equal("Left", doc.ActiveView.Name);
    }

    [Fact]
    public void SelectedSupport_CreatDeletesItAndSelectPlacesAgain()
    {
        MgrCreatHS hs = Run("picks-support.txt", form =>
        {
            // With a support already selected, the create button starts in delete mode and, once
            // clicked, switches back to create and clears the grid.
            Assert.Equal("删除管道、支架", Control<Button>(form, "button_Creat").Text);
            Click(form, "button_Creat");
            Assert.Equal("创建支架", Control<Button>(form, "button_Creat").Text);
            Assert.Null(Control<PropertyGrid>(form, "propertyGrid1").SelectedObject);
            Assert.Null(form.creatHS.m_doc.GetElement(new ElementId(40)));
            Click(form, "button_select");
            Click(form, "button_OK");
        }, out Document doc);
        Assert.Equal(31, doc.GetElement(hs.fi.Id).GetTypeId().IntegerValue);
    }

    [Fact]
    public void SelectedSupport_DatabaseEdit_WritesTheXmlAndRebuilds()
    {
        MgrCreatHS hs = Run("picks-support.txt", form =>
        {
            Click(form, "button_viewFront");
            Edit(form, "吊板厚度", 20.0);
            PropertyGrid grid = Control<PropertyGrid>(form, "propertyGrid1");
            form.creatHS.mgrPropertyGrid.CreatDBPropertyGrid(form.creatHS.databaseName, null, form.creatHS.fi, false);
            // The false flag shows the first object in the grid and true shows the second.
            Assert.Same(form.creatHS.hsParaValue.dbPropertyManageCls, grid.SelectedObject);
            form.creatHS.mgrPropertyGrid.CreatDBPropertyGrid(form.creatHS.databaseName, null, form.creatHS.fi, true);
            Assert.Same(form.creatHS.hsParaValue.ggPropertyManageCls, grid.SelectedObject);
        }, out Document doc);
        // Element 40 is still the support after the edit, so the database change updates it in
        // place rather than placing a new one.
        Assert.Equal(40, hs.fi.Id.IntegerValue);
        Assert.Contains("<吊板厚度 Value=\"20\" />", hs.dbParaxml);
        Assert.Equal(20, Param(hs.fi, "吊板厚度"));
        Assert.Equal(200, Param(hs.fi, "支管支架偏移值"));
        // The document ends with exactly one dimension after the rebuild.
        Assert.Single(new FilteredElementCollector(doc).OfClass(typeof(Dimension)));
    }

    [Theory]
    [InlineData(20.0, 50)]
    [InlineData(500.0, 300)]
    public void Offset_IsClampedToTheCatalogueBounds(double typed, double kept)
    {
        MgrCreatHS hs = Run("picks.txt", form =>
        {
            Click(form, "button_select");
            Edit(form, "支管支架偏移值", typed);
            Click(form, "button_OK");
        }, out Document doc);
        Assert.Equal(kept, Param(hs.fi, "支管支架偏移值"));
    }

    [Fact]
    public void Select_WithNoFloorPicked_PlacesNothingAndOkStays()
    {
        MgrCreatHS hs = Run("picks-nofloor.txt", form =>
        {
            Click(form, "button_select");
            Click(form, "button_OK");
            // Without a floor, OK places nothing and leaves the form open.
            Assert.True(form.Visible);
        }, out Document doc);
        Assert.Null(hs.fi);
        Assert.Single(new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)));
    }
}
