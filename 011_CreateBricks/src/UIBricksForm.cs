/*
 * Declares the state of a Windows Forms dialog that works on Revit documents: dictionaries keyed
 * by ElementId for per-element preview controls, join data, calculators, data controls, view ids
 * and transforms, two Document references, a current element id, three brick-layer info objects
 * and the dialog's controls. Most per-element state shares ElementId as its key, and
 * m_MapIndexToId maps a string back to an ElementId of that kind. Two small helpers turn an
 * ElementId into a FamilySymbol looked up in CreateDoc.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using SourceGrid;
using EvroVik;
using EvroVik.ClipperLib;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;
using Timer = System.Windows.Forms.Timer;

namespace CreateBricks
{
    public partial class UIBricksForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Seven GUID-format string keys, each named after one brick property; being const, their
        /// values are fixed when compiled, so changing one changes the key for every place that
        /// reads it.
        /// </summary>
        private const string BRICKLENGTH = "e07ded2b-53f9-488f-9a70-d8f537aa102d";
        private const string BRICKWIDTH = "265f7a37-9539-43b1-8276-f7a9b9ecf84b";
        private const string BRICKHEIGHT = "a8533e9f-4d13-4c1c-84bc-10acd78b3de1";
        private const string BRICKSTANDARD = "0fa8f32c-5aa3-4716-954b-12a5999affe5";
        private const string BRICKNAME = "0b66a58c-d761-4367-8b67-8ea6197fa0a5";
        private const string BRICKANGLE = "239bdc78-68d8-4711-ac6b-369d0b3f0415";
        private const string BRICKINDEX = "b9bc8a19-892f-4eb1-a0e1-90b2b5e62607";

        /// <summary>
        /// Holds one preview paint control per element, keyed by that element's ElementId.
        /// </summary>
        private Dictionary<ElementId, PrePaintControl> m_MapIdToPrePaintControl;
        /// <summary>
        /// The value is a list because one element can carry several JoinData entries. An element
        /// with no entry has no key at all, so reading through the indexer throws
        /// KeyNotFoundException, while TryGetValue returns false instead.
        /// </summary>
        private Dictionary<ElementId, List<JoinData>> m_MapIdToJoinData;
        /// <summary>
        /// Holds one brick calculator per element; keys are unique, so calling Add a second time
        /// for the same ElementId throws rather than replacing the calculator.
        /// </summary>
        private Dictionary<ElementId, BricksCaculator> m_MapIdToBrickCaculate;
        private Dictionary<ElementId, PreDataControl> m_MapIdToPreData;
        /// <summary>
        /// Maps an element's ElementId to another ElementId stored against it as a view id.
        /// </summary>
        private Dictionary<ElementId, ElementId> m_MapIdToViewId;
        /// <summary>
        /// Holds one Revit Transform per element, keyed by the element's ElementId.
        /// </summary>
        private Dictionary<ElementId, Transform> m_MapIdToTransform;
        /// <summary>
        /// Runs the opposite way to the maps above, from a string index to an ElementId. That
        /// ElementId can then serve as the key into the per-element dictionaries.
        /// </summary>
        private Dictionary<string, ElementId> m_MapIndexToId;
        private PreviewControl m_PreControl;
        private MessageFilter m_Mf;
        /// <summary>
        /// Element id marked as current; when used as the key into the per-element dictionaries, it
        /// must already be present there or indexer reads throw.
        /// </summary>
        private ElementId m_CurrentId;
        /// <summary>
        /// The two Document fields are kept separately, so code that reads one says explicitly
        /// which document it uses.
        /// </summary>
        private Document m_PreDoc;
        private Document m_CreateDoc;
        private ElementId m_ViewId;
        /// <summary>
        /// Boolean mode flag; its value is not changed by any code shown here.
        /// </summary>
        private bool m_IsSin;
        /// <summary>
        /// Integer step length; being a field, it keeps its value between calls on the same form
        /// instance.
        /// </summary>
        private int m_StepLength;
        /// <summary>
        /// The three info objects cover the down, middle and up brick layers named by their types;
        /// each is a separate field, so one can be replaced without touching the others.
        /// </summary>
        private DownBrickInfo m_DownBrickInfo;
        private MidBrickInfo m_MidBrickInfo;
        private UpBrickInfo m_UpBrickInfo;

        /// <summary>
        /// Component container for the form's designer-created components.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.Label labWallCode;
        private System.Windows.Forms.Button btCreSheetAll;
        private System.Windows.Forms.Button btCreRevit;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbDBLMS50;
        private System.Windows.Forms.TextBox tbDBOMS50;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbDBHGDS2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labBShL;
        private System.Windows.Forms.Label labBLap;
        private System.Windows.Forms.TextBox tbMBLMS200;
        private System.Windows.Forms.Label labAdj;
        private System.Windows.Forms.TextBox tbMBOMS200;
        private System.Windows.Forms.TextBox tbMBHGDS2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox gbUB;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cbUBN;
        private System.Windows.Forms.TextBox tbUBHS250;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbUBS;
        private System.Windows.Forms.GroupBox gbDB;
        private System.Windows.Forms.ComboBox cbDBW;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbDBN;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbDBS;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbDBHS300;
        private System.Windows.Forms.TextBox tbDBVGS10;
        private System.Windows.Forms.TextBox tbDBHGS10;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labBMat;
        private System.Windows.Forms.TextBox tbMBVGS10;
        private System.Windows.Forms.TextBox tbMBHGS10;
        private System.Windows.Forms.Label labBLev;
        private System.Windows.Forms.Label labBVer;
        private System.Windows.Forms.Label labBSpec;
        private System.Windows.Forms.ComboBox cbMBS;
        private System.Windows.Forms.ComboBox cbMBN;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbUBHGDS2;
        private System.Windows.Forms.CheckBox cbkUB;
        private System.Windows.Forms.CheckBox cbkDB;
        private System.Windows.Forms.RadioButton rbSin;
        private System.Windows.Forms.RadioButton rbStd;
        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox tbDBVGDS2;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox tbMBVGDS2;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox tbMBMinHS100;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox tbUBVGDS2;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox tbUBLMS50;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox tbUBOMS50;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.RadioButton rbRight;
        private System.Windows.Forms.RadioButton rbLeft;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbUBLRS1500;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// SourceGrid grid control named for the brick data.
        /// </summary>
        private SourceGrid.Grid brickGrid;
        /// <summary>
        /// Hosts WPF content inside this WinForms dialog; being internal, other code in the same
        /// assembly can reach it, unlike the private controls around it.
        /// </summary>
        internal System.Windows.Forms.Integration.ElementHost elementHost1;
        /// <summary>
        /// Combo box named for wall element ids.
        /// </summary>
        private System.Windows.Forms.ComboBox cbWallElementId;
        private System.Windows.Forms.Button btRefreshAll;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox tbTepS1;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox tbUBHGS10;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox tbUBVGS10;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label lbMinRad;
        private System.Windows.Forms.TextBox tbMinRadS30;
        private System.Windows.Forms.Label lbMaxRad;
        private System.Windows.Forms.TextBox tbMaxRadS60;
        private System.Windows.Forms.Button btPreThreeD;
        private System.Windows.Forms.Button btCreSheet;
        private System.Windows.Forms.Button btCreRevitAll;
        private System.Windows.Forms.Button btAddText;
        private System.Windows.Forms.Button btSubText;
        private System.Windows.Forms.CheckBox chkConcreteUp;
        private System.Windows.Forms.CheckBox chkConcreteDown;

        /// <summary>
        /// Looks the id up in CreateDoc and casts with as, so the result is null rather than an
        /// exception when the element found is not a FamilySymbol.
        /// </summary>
        private FamilySymbol du(ElementId id)
        {
            return CreateDoc.GetElement(id) as FamilySymbol;
        }

        /// <summary>
        /// Performs the same lookup and cast as du, also returning null when the element found is
        /// not a FamilySymbol.
        /// </summary>
        private FamilySymbol dv(ElementId id)
        {
            return CreateDoc.GetElement(id) as FamilySymbol;
        }
    }
}
