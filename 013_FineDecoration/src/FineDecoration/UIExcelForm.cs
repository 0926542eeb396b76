using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;

namespace FineDecoration
{
    /// <summary>
    /// The report preview: one row for each StandardDataObj (level, room, type, count, element id).
    /// OK accepts the list; SaveAs writes it to a workbook.
    /// </summary>
    partial class UIExcelForm : Form
    {
        private static readonly string[] Heads = { "楼层", "房间", "类型", "数量", "ID" };
        private readonly List<StandardDataObj> targetList;
        protected readonly DataGridView gridView = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private readonly Button btOK = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };

        public List<StandardDataObj> TargetList => targetList;

        public UIExcelForm(List<StandardDataObj> targetList)
        {
            this.targetList = targetList;
            Text = "清单";
            foreach (var head in Heads) gridView.Columns.Add(head, head);
            foreach (var row in GetRows()) gridView.Rows.Add(row);
            Controls.Add(gridView);
            Controls.Add(btOK);
            AcceptButton = btOK;
        }

        private IEnumerable<object[]> GetRows() => targetList.Select(t => new object[]
        {
            t.fieldLevel?.ToString(), t.cell_Room?.ToString(), t.cellString_FineType?.ToString(), t.Count, t.cellElementID?.IntegerValue
        });

        /// <summary>
        /// Writes the rows under a head row to the first sheet of a new workbook.
        /// </summary>
        public void SaveAs(string fileName)
        {
            using (var package = new ExcelPackage())
            {
                var sheet = package.Workbook.Worksheets.Add(Text);
                for (int c = 0; c < Heads.Length; c++) sheet.Cells[1, c + 1].Value = Heads[c];
                int r = 2;
                foreach (var row in GetRows())
                {
                    for (int c = 0; c < row.Length; c++) sheet.Cells[r, c + 1].Value = row[c];
                    r++;
                }
                package.SaveAs(new FileInfo(fileName));
            }
        }
    }
}
