namespace Z_Revit_支架
{
    partial class FormHangerSupport
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_view3d = new System.Windows.Forms.Button();
            this.button_viewFront = new System.Windows.Forms.Button();
            this.button_viewleft = new System.Windows.Forms.Button();
            this.button_Creat = new System.Windows.Forms.Button();
            this.button_select = new System.Windows.Forms.Button();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(280, 400);
            //
            // tabPage1: the property grid
            //
            this.tabPage1.Controls.Add(this.propertyGrid1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "支架属性";
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            //
            // tabPage2: the preview
            //
            this.tabPage2.Controls.Add(this.elementHost1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "开孔属性";
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Name = "elementHost1";
            //
            // buttons
            //
            this.button_select.Location = new System.Drawing.Point(304, 12);
            this.button_select.Name = "button_select";
            this.button_select.Size = new System.Drawing.Size(100, 28);
            this.button_select.Text = "选择";
            this.button_select.Click += new System.EventHandler(this.button_select_Click);
            this.button_view3d.Location = new System.Drawing.Point(304, 52);
            this.button_view3d.Name = "button_view3d";
            this.button_view3d.Size = new System.Drawing.Size(100, 28);
            this.button_view3d.Text = "三维";
            this.button_view3d.Click += new System.EventHandler(this.button_view3d_Click);
            this.button_viewFront.Location = new System.Drawing.Point(304, 88);
            this.button_viewFront.Name = "button_viewFront";
            this.button_viewFront.Size = new System.Drawing.Size(100, 28);
            this.button_viewFront.Text = "前视";
            this.button_viewFront.Click += new System.EventHandler(this.button_viewFront_Click);
            this.button_viewleft.Location = new System.Drawing.Point(304, 124);
            this.button_viewleft.Name = "button_viewleft";
            this.button_viewleft.Size = new System.Drawing.Size(100, 28);
            this.button_viewleft.Text = "左视";
            this.button_viewleft.Click += new System.EventHandler(this.button_viewleft_Click);
            this.button_Creat.Location = new System.Drawing.Point(304, 300);
            this.button_Creat.Name = "button_Creat";
            this.button_Creat.Size = new System.Drawing.Size(100, 28);
            this.button_Creat.Text = "创建支架";
            this.button_Creat.Click += new System.EventHandler(this.button_Creat_Click);
            this.button_OK.Location = new System.Drawing.Point(304, 340);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(100, 28);
            this.button_OK.Text = "确定";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(304, 376);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(100, 28);
            this.button_Cancel.Text = "取消";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            //
            // FormHangerSupport
            //
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(416, 424);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button_select);
            this.Controls.Add(this.button_view3d);
            this.Controls.Add(this.button_viewFront);
            this.Controls.Add(this.button_viewleft);
            this.Controls.Add(this.button_Creat);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormHangerSupport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "支吊架";
            this.Load += new System.EventHandler(this.FormHangerSupport_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
