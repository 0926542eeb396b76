/*
 * Runs a WinForms dialog for a Revit hanger and support tool, with its buttons and PropertyGrid
 * passing work to an MgrCreatHS held in creatHS. creatHS must be assigned before the form is
 * shown, because the Load handler calls its OpenSelected. The caption of button_Creat acts as the
 * form's mode flag. With the create caption, OK builds the support and closes the form. With the
 * delete caption, OK switches tabs and builds detail instances and dimensions, and button_Creat
 * deletes the current instance. Picking a slab stores the instance in creatHS.fi, and grid edits
 * go back through creatHS.mgrPropertyGrid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Runtime.CompilerServices;

using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;

namespace Z_Revit_支架
{
    public partial class FormHangerSupport : System.Windows.Forms.Form
    {

        /// <summary>
        /// 隐藏Dialog窗体右上角"X"关闭按钮
        /// 声明常量
        /// </summary>
        const int CP_NOCLOSE_BUTTON = 0x200;
        /// <summary>
        /// Both are set once in the constructor; RevitUIDoc is read later for the active view's
        /// name when picking.
        /// </summary>
        Autodesk.Revit.DB.Document RevitDoc;
        Autodesk.Revit.UI.UIDocument RevitUIDoc;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_view3d;
        private System.Windows.Forms.Button button_viewFront;
        private System.Windows.Forms.Button button_viewleft;
        private System.Windows.Forms.Button button_Creat;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button button_select;
        private System.Windows.Forms.Integration.ElementHost elementHost1;

        /// <summary>
        /// 隐藏Dialog窗体右上角"X"关闭按钮
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                // OR-ing keeps the base class styles and adds the one that disables the title-bar
                // close button.
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }


        /// <summary>
        /// The constructor does not set this, and every handler dereferences it, so the caller
        /// assigns it between construction and Show.
        /// </summary>
        internal MgrCreatHS creatHS { get; set; } //构造管理实体类



        public FormHangerSupport(UIDocument uidoc)
        {
            InitializeComponent();
            RevitDoc = uidoc.Document;
            RevitUIDoc = uidoc;
            // With the toolbar hidden, the grid shows only the rows of whichever manage object is
            // assigned to SelectedObject.
            this.propertyGrid1.ToolbarVisible = false;
            this.propertyGrid1.CommandsVisibleIfAvailable = true;

        }

        private void FormHangerSupport_Load(object sender, EventArgs e)
        {
            // Started on one of the tool's supports: the form works on it (delete, database values).
            if (this.creatHS.OpenSelected())
            {
                this.button_Creat.Text = "删除管道、支架";
                this.propertyGrid1.Refresh();
            }
        }

        private void button_view3d_Click(object sender, EventArgs e)
        {
            // Each view button only stores a fixed key ("default3D", "Front" or "left") and asks
            // creatHS to build the view from it.
            this.creatHS.TargetBaseView = "default3D";
            creatHS.CreatHSView();
        }

        private void button_viewFront_Click(object sender, EventArgs e)
        {
            this.creatHS.TargetBaseView = "Front";
            creatHS.CreatHSView();
        }

        private void button_viewleft_Click(object sender, EventArgs e)
        {
            this.creatHS.TargetBaseView = "left";
            creatHS.CreatHSView();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 保存支架数据
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // The form closes only when CreatHS reports success, so a failed creation leaves the
            // dialog open.
            if (button_Creat.Text == "创建支架")
            {
                if (this.creatHS.CreatHS())
                {
                    this.Close();
                }

            }
            else
            {
                // OK's own caption picks the visible tab. The detail-curve processing below runs
                // whatever that caption is.
                if (button_OK.Text == "开孔属性")
                {
                    this.tabControl1.SelectTab(1);
                }
                if (button_OK.Text == "返回")
                {
                    this.tabControl1.SelectTab(0);
                }
                // Collects generic-model elements in creatHS.m_doc whose name equals databaseName.
                // The list is then narrowed to one fixed name, so it stays non-empty only when
                // databaseName is that name.
                List<Element> dbIns = new List<Element>(
                    from ins in new FilteredElementCollector(this.creatHS.m_doc).OfCategory(BuiltInCategory.OST_GenericModel)
                    where ins.Name == creatHS.databaseName
                    select ins);

                // An XML that contains 开孔, or the database grid being on display, selects the
                // front detail name. Otherwise the left detail name is used.
                if (this.creatHS.dbParaxml.Contains("开孔") || this.propertyGrid1.SelectedObject == this.creatHS.hsParaValue.dbPropertyManageCls)
                {
                    dbIns = new List<Element>(
                        from dims in dbIns
                        where dims.Name.Equals("BRIRODORTempFrontDetail")
                        select dims);
                }
                else
                {
                    dbIns = new List<Element>(
                        from dims in dbIns
                        where dims.Name.Equals("BRIRODORTempLeftDetail")
                        select dims);
                }





                // For each match a DB instance is created, then dimensions are built from the
                // element. The 'as' cast yields null for anything that is not a DetailCurve.
                foreach (Element dim in dbIns)
                {
                    creatHS.CreatDBIns();
                    creatHS.CreatDBDims(dim as DetailCurve);
                }

            }




        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // This is a reference comparison: any selected object other than the gg grid object is
            // handled as database parameters. Only the DB method runs its callback, which sets
            // IsReCreatHSDim before calling CreatHS. The gg path only stores the value through
            // SetPara.
            if (this.propertyGrid1.SelectedObject !=
                this.creatHS.hsParaValue.ggPropertyManageCls)
            {
                this.creatHS.mgrPropertyGrid.ChangeDBInsParaByProGrid(
                    creatHS.fi, (w) =>
                    {
                        this.creatHS.IsReCreatHSDim = true;
                        this.creatHS.CreatHS();



                    });


            }
            else
            {
                this.creatHS.mgrPropertyGrid.ChangeInsParaByProGrid(
                    creatHS.fi, (w) =>
                    {
                        this.creatHS.IsReCreatHSDim = true;
                        this.creatHS.CreatHS();
                    });
            }
        }

        private void button_Creat_Click(object sender, EventArgs e)
        {



            // Deletes the support instance in a transaction; its family stays for the next 选择.
            // The grid is cleared first so it no longer points at deleted elements. Failures are
            // ignored, and the caption is reset even if the deletion fails.
            if (this.button_Creat.Text.Equals("删除管道、支架"))
            {
                this.propertyGrid1.SelectedObject = null;
                this.button_Creat.Text =
                    "创建支架";
                try
                {
                    using (Transaction ts = new Transaction(creatHS.m_doc, "创建"))
                    {
                        ts.Start();
                        creatHS.m_doc.Delete(this.creatHS.fi.Id);
                        ts.Commit();
                    }
                }
                catch
                { }
            }
        }

        private void button_select_Click(object sender, EventArgs e)
        {
            {
                // The prompt is shown before the pick starts. The first argument is true only when
                // the active view is named "Front". The callback keeps the chosen instance and
                // shows its gg grid.
                MessageBox.Show("请先选择结构板!");

                this.creatHS.CreatSupHangerInformation(
                    RevitUIDoc.ActiveView.Name.Equals("Front"),
                    (fi) =>
                    {
                        this.creatHS.fi = fi;
                        this.propertyGrid1.SelectedObject = this.creatHS.hsParaValue.ggPropertyManageCls;
                    },
                    null, null);
            }

        }
    }
}
