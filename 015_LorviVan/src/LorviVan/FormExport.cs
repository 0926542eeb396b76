/*
 * Declares a Windows Forms dialog and the data types it uses for printing or exporting Revit views
 * and sheets. The dialog holds the Revit document and a target path. It keeps lookup tables that
 * map display text to Revit color depth, page orientation, AutoCAD version and paper size values,
 * plus the controls it shows. Tree view nodes are tied to MyView records through _nodeView, and
 * GlobalValue groups names, view records, element ids and node lists. Its single method copies a
 * ListViewItem into the print list view.
 */
#region Namespaces
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;
#endregion

namespace LorviVan
{
    public class FormExport : System.Windows.Forms.Form
    {
        #region
        /// <summary>
        /// Typed as object, so callers must cast whatever they store or read here.
        /// </summary>
        public object formData { get; set; }

        /// <summary>
        /// Maps display text to Revit enum values; like the other fields without an initializer, it
        /// is null until assigned.
        /// </summary>
        private Dictionary<string, ColorDepthType> revitColor;
        private Dictionary<string, PageOrientationType> revitOrientation;
        private Dictionary<string, ACADVersion> revitVersion;
        /// <summary>
        /// Groups element lists under string keys; null until assigned.
        /// </summary>
        private Dictionary<string, List<Element>> viewsDataNoSheet;
        private List<Element> viewsSheetList;
        private Autodesk.Revit.DB.Document doc;
        private string path;
        /// <summary>
        /// Created empty, so it can be appended to without a null check.
        /// </summary>
        private List<ElementId> organizationIds = new List<ElementId>();
        private List<Autodesk.Revit.DB.View> views;
        private List<Autodesk.Revit.DB.View> viewSheets;
        /// <summary>
        /// Uses the Revit paper size type: the namespaces imported here hold no other PaperSize.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, PaperSize> rvtPaperSizeList;
        private GlobalValue _viewGlobalValue;
        /// <summary>
        /// Public and created empty; keys compare by TreeNode instance, so two nodes with the same
        /// text are separate entries.
        /// </summary>
        public Dictionary<TreeNode, MyView> _nodeView = new System.Collections.Generic.Dictionary<TreeNode, MyView>();
        /// <summary>
        /// Eight fixed entries with contiguous keys 0 through 7, each a label string in Chinese,
        /// English or both.
        /// </summary>
        private Dictionary<int, string> maxChar = new Dictionary<int, string>(
            ) { { 0, "标题栏型号(深)" }, { 1, "图签编号(Doc.Number)" }, { 2, "绘图员" }, { 3, "Drawn By(Draw)" },
            { 4, "检查人" }, { 5, "Checked By" }, { 6, "编制日期(Dwg.Date)" }, { 7, "图纸名称(Sheet Name)" }};
        #endregion

        /// <summary>
        /// Drops the key and adds only the ListViewItem; its signature fits an action over the
        /// entries of a Dictionary&lt;string, ListViewItem&gt;, so it can be passed to a loop over
        /// such a dictionary.
        /// </summary>
        void AddItemToListView(System.Collections.Generic.KeyValuePair<string, ListViewItem> a) => listViewPrint.Items.Add(a.Value);
        #region Form Field
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxSearch;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxLocation;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.CheckBox checkBoxPdf;
        private System.Windows.Forms.CheckBox checkBoxDwg;
        private System.Windows.Forms.GroupBox groupBoxExportPdf;
        private System.Windows.Forms.RadioButton radioButton_MergePdf;
        private System.Windows.Forms.GroupBox groupBoxMerge;
        private System.Windows.Forms.RadioButton radioButton_customName;
        private System.Windows.Forms.RadioButton radioButton_rvtName;
        private System.Windows.Forms.TextBox textBox_PdfName;
        private System.Windows.Forms.RadioButton radioButton_SinglePdf;
        private System.Windows.Forms.GroupBox groupBoxSingle;
        private System.Windows.Forms.RadioButton radioButton_NumName;
        private System.Windows.Forms.RadioButton radioButton_ViewName;
        private System.Windows.Forms.ComboBox comboBox_Dir;
        private System.Windows.Forms.ComboBox comboBox_Color;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListView listViewPrint;
        private System.Windows.Forms.GroupBox groupBoxExportDwg;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBox_Version;
        private System.Windows.Forms.ComboBox comboBox_LayerSetting;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAllUnSelect;
        private System.Windows.Forms.Button buttonAllSelect;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxPaperMargin;
        private System.Windows.Forms.CheckBox checkBoxHalftoneToLine;
        private System.Windows.Forms.GroupBox groupBoxViewsSheets;
        private System.Windows.Forms.GroupBox groupBoxSelectedViewsSheets;
        private System.Windows.Forms.GroupBox groupBoxPaterSize;
        private System.Windows.Forms.ComboBox comboBoxRvtPaperSize;
        private System.Windows.Forms.RadioButton radioButtonRvtPaperSize;
        private System.Windows.Forms.RadioButton radioButtonAutoMaticCalculation;
        private System.Windows.Forms.GroupBox groupBoxExportSetting;
        private System.Windows.Forms.GroupBox groupBoxOperationButton;
        private TreeView treeViewViewAndSheet;
        private System.Windows.Forms.PictureBox pictureBoxDirection;
        #endregion
    }

    /// <summary>
    /// Plain record for one view; every field is public with no initializer, so Parameters stays
    /// null until a caller assigns a dictionary.
    /// </summary>
    public class MyView
    {
        public string Name;
        public ElementId Id;
        public Dictionary<ElementId, string> Parameters;
        public string Title;
        public string ViewFamilyType;
    }

    static class ViewMethod
    {
    }

    /// <summary>
    /// Bundles selection state; _viewIdList is private with no accessor here, the other members are
    /// public fields, and all start null.
    /// </summary>
    public class GlobalValue
    {
        public string _name;
        private List<ElementId> _viewIdList;
        public List<MyView> _myViews;
        public List<ElementId> _organizationIds;
        /// <summary>
        /// Each inner list holds tree nodes, so one GlobalValue can carry several node groups.
        /// </summary>
        public List<List<TreeNode>> _nodesList;
    }

    static class StringMethods
    {
    }
}
