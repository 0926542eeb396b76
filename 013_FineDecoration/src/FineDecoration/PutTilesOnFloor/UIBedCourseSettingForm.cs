/*
 * Bed course settings form: a SourceGrid grid of layers, with buttons to confirm, cancel, move a
 * row up or down, insert and delete.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Button = System.Windows.Forms.Button;

using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;

namespace FineDecoration.PutTilesOnFloor
{
    /// <summary>
    /// 垫层设置窗体
    /// </summary>
    public class UIBedCourseSettingForm : Form
    {
        private IContainer components;
        private Button Yesbutton;
        private Button Cancelbutton;
        private Button Upbutton;
        private Button Insectbutton;
        private Button Downbutton;
        private Button Deletebutton;
        private SourceGrid.Grid coursegrid;
        /// <summary>
        /// Internal, so code in the same assembly can read or set the ContinueType held here.
        /// </summary>
        internal ContinueType IsContinue { get; set; }
    }
}
