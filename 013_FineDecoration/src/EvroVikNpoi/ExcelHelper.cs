using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace EvroVikNpoi
{
    /// <summary>
    /// 表格导出: writes a table to a workbook through NPOI.
    /// </summary>
    public static class ExcelHelper
    {
        /// <summary>
        /// A new .xlsx workbook with one sheet: the head row, then one row for each entry;
        /// numbers are written as numbers, anything else as its text.
        /// </summary>
        public static void WriteTable(string fileName, string sheetName, IList<string> heads, IEnumerable<object[]> rows)
        {
            IWorkbook workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(sheetName);
            IRow head = sheet.CreateRow(0);
            for (int c = 0; c < heads.Count; c++)
                head.CreateCell(c).SetCellValue(heads[c]);
            int r = 1;
            foreach (object[] values in rows)
            {
                IRow row = sheet.CreateRow(r++);
                for (int c = 0; c < values.Length; c++)
                {
                    ICell cell = row.CreateCell(c);
                    if (values[c] is int || values[c] is double)
                        cell.SetCellValue(System.Convert.ToDouble(values[c]));
                    else
                        cell.SetCellValue(values[c]?.ToString() ?? "");
                }
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                workbook.Write(stream);
        }
    }
}
