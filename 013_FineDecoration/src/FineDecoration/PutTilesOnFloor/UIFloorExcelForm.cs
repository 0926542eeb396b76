using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvroVikNpoi;

namespace FineDecoration.PutTilesOnFloor
{
    /// <summary>
    /// 地砖清单: the floor tile rows, shown as soon as the form is made; 导出 writes them to a
    /// workbook, 确定 closes it.
    /// </summary>
    class UIFloorExcelForm : UIExcelForm
    {
        private readonly Button btExport = new Button { Text = "导出", Dock = DockStyle.Bottom };

        public UIFloorExcelForm(List<StandardDataObj> targetList) : base(targetList)
        {
            Text = "地砖清单";
            btExport.Click += (s, e) =>
            {
                using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel|*.xlsx", FileName = Text + ".xlsx" })
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        ExportToExcel(dialog.FileName);
            };
            Controls.Add(btExport);
            ShowDialog();
        }

        /// <summary>The rows as the grid shows them, under its column heads.</summary>
        public void ExportToExcel(string fileName)
        {
            ExcelHelper.WriteTable(fileName, Text,
                gridView.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToList(),
                gridView.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()));
        }
    }
}
