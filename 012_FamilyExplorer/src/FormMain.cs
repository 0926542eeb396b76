/*
 * Holds the fields, shared static values and one native call for a Windows Forms window that
 * combines Revit objects with tree, list, grid, preview and search controls. Revit state (the
 * command data, an element set, the family document that is currently open and a selected family
 * symbol) sits alongside two web service clients and lists of local, remote and selected category
 * names. No methods appear besides the symbol property and the native import, so every field keeps
 * its default until other code assigns it.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using FamilyExplorer.RemoteFamilyDBService;
using Autodesk.Revit.DB.Structure;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace FamilyExplorer
{
    /// <summary>
    /// Derives directly from Form and declares every child control as a private field, so only code
    /// inside this class can reach those controls.
    /// </summary>
    public class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Revit's preview control, which shows a view of a Revit document inside a window.
        /// </summary>
        private Autodesk.Revit.UI.PreviewControl preCtrl;
        /// <summary>
        /// Revit passes this object to external commands; it gives access to the running
        /// application and its active document.
        /// </summary>
        private Autodesk.Revit.UI.ExternalCommandData commandData;
        private ElementSet elements;
        private FamilyExplorer.RemoteFamilyService.WebService client;
        private FamilyExplorer.RemoteFamilyDBService.FamilyService clientDB;
        /// <summary>
        /// A semicolon-separated list of wildcard patterns for image files. It is a constant, so
        /// any change takes effect only after recompiling.
        /// </summary>
        private const string allowedPicture = "*.jpeg;*.jpg;*.bmp;*.png";
        private Document currentOpenedFamilyDocument;
        /// <summary>
        /// These public static fields are shared by every instance of the form and can be read or
        /// written without a reference to one. Values left by one window remain for the next.
        /// </summary>
        public static int thumbnailWidth;
        public static int thumbnailHeight;
        public static string mPassToThreadNodeString;
        public static List<string> mSearchResult;
        public static string mSearchKey;
        public static string temp;
        public static string remoteRoot;
        private MyUser currentUser;
        private List<string> remoteCategories;
        /// <summary>
        /// Declared as a mutable instance field rather than a constant, so it reads 0 until
        /// something assigns it.
        /// </summary>
        private int LVM_SETICONSPACING;
        private List<string> local;
        private List<string> searchResult;
        /// <summary>
        /// Defaults to false until code sets it.
        /// </summary>
        private bool panelShowed;
        private List<System.Windows.Forms.CheckBox> chboxes;
        private string selectedCate;
        private string[] cate;
        private List<string> selectedCategories;
        private ListViewItem hoverItem;
        private TreeNode lastNode;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeFamily;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private ListViewNF listView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLocalTreeView;
        private System.Windows.Forms.ToolStripMenuItem AddLocalToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLocalTreeViewSub;
        private System.Windows.Forms.ToolStripMenuItem RemoveToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        /// <summary>
        /// Hosts Windows Presentation Foundation content inside this Windows Forms layout.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripListViewItem;
        private System.Windows.Forms.ToolStripMenuItem LoadFamilyToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Button btnInfo;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.CheckBox chboxRemote;
        private System.Windows.Forms.CheckBox chboxLocal;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRemoteTreeView;
        private System.Windows.Forms.ToolStripMenuItem AddRemoteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CreateRemoteToolStripMenuItem;
        private System.Windows.Forms.Button btnCategory;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.Button btnUploadDir;
        private System.Windows.Forms.Button btnCreateDir;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox cbxOnlyCurrVer;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.ToolStripMenuItem InstanceToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem ImageToolStripMenuItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox chboxTooltipImage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.ToolStripMenuItem RenameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteDirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SearchLocalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SearchRemoteToolStripMenuItem;
        /// <summary>
        /// Shows an error icon beside whichever control it is given an error for.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ToolStripMenuItem OpenDirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RenameRfaToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PreviewToolStripMenuItem;
        private System.Windows.Forms.Button btnCreateInstance;
        private System.Windows.Forms.Button btnServer;
        private System.Windows.Forms.Button btnAddLocal;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// A progress bar placed inside the status strip, not a free-standing control.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar loadToolStripProgressBar1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList treeImageList;


        /// <summary>
        /// An auto-property with a public setter, so any caller can replace the symbol. It is null
        /// until assigned.
        /// </summary>
        public FamilySymbol FS { get; set; }


        /// <summary>
        /// A platform invoke of the Win32 SendMessage function. It delivers a message to the window
        /// with the given handle and returns only after that window's procedure has handled it.
        /// CharSet.Auto picks the wide-character entry point on Unicode systems. The return value
        /// is the result that procedure produced, and its meaning depends on which message was
        /// sent.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

    }

}
