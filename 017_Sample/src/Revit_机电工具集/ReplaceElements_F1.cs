/*
 * Provides a modeless dialog that replaces every placed instance of one family with a chosen
 * family type on a chosen level. On load it fills a level list and two family-type lists from the
 * document. Button clicks only queue a request id and raise an external event, and the pick,
 * search and replace methods then work on shared fields set by earlier steps. Each step depends on
 * the one before it: replace returns while no search has run, and search returns while no source
 * type is set. Two helper extensions turn lists into element ids, and a selection filter limits
 * picks by category name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using BriveTro;

namespace Revit_机电工具集
{
    public partial class ReplaceElements_F1:System.Windows.Forms.Form
    {

        /// <summary>
        /// Shared form that GetInstance reuses until it is disposed.
        /// </summary>
        static ReplaceElements_F1 instance = null;     
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created in Load and disposed in OnClosed.
        /// </summary>
        ExternalEventHelper _eventHelper ;
        UIDocument _uidoc;
        Document _doc;
        private System.Windows.Forms.Button selectFamily;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button tobeChangedFamily;
        private System.Windows.Forms.ComboBox comboBox_biaogao;
        private System.Windows.Forms.Button searchFamily;
        private System.Windows.Forms.Button replaceFamily;
        private System.Windows.Forms.ComboBox comboBox_tobereplaced;
        private System.Windows.Forms.ComboBox comboBox_tobeReplacedWith;
        /// <summary>
        /// Levels sorted by elevation; Load fills the level combo box from them.
        /// </summary>
        IList<Level> _levels;

        /// <summary>
        /// Source instance picked by the user; its type and level set sy_tobeReplaced and
        /// validLelvel.
        /// </summary>
        private FamilyInstance fi_tobeReplaced = null;
        /// <summary>
        /// Picked replacement instance. When it is set, ReplaceFamily uses its type ahead of
        /// sy_tobeReplacedWith, and ReplaceFamily sets it back to null after each replace.
        /// </summary>
        private FamilyInstance fi_tobeReplacedWith = null;
        /// <summary>
        /// Source type, set by picking or by the first combo box; SearchTobereplaced does nothing
        /// while it is null.
        /// </summary>
        private FamilySymbol sy_tobeReplaced = null;
        /// <summary>
        /// Replacement type from the second combo box, used only when no replacement instance has
        /// been picked.
        /// </summary>
        private FamilySymbol sy_tobeReplacedWith = null;
        /// <summary>
        /// Level that new instances are placed on; its elevation is also subtracted from each
        /// original's Z.
        /// </summary>
        Level validLelvel = null;
        /// <summary>
        /// SearchTobereplaced fills this list and ReplaceFamily consumes and empties it. It is null
        /// before the first search, so replace does nothing until then.
        /// </summary>
        IList<FamilyInstance> familysToBeReplaced=null;
        private System.Windows.Forms.CheckBox checkBox_selectbiaogao;
        /// <summary>
        /// Builds a new form for this UIDocument only when none exists or the old one is disposed;
        /// a live form keeps the UIDocument it was built with, even if another is passed.
        /// </summary>
        public static ReplaceElements_F1 GetInstance(UIDocument uidoc)
        {
            if (instance == null || instance.IsDisposed !=false)
            {
                instance = new ReplaceElements_F1(uidoc);
            }
            return instance;
        }
        public ReplaceElements_F1()
        {
           
        }
        public ReplaceElements_F1(UIDocument uidoc)
        {            
            _uidoc = uidoc;
            _doc = uidoc.Document;       
            this.InitializeComponent();
            this.CustomInitializeComponent();
        }
        private void CustomInitializeComponent()
        {
            

        }
        /// <summary>
        /// Sorts levels ascending by elevation. Each value is converted with
        /// UnitHleper.FeetToMetric and truncated to int before the subtraction, so values that
        /// truncate to 3000.7 and 3000.2 compare equal, while 0 against 3000 gives -3000 and puts
        /// the 0 level first.
        /// </summary>
        private IList<Level> GetLevels(Document doc)
        {
            ElementClassFilter familterFilter = new ElementClassFilter(typeof(Level));
            FilteredElementCollector collector = new FilteredElementCollector(doc);

            collector.OfClass(typeof(Level));
            List<Level> Levels = collector.ToList<Element>().Cast<Level>().ToList();
            Levels.Sort((m, n) => (int)UnitHleper.FeetToMetric(m.Elevation) - (int)UnitHleper.FeetToMetric(n.Elevation));
            return Levels;
        }
        /// <summary>
        /// Returns every FamilySymbol in the document sorted by type name. Both family combo
        /// handlers search this whole list on each change.
        /// </summary>
        private IList<FamilySymbol> GetFamilySymbols(Document doc)
        {
            ElementClassFilter familterFilter = new ElementClassFilter(typeof(FamilySymbol));
            FilteredElementCollector collector = new FilteredElementCollector(doc);

            collector.OfClass(typeof(FamilySymbol));
            List<FamilySymbol> symbols = collector.ToList<Element>().Cast<FamilySymbol>().ToList();
            symbols.Sort((m, n) => m.Name.CompareTo(n.Name));
            return symbols;
            
        }
        /// <summary>
        /// Collects placed family instances sorted by instance Name; the as-cast and null check
        /// keep only FamilyInstance objects.
        /// </summary>
        private IList<FamilyInstance> GetFamilyInstances(Document doc)
        {
            ElementClassFilter familterFilter = new ElementClassFilter(typeof(FamilyInstance));
            FilteredElementCollector collector = new FilteredElementCollector(doc);

            collector.OfClass(typeof(FamilyInstance));
            IList<Element> familys = collector.ToList<Element>();
            List<FamilyInstance> instances = new List<FamilyInstance>();
            foreach (Element e in familys)
            {
                FamilyInstance fi = e as FamilyInstance;
                if (fi != null)
                {
                    instances.Add(fi);
                }
            }
            instances.Sort((m, n) => m.Name.CompareTo(n.Name));
            return instances;

        }
        /// <summary>
        /// Reads the combo box text, so a typed name that matches no level gives null.
        /// </summary>
        private Level GetValidLevel()
        {
             
            string levelname = this.comboBox_biaogao.Text;
            return GetLevelByName(levelname);
        }
        /// <summary>
        /// Returns the first Levels-category element whose "名称" parameter string exactly equals the
        /// name, or null when none matches.
        /// </summary>
        private Level GetLevelByName (string levelname)
        {
            ElementCategoryFilter familterFilter = new ElementCategoryFilter(BuiltInCategory.OST_Levels);
            FilteredElementCollector collector = new FilteredElementCollector(_doc);

            IList<Element> levelList = collector.WherePasses(familterFilter).ToElements();
            Level level = null;
            foreach (Element e in levelList)
            {
                if (e.ParametersMap.get_Item("名称").AsString() == levelname)
                {
                    level = e as Level;
                    break;
                }
            }
            return level;

        }
       
        private void ReplaceElements_F1_Load(object sender, EventArgs e)
        {
            this.Text = "替换构件";
            this.Hide();
            _eventHelper = new ExternalEventHelper(new eventHandle());
            _doc = _uidoc.Document;
            _levels = this.GetLevels(_doc);

            comboBox_biaogao.Items.Clear();
            comboBox_tobereplaced.Items.Clear();
            comboBox_tobeReplacedWith.Items.Clear();
            foreach (Level l in _levels)
            {
                comboBox_biaogao.Items.Add(l.ParametersMap.get_Item("名称").AsString());
            }
            // Adds one entry per placed instance, so a type placed five times appears five times.
            // Family and type names are joined with no separator, and the SelectedIndexChanged
            // handlers rebuild the name the same way to find the symbol.
            IList<FamilyInstance> fis = this.GetFamilyInstances(_doc);
            foreach (FamilyInstance fi in fis)
            {
                comboBox_tobereplaced.Items.Add(fi.Symbol.Family.Name + fi.Symbol.Name);
                comboBox_tobeReplacedWith.Items.Add(fi.Symbol.Family.Name + fi.Symbol.Name);
            }
            // Preselects the level named "0.000" if the list holds one.
            comboBox_biaogao.SelectedItem = "0.000";
            label1.Text = _doc.ProjectInformation.Title;
            this.comboBox_biaogao.SelectedIndexChanged += new System.EventHandler(this.comboBox_biaogao_SelectedIndexChanged);
            // These handlers are attached after the lists are filled, so the clearing and adding
            // above do not trigger the family-type lookups.
            this.comboBox_tobereplaced.SelectedIndexChanged += new System.EventHandler(this.comboBox_tobereplaced_SelectedIndexChanged);
            this.comboBox_tobeReplacedWith.SelectedIndexChanged += new System.EventHandler(this.comboBox_tobeReplacedWith_SelectedIndexChanged);
            this.Autoscal();
        }
        /// <summary>
        /// Queues a request id and raises the external event instead of picking here, because Revit
        /// API work started from a modeless form has to go through an external event handler.
        /// </summary>
        private void selectfamilyTobereplaced_Click(object sender, EventArgs e)
        {
            this._eventHelper.Request.Make(RequestId.SelectTobereplaced);
            _eventHelper.Raise();
        }
        private void SelectTobereplaced(UIApplication m)
        {
            UIDocument uidoc = m.ActiveUIDocument;
            Document doc = uidoc.Document;
            Selection sel = uidoc.Selection;
            // The user picks one element that passes familyinstancefilter, and the result is cast
            // to FamilyInstance.
            Reference r = sel.PickObject(ObjectType.Element, new familyinstancefilter(), "选择要被替换的族");
            this.fi_tobeReplaced = doc.GetElement(r) as FamilyInstance;
            // Selects the entry equal to the picked instance's family-plus-type name and copies
            // its type into sy_tobeReplaced. Selecting the entry also fires
            // comboBox_tobereplaced_SelectedIndexChanged, which looks up the type by the same
            // joined name. If nothing matches, sy_tobeReplaced keeps its old value.
            for (int i = 0; i < comboBox_tobereplaced.Items.Count; i++)
            {
                if (comboBox_tobereplaced.Items[i].ToString() == fi_tobeReplaced.Symbol.Family.Name + fi_tobeReplaced.Symbol.Name)
                {
                    comboBox_tobereplaced.SelectedItem = comboBox_tobereplaced.Items[i];
                    this.sy_tobeReplaced = fi_tobeReplaced.Symbol;
                }
            }
            // Compares the display text of the instance's "标高" parameter with the level names. On
            // a match, the level combo box changes and validLelvel is read again from it.
            for (int i = 0; i < comboBox_biaogao.Items.Count; i++)
            {
                if (comboBox_biaogao.Items[i].ToString() == fi_tobeReplaced.LookupParameter("标高").AsValueString())
                {
                    comboBox_biaogao.SelectedItem = comboBox_biaogao.Items[i];
                    validLelvel = this.GetValidLevel();
                }
            }

        }
        private void tobeChangedWithFamily_Click(object sender, EventArgs e)
        {
            // Same request-and-raise pattern, here for picking the replacement.
            this._eventHelper.Request.Make(RequestId.SelectTobereplacedwith);
            _eventHelper.Raise();
        }
        private void SelectTobereplacedwith(UIApplication m)
        {
            UIDocument uidoc = m.ActiveUIDocument;
            Document doc = uidoc.Document;
            Selection sel = uidoc.Selection;

            Reference r = sel.PickObject(ObjectType.Element, new familyinstancefilter(), "选择要替换的族");
            this.fi_tobeReplacedWith = doc.GetElement(r) as FamilyInstance;
            // Load fills both family combo boxes from the same instance list, so their item counts
            // are equal.
            for (int i = 0; i < comboBox_tobereplaced.Items.Count; i++)
            {
                if (comboBox_tobeReplacedWith.Items[i].ToString() == fi_tobeReplacedWith.Symbol.Family.Name + fi_tobeReplacedWith.Symbol.Name)
                {
                    // This selection fires comboBox_tobeReplacedWith_SelectedIndexChanged, which
                    // sets sy_tobeReplacedWith; ReplaceFamily still prefers fi_tobeReplacedWith.
                    comboBox_tobeReplacedWith.SelectedItem = comboBox_tobeReplacedWith.Items[i];
                }
            }
            // The level here comes from the source instance picked earlier, not from the
            // replacement.
            for (int i = 0; i < comboBox_biaogao.Items.Count; i++)
            {
                if (comboBox_biaogao.Items[i].ToString() == fi_tobeReplaced.LookupParameter("标高").AsValueString())
                {
                    comboBox_biaogao.SelectedItem = comboBox_biaogao.Items[i];
                    this.validLelvel = this.GetValidLevel();
                }
            }

        }
  
        private void searchFamily_Click(object sender, EventArgs e)
        {
            this._eventHelper.Request.Make(RequestId.SearchTobereplaced);
            _eventHelper.Raise();
        }
        private void SearchTobereplaced(UIApplication m)
        {
            UIDocument uidoc = m.ActiveUIDocument;
            Document doc = uidoc.Document;
            Selection sel = uidoc.Selection;
            if (this.sy_tobeReplaced == null)
            {
                return;
            }
            // OfClass narrows the collector itself, so the second ToList returns the same family
            // instances as the first.
            FilteredElementCollector fc = new FilteredElementCollector(doc);
            IList<Element> fis = fc.OfClass(typeof(FamilyInstance)).ToList();
            IList<Element> es =fc.ToList();
            familysToBeReplaced = new List<FamilyInstance>();
            foreach (Element e in es)
            {
                FamilyInstance fi = e as FamilyInstance;
                // Matches on family name, not on type, so picking type A of family F also collects
                // the instances of F's type B.
                if (fi.Symbol.Family.Name == this.sy_tobeReplaced.Family.Name)
                {               
                    familysToBeReplaced.Add(fi);
                }
            }

            // Replaces the current Revit selection with the found instances so they are
            // highlighted.
            sel.SetElementIds(familysToBeReplaced.ToElementIds());
        
        }

        private void replaceFamily_Click(object sender, EventArgs e)
        {
            this._eventHelper.Request.Make(RequestId.SeplaceFamily);
            _eventHelper.Raise();
        }
        private void ReplaceFamily(UIApplication m)
        {
            UIDocument uidoc = m.ActiveUIDocument;
            Document doc = uidoc.Document;
            Selection sel = uidoc.Selection;
            LocationPoint lp;
            XYZ point;
            FamilySymbol fs = null;
            if (familysToBeReplaced == null)
            {
                return;
            }
            foreach (FamilyInstance FI in familysToBeReplaced)
            {
                lp = FI.Location as LocationPoint;//族定位
                point = lp.Point;
                // Turns the original Z into an offset from validLelvel: an instance at Z 12 ft
                // with a level at 10 ft gives 2 ft.
                point = new XYZ(point.X, point.Y, point.Z - validLelvel.Elevation);//原始族的位置
                if (this.fi_tobeReplacedWith != null)
                {
                    fs = this.fi_tobeReplacedWith.Symbol;//替换用的族类型                    
                }
                else
                {
                    fs = this.sy_tobeReplacedWith;
                }
                // Measures the angle about the original's Z axis from the new instance's X axis to
                // the original's X axis, then rotates the new instance by that angle around a line
                // through the placement point. For example, an original turned 90° and a new
                // instance at 0° give 90°.
                Transform t0 = FI.GetTransform();
                FamilyInstance newFI = doc.Create.NewFamilyInstance(point, fs, this.validLelvel, StructuralType.NonStructural);//生成族
                Transform t1 = newFI.GetTransform();
                XYZ basisx0 = t0.BasisX;
                XYZ basisx1 = t1.BasisX;
                double angle = basisx1.AngleOnPlaneTo(basisx0, t0.BasisZ);
                newFI.Location.Rotate(Line.CreateUnbound(point, t0.BasisZ), angle );//族定位设置
            }
            // Deletes all originals in one call after the loop, so every original's location and
            // transform are read before deletion.
            doc.Delete(familysToBeReplaced.ToElementIds());//删除原来的族
            // Clearing these means another replace click does nothing until a new search, and the
            // next replace uses the combo box type unless a new replacement is picked.
            familysToBeReplaced = new List<FamilyInstance>();
            this.fi_tobeReplacedWith = null;
     

        }

     
        /// <summary>
        /// Expects items shaped like "family：type" with a full-width colon and takes the text after
        /// it as the type name. First throws when no symbol has that name.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = comboBox_tobereplaced.SelectedItem.ToString();
            string[] splits = name.Split('：');
            this.sy_tobeReplaced = this.GetFamilySymbols(_doc).First(m => m.Name == splits[1]);
        }

        private void comboBox_tobereplaced_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = comboBox_tobereplaced.SelectedItem.ToString();
            // FirstOrDefault leaves sy_tobeReplaced null when no family-plus-type name matches,
            // which makes SearchTobereplaced return early.
            this.sy_tobeReplaced = this.GetFamilySymbols(_doc).Where(m => (m.Family.Name+ m.Name) == name).FirstOrDefault();
        }

        private void comboBox_tobeReplacedWith_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = comboBox_tobeReplacedWith.SelectedItem.ToString();
            // Null here makes ReplaceFamily fall back to nothing unless a replacement instance has
            // been picked.
            this.sy_tobeReplacedWith = this.GetFamilySymbols(_doc).Where(m => (m.Family.Name + m.Name) == name).FirstOrDefault();
        }

        private void comboBox_biaogao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps validLelvel matched to the chosen level name; a name with no level gives null.
            this.validLelvel = this.GetValidLevel();
        }

        private void checkBox_selectbiaogao_CheckedChanged(object sender, EventArgs e)
        {
            // The level combo box can be edited only while the box is checked.
            if (this.checkBox_selectbiaogao.Checked == true)
            {
                this.comboBox_biaogao.Enabled = true;
            }
            else
            {
                this.comboBox_biaogao.Enabled = false;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            components.Dispose();
            components = null;
        }

        /// <summary>
        /// Disposes the external event helper on close; GetInstance then finds the form disposed
        /// and builds a new one.
        /// </summary>
        protected override void OnClosed(EventArgs eventArgs)
        {
            base.OnClosed(eventArgs);
            this._eventHelper.Dispose();
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.replaceFamily = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.searchFamily = new System.Windows.Forms.Button();
            this.tobeChangedFamily = new System.Windows.Forms.Button();
            this.selectFamily = new System.Windows.Forms.Button();
            this.comboBox_biaogao = new System.Windows.Forms.ComboBox();
            this.comboBox_tobereplaced = new System.Windows.Forms.ComboBox();
            this.comboBox_tobeReplacedWith = new System.Windows.Forms.ComboBox();
            this.checkBox_selectbiaogao = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // replaceFamily
            // 
            this.replaceFamily.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.replaceFamily.Location = new System.Drawing.Point(18, 124);
            this.replaceFamily.Name = "replaceFamily";
            this.replaceFamily.Size = new System.Drawing.Size(131, 27);
            this.replaceFamily.TabIndex = 14;
            this.replaceFamily.Text = "替  换";
            this.replaceFamily.UseVisualStyleBackColor = false;
            this.replaceFamily.Click += new System.EventHandler(this.replaceFamily_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(14, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 30);
            this.label2.TabIndex = 11;
            this.label2.Text = "标高：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(255, 21);
            this.label1.TabIndex = 16;
            this.label1.Text = "替换目标：项目";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // searchFamily
            // 
            this.searchFamily.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.searchFamily.Location = new System.Drawing.Point(18, 151);
            this.searchFamily.Name = "searchFamily";
            this.searchFamily.Size = new System.Drawing.Size(131, 27);
            this.searchFamily.TabIndex = 17;
            this.searchFamily.Text = "查 找";
            this.searchFamily.UseVisualStyleBackColor = false;
            this.searchFamily.Click += new System.EventHandler(this.searchFamily_Click);
            // 
            // tobeChangedFamily
            // 
            this.tobeChangedFamily.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.tobeChangedFamily.Location = new System.Drawing.Point(173, 52);
            this.tobeChangedFamily.Name = "tobeChangedFamily";
            this.tobeChangedFamily.Size = new System.Drawing.Size(94, 27);
            this.tobeChangedFamily.TabIndex = 18;
            this.tobeChangedFamily.Text = "拾取要替换的";
            this.tobeChangedFamily.UseVisualStyleBackColor = false;
            this.tobeChangedFamily.Click += new System.EventHandler(this.tobeChangedWithFamily_Click);
            // 
            // selectFamily
            // 
            this.selectFamily.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.selectFamily.Location = new System.Drawing.Point(173, 93);
            this.selectFamily.Name = "selectFamily";
            this.selectFamily.Size = new System.Drawing.Size(94, 27);
            this.selectFamily.TabIndex = 19;
            this.selectFamily.Text = "拾取要替换的";
            this.selectFamily.UseVisualStyleBackColor = false;
            this.selectFamily.Click += new System.EventHandler(this.selectfamilyTobereplaced_Click);
            // 
            // comboBox_biaogao
            // 
            this.comboBox_biaogao.Enabled = false;
            this.comboBox_biaogao.FormattingEnabled = true;
            this.comboBox_biaogao.Location = new System.Drawing.Point(67, 34);
            this.comboBox_biaogao.Name = "comboBox_biaogao";
            this.comboBox_biaogao.Size = new System.Drawing.Size(170, 20);
            this.comboBox_biaogao.TabIndex = 23;
            this.comboBox_biaogao.SelectedIndexChanged += new System.EventHandler(this.comboBox_biaogao_SelectedIndexChanged);
            // 
            // comboBox_tobereplaced
            // 
            this.comboBox_tobereplaced.FormattingEnabled = true;
            this.comboBox_tobereplaced.Location = new System.Drawing.Point(16, 70);
            this.comboBox_tobereplaced.Name = "comboBox_tobereplaced";
            this.comboBox_tobereplaced.Size = new System.Drawing.Size(150, 20);
            this.comboBox_tobereplaced.TabIndex = 24;
            // 
            // comboBox_tobeReplacedWith
            // 
            this.comboBox_tobeReplacedWith.FormattingEnabled = true;
            this.comboBox_tobeReplacedWith.Location = new System.Drawing.Point(16, 97);
            this.comboBox_tobeReplacedWith.Name = "comboBox_tobeReplacedWith";
            this.comboBox_tobeReplacedWith.Size = new System.Drawing.Size(150, 20);
            this.comboBox_tobeReplacedWith.TabIndex = 25;
            // 
            // checkBox_selectbiaogao
            // 
            this.checkBox_selectbiaogao.AutoSize = true;
            this.checkBox_selectbiaogao.Checked = true;
            this.checkBox_selectbiaogao.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_selectbiaogao.Location = new System.Drawing.Point(173, 34);
            this.checkBox_selectbiaogao.Name = "checkBox_selectbiaogao";
            this.checkBox_selectbiaogao.Size = new System.Drawing.Size(72, 16);
            this.checkBox_selectbiaogao.TabIndex = 26;
            this.checkBox_selectbiaogao.Text = "自动获取";
            this.checkBox_selectbiaogao.UseVisualStyleBackColor = true;
            this.checkBox_selectbiaogao.CheckedChanged += new System.EventHandler(this.checkBox_selectbiaogao_CheckedChanged);
            // 
            // ReplaceElements_F1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 216);
            this.Controls.Add(this.checkBox_selectbiaogao);
            this.Controls.Add(this.comboBox_tobeReplacedWith);
            this.Controls.Add(this.comboBox_tobereplaced);
            this.Controls.Add(this.comboBox_biaogao);
            this.Controls.Add(this.selectFamily);
            this.Controls.Add(this.tobeChangedFamily);
            this.Controls.Add(this.searchFamily);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.replaceFamily);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReplaceElements_F1";
            this.Text = "构件替换";
            this.Load += new System.EventHandler(this.ReplaceElements_F1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

      
    }
    /// <summary>
    /// 为Elements提供扩展ids的方法
    /// </summary>
    public static class helper
    {
        /// <summary>
        /// Two overloads are needed because IList&lt;T&gt; is invariant, so an
        /// IList&lt;FamilyInstance&gt; cannot be passed where IList&lt;Element&gt; is expected.
        /// Both keep the list order.
        /// </summary>
        public static IList<ElementId> ToElementIds(this IList<Element> list)
        {
            IList<ElementId> ids = new List<ElementId>();
            foreach (Element e in list)
            {
                ids.Add(e.Id);
            }
            return ids;
        }
        public static IList<ElementId> ToElementIds(this IList<FamilyInstance> list)
        {
            IList<ElementId> ids = new List<ElementId>();
            foreach (FamilyInstance e in list)
            {
                ids.Add(e.Id);
            }
            return ids;
        }
    }
    /// <summary>
    /// 实现族和族实例的过滤器
    /// </summary>
    public class familyinstancefilter : ISelectionFilter
    {

        /// <summary>
        /// Accepts elements whose category name is "卫浴装置" or "机械设备", or any name containing "设备";
        /// the last test already covers the second. Category names are compared as displayed text.
        /// </summary>
        public bool AllowElement(Element elem)
        {
            if (elem.Category.Name == "卫浴装置" || elem.Category.Name == "机械设备" || elem.Category.Name.Contains("设备"))
            {
                return true;
            }

            return false;
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            // Rejects every reference.
            return false;
        }
    }

}
