/*
 * Collects the choices for laying a ceiling in a Revit document: a height box above an OK button,
 * the types of the loaded family 吊顶板 as the tiles, and a family-and-type pair for each keel and
 * fitting. KeelData holds the keel heights and spacings in feet. Every create flag starts true.
 * The constructor must set doc before building the pairs, because Pair runs its own collector over
 * that field. The remaining properties only keep their defaults here, ready for the caller to
 * read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace FineDecoration.PutCeils
{
    /// <summary>
    /// The ceiling options: the tile types and the tile height, which keels and fittings to place
    /// and with which families (each defaults to the first type of the loaded family of its name).
    /// </summary>
    internal class UIPutCeilsForm : Form
    {
        /// <summary>
        /// The box takes 0 to 1000, with the NumericUpDown minimum left at its default of 0, and
        /// starts at 10.
        /// </summary>
        public readonly NumericUpDown NumDown_GL_Height = new NumericUpDown { Maximum = 1000, Value = 10, Dock = DockStyle.Top };
        /// <summary>
        /// Because its DialogResult is OK, a click closes a modal form with OK; AcceptButton below
        /// makes Enter do the same.
        /// </summary>
        private readonly Button btOK = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
        private readonly Document doc;

        public UIPutCeilsForm(Document doc)
        {
            // Pair reads this field, so it is assigned before any Pair call.
            this.doc = doc;
            Text = "吊顶铺设";
            Controls.Add(NumDown_GL_Height);
            Controls.Add(btOK);
            AcceptButton = btOK;
            // Every type of the family 吊顶板, in collector order; the list is empty when that family
            // is not loaded.
            TileSymbols = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().Where(s => s.FamilyName == "吊顶板").ToList();
            MainKeelPair = Pair("吊顶主龙骨");
            MinorKeelPair = Pair("吊顶副龙骨");
            CrossKeelPair = Pair("吊顶横撑龙骨");
            SideKeelPair = Pair("吊顶边龙骨");
            HookPair = Pair("吊顶挂件");
            DerrickPair = Pair("吊顶吊杆");
            HangPair = Pair("吊顶吊件");
            InsertPair = Pair("吊顶插件");
            MainConnectPair = Pair("吊顶主龙骨连接件");
            MinorConnectPair = Pair("吊顶副龙骨连接件");
        }

        /// <summary>
        /// SymbolName is the name of the first type of the family that the collector meets; the ?.
        /// leaves it null when the family is not loaded, while FamilyName is still set.
        /// </summary>
        private FamilyNamePair Pair(string familyName) => new FamilyNamePair
        {
            FamilyName = familyName,
            SymbolName = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().FirstOrDefault(s => s.FamilyName == familyName)?.Name
        };

        public List<FamilySymbol> TileSymbols { get; set; }
        public UIPutCeilFormKeelData KeelData { get; } = new UIPutCeilFormKeelData();

        public bool IsPassSelected { get; set; }
        public bool IsTileOffsetSelected { get; set; }
        public double FamilyExtusionHeight { get; set; }
        public double FamilyExtralHeight { get; set; }
        public double FamilyExtralWidth { get; set; }
        public bool IsMultiLayerSelected { get; set; }
        public int MultiLayerOption { get; set; }
        public bool IsTileDirSelected { get; set; } = true;
        public XYZ TileDir { get; set; }
        public List<double> AngleList { get; } = new List<double>();
        public List<double> DistanceList { get; } = new List<double>();
        public bool IsDivideSelected { get; set; }
        public bool IsRoomDir { get; set; }
        public bool IsAddStirrup { get; set; }
        /// <summary>The tile size laid, in millimetres.</summary>
        public int TileU { get; set; } = 600;
        /// <summary>
        /// With TileU this gives a 600 by 600 tile by default.
        /// </summary>
        public int TileV { get; set; } = 600;

        public bool IsCreateMainKeel { get; set; } = true;
        public bool IsCreateDerrick { get; set; } = true;
        public bool IsCreateHook { get; set; } = true;
        public bool IsCreateMinorKeel { get; set; } = true;
        public bool IsCreateHang { get; set; } = true;
        public bool IsCreateInsert { get; set; } = true;
        public bool IsCreateCrossKeel { get; set; } = true;
        public bool IsCreateSide { get; set; } = true;

        public FamilyNamePair MainKeelPair { get; set; }
        public FamilyNamePair MinorKeelPair { get; set; }
        public FamilyNamePair CrossKeelPair { get; set; }
        public FamilyNamePair SideKeelPair { get; set; }
        public FamilyNamePair HookPair { get; set; }
        public FamilyNamePair DerrickPair { get; set; }
        public FamilyNamePair HangPair { get; set; }
        public FamilyNamePair InsertPair { get; set; }
        public FamilyNamePair MainConnectPair { get; set; }
        public FamilyNamePair MinorConnectPair { get; set; }
    }
}
