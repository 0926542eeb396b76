/*
 * Writes element quantities to .xlsx workbooks with EPPlus. GetFileInfo prepares the target path
 * by creating the folder or deleting an existing file, and one of four writers then groups a
 * Dictionary<Element, double> by category id in ascending order, adding one worksheet per category
 * with a row per element and a total. The Muban writers put the header on row 6 and data from row
 * 8, divide values by 10.7639 to report m2, and fill a summary on row 1 from a second dictionary.
 * Exceptions in a writer are caught and reported only through an empty message box titled Fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using System.IO;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Windows;
using OfficeOpenXml.Drawing;
using OfficeOpenXml.Drawing.Chart;
namespace ComponentStatics
{
    class ExcelWay
    {
        /// <summary>
        /// get file info
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        internal static FileInfo GetFileInfo(string filePath, string fileName)
        {
            // The path is plain string concatenation, so filePath must end with a directory
            // separator; ".xlsx" is appended to fileName.
            FileInfo newFile = new System.IO.FileInfo(filePath + fileName + ".xlsx");

            try
            {
                // A missing folder is created; otherwise a file already at the path is deleted, so
                // a writer saves into a fresh file.
                if (!System.IO.Directory.Exists(filePath))
                {
                    System.IO.Directory.CreateDirectory(filePath);
                }
                else
                {
                    if (newFile.Exists)
                    {
                        newFile.Delete();
                    }
                }
            }
            catch (System.IO.IOException)
            {

            }
            catch (System.Exception ex)
            {

            }

            return newFile;
        }
        /// <summary>
        /// write the excel no sheetname detail
        /// </summary>
        /// <param name="newFile"></param>
        /// <param name="eleDoubleDic"></param>
        /// <param name="doubleName"></param>
        /// <param name="sumName"></param>
        internal static void WriteExcel0(FileInfo newFile, Dictionary<Element, double> eleDoubleDic, string doubleName, string sumName)
        {
            IEnumerable<IGrouping<int, KeyValuePair<Element, double>>> items;


            try
            {
                // Grouping by the category's integer id, ordered ascending, fixes the sheet order;
                // e.g. ids 5 and 3 put the id-3 sheet first.
                items = from item in eleDoubleDic
                        group item by (item.Key.Category.Id.IntegerValue) into k
                        orderby k.Key
                        select k;

                using (ExcelPackage package = new ExcelPackage())
                {
                    foreach (IGrouping<int, KeyValuePair<Element, double>> keys in items)
                    {
                        // The sheet takes the category name of the group's first element; EPPlus
                        // rejects a name already used in the workbook.
                        ExcelWorksheet worksheet = package.Workbook.Worksheets.Add(keys.First().Key.Category.Name);
                        worksheet.Cells[1, 1].Value = "Id";
                        worksheet.Cells[1, 2].Value = "Type";
                        worksheet.Cells[1, 3].Value = "Level";
                        worksheet.Cells[1, 4].Value = doubleName;
                        // Data rows start at row 2 under the header; i and sum are captured by the
                        // delegate below and advance once per element.
                        int i = 2;
                        double sum = 0;
                        bool encontrado;

                        int count1 = eleDoubleDic.ToList().Count;
                        List<KeyValuePair<Element, double>> eleDoubleListone = new List<KeyValuePair<Element, double>>();
                        // Rescans the whole dictionary for entries of this category, so rows keep
                        // the dictionary's enumeration order.
                        for (int x = 0; x < count1; x++)
                        {
                            if (eleDoubleDic.ToList()[x].Key.Category.Id.IntegerValue == keys.Key)
                            {
                                eleDoubleListone.Add(eleDoubleDic.ToList()[x]);
                            }
                        }
                        eleDoubleListone.ForEach(delegate (KeyValuePair<Element, double> ele)
                        {
                            worksheet.Cells[i, 1].Value = ele.Key.Id;
                            worksheet.Cells[i, 2].Value = ele.Key.Name;
                            // The level comes from a shared parameter looked up by GUID. An
                            // element without it leaves the cell empty.
                            worksheet.Cells[i, 3].Value = ele.Key.get_Parameter(new Guid("e2119c15-40c3-46db-8aba-2d965c27034b"))?.AsValueString();
                            worksheet.Cells[i, 4].Value = ele.Value;
                            i++;
                            sum += ele.Value;
                        });
                        // The total sits beside the table: label in E2, sumName in E3 and the
                        // summed value in F3.
                        worksheet.Cells[2, 5].Value = "Total:";
                        worksheet.Cells[3, 5].Value = sumName;
                        worksheet.Cells[3, 6].Value = sum;

                    }
                    package.SaveAs(newFile);

                }
            }
            catch (System.Exception ex)
            {
                // Any failure, e.g. an element without a category, ends here with an empty
                // message, and the workbook is not saved because SaveAs sits inside the try.
                System.Windows.MessageBox.Show("", "Fail");
            }
        }
        /// <summary>
        /// write in excel useing sheetname particular
        /// </summary>
        /// <param name="newFile"></param>
        /// <param name="eleDoubleDic"></param>
        /// <param name="sheetName"></param>
        /// <param name="doubleName"></param>
        /// <param name="sumName"></param>
        internal static void WriteExcel1(FileInfo newFile, Dictionary<Element, double> eleDoubleDic, string sheetName, string doubleName, string sumName)
        {

            IEnumerable<IGrouping<int, KeyValuePair<Element, double>>> items;


            try
            {

                // Same category grouping and sheet order as WriteExcel0.
                items = from item in eleDoubleDic
                        group item by item.Key.Category.Id.IntegerValue into k
                        orderby k.Key
                        select k;

                using (ExcelPackage package = new ExcelPackage())
                {
                    foreach (IGrouping<int, KeyValuePair<Element, double>> keys in items)
                    {
                        ExcelWorksheet worksheet = package.Workbook.Worksheets.Add(keys.First().Key.Category.Name);
                        worksheet.Cells[1, 1].Value = "Id";
                        worksheet.Cells[1, 2].Value = "Type";
                        worksheet.Cells[1, 3].Value = "Level";
                        // sheetName selects extra columns: "Support" adds a Name column D from the
                        // instance comments, and "Floor" or "Framing" add a column F and move the
                        // totals one column right; the value column is E in every case.
                        if (sheetName == "Support")
                        {
                            worksheet.Cells[1, 4].Value = "Name";
                        }
                        worksheet.Cells[1, 5].Value = doubleName;

                        int i = 2;
                        double sum = 0;
                        bool encontrado;

                        int count = eleDoubleDic.ToList().Count;
                        List<KeyValuePair<Element, double>> eleDoubleList = new List<KeyValuePair<Element, double>>();
                        for (int x = 0; x < count; x++)
                        {
                            if (eleDoubleDic.ToList()[x].Key.Category.Id.IntegerValue == keys.Key)
                            {
                                eleDoubleList.Add(eleDoubleDic.ToList()[x]);
                            }
                        }
                        eleDoubleList.ForEach(delegate (KeyValuePair<Element, double> ele)
                        {
                            worksheet.Cells[i, 1].Value = ele.Key.Id;
                            worksheet.Cells[i, 2].Value = ele.Key.Name;
                            worksheet.Cells[i, 3].Value = ele.Key.get_Parameter(new Guid("e2119c15-40c3-46db-8aba-2d965c27034b"))?.AsValueString();
                            if (sheetName == "Support")
                            {
                                // Every Support element must carry the comments parameter, as its
                                // value is read without a null test.
                                worksheet.Cells[i, 4].Value = ele.Key.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS).AsString();
                            }
                            worksheet.Cells[i, 5].Value = ele.Value;
                            if (sheetName == "Floor")
                            {
                                // Floor rows add a shared-parameter number read with AsDouble, so
                                // it is in Revit internal units; its header, Thickness, is written
                                // after the loop.
                                worksheet.Cells[i, 6].Value = ele.Key.get_Parameter(new Guid("1ade34f5-03ed-4a04-9800-300c64f42f1b")).AsDouble();
                            }
                            if (sheetName == "Framing")
                            {
                                // Framing rows do the same with another shared parameter, headed
                                // Area.
                                worksheet.Cells[i, 6].Value = ele.Key.get_Parameter(new Guid("cff23855-5eef-4e2c-b259-4787cff2e1c3")).AsDouble();
                            }
                            i++;
                            sum += ele.Value;
                        });
                        // The totals follow the rows because sum is complete only then: G2/G3/H3
                        // for Floor and Framing, F2/F3/G3 for any other sheetName.
                        if (sheetName == "Floor")
                        {
                            worksheet.Cells[1, 6].Value = "Thickness";
                            worksheet.Cells[2, 7].Value = "Total:";
                            worksheet.Cells[3, 7].Value = sumName;
                            worksheet.Cells[3, 8].Value = sum;
                        }
                        if (sheetName == "Framing")
                        {
                            worksheet.Cells[1, 6].Value = "Area";
                            worksheet.Cells[2, 7].Value = "Total:";
                            worksheet.Cells[3, 7].Value = sumName;
                            worksheet.Cells[3, 8].Value = sum;
                        }
                        if (sheetName != "Framing" && sheetName != "Floor")
                        {
                            worksheet.Cells[2, 6].Value = "Total:";
                            worksheet.Cells[3, 6].Value = sumName;
                            worksheet.Cells[3, 7].Value = sum;
                        }
                    }
                    package.SaveAs(newFile);

                }
            }
            catch (System.Exception ex)
            {
                // As in WriteExcel0, the failure shows only an empty Fail box and the workbook is
                // not saved.
                System.Windows.MessageBox.Show("", "Fail");
            }
        }
        /// <summary>
        /// write excel no sheetname detail, muban is top sum 
        /// </summary>
        /// <param name="newFile"></param>
        /// <param name="eleDoubleDic"></param>
        /// <param name="eleHighAreaDic"></param>
        /// <param name="doubleName"></param>
        /// <param name="hightName"></param>
        /// <param name="sumName"></param>
        internal static void WriteExcelMuban0(FileInfo newFile, Dictionary<Element, double> eleDoubleDic, Dictionary<Element, double> eleHighAreaDic, string doubleName, string hightName, string sumName)
        {
            IEnumerable<IGrouping<int, KeyValuePair<Element, double>>> itemsdouble;
            IEnumerable<IGrouping<int, KeyValuePair<Element, double>>> itemshigh;
            try
            {

                itemsdouble = from item in eleDoubleDic
                              group item by item.Key.Category.Id.IntegerValue into k
                              orderby k.Key
                              select k;

                using (ExcelPackage package = new ExcelPackage())
                {
                    foreach (IGrouping<int, KeyValuePair<Element, double>> keys in itemsdouble)
                    {
                        // Data starts at row 8 under the header on row 6; row 7 carries only the
                        // M3 label, and rows 1–5 hold the summary.
                        int i = 8;
                        int sumcount;


                        ExcelWorksheet worksheet = package.Workbook.Worksheets.Add(keys.First().Key.Category.Name);
                        worksheet.Cells[6, 1].Value = "Id";
                        worksheet.Cells[6, 2].Value = "Type";
                        worksheet.Cells[6, 3].Value = "Unit";
                        worksheet.Cells[6, 4].Value = doubleName;
                        // The total starts as sumName:0 in F1 and is overwritten below only when
                        // the second dictionary has entries for this category.
                        worksheet.Cells[1, 6].Value = sumName + ":" + 0;
                        List<KeyValuePair<Element, double>> eleDoubleListtwo = new List<KeyValuePair<Element, double>>();


                        int count4 = eleDoubleDic.ToList().Count;
                        for (int x = 0; x < count4; x++)
                        {
                            if (eleDoubleDic.ToList()[x].Key.Category.Id.IntegerValue == keys.Key)
                            {
                                eleDoubleListtwo.Add(eleDoubleDic.ToList()[x]);
                            }
                        }
                        eleDoubleListtwo.ForEach(delegate (KeyValuePair<Element, double> ele)
                        {
                            worksheet.Cells[i, 1].Value = ele.Key.Id.IntegerValue;
                            // The Type column joins the family name of the element's type with the
                            // element name; e.g. family "F" and name "T" give "F : T".
                            worksheet.Cells[i, 2].Value = (ele.Key.Document.GetElement(ele.Key.GetTypeId()) as ElementType).FamilyName + " : " + ele.Key.Name;
                            worksheet.Cells[i, 3].Value = "m2";
                            // Square feet divided by 10.7639 gives square metres; e.g. 107.639
                            // becomes 10, labelled m2.
                            worksheet.Cells[i, 4].Value = ele.Value / 10.7639;
                            i++;
                        });


                        // The second dictionary is grouped the same way and matched to this sheet
                        // by category id; a category absent there gets M3 = 0 in the else branch.
                        itemshigh = from item in eleHighAreaDic
                                    group item by item.Key.Category.Id.IntegerValue into k
                                    orderby k.Key
                                    select k;

                        IGrouping<int, KeyValuePair<Element, double>> keyshigh = itemshigh.Where(e => e.Key.Equals(keys.Key)).FirstOrDefault();
                        if (keyshigh != null)
                        {
                            worksheet.Cells[1, 1].Value = hightName + ":" + 0;
                            worksheet.Cells[1, 5].Value = "M3:";

                            List<KeyValuePair<Element, double>> eleDoubleListtwoone = new List<KeyValuePair<Element, double>>();


                            int count5 = eleHighAreaDic.ToList().Count;
                            for (int x = 0; x < count5; x++)
                            {
                                if (eleHighAreaDic.ToList()[x].Key.Category.Id.IntegerValue == keyshigh.Key)
                                {
                                    eleDoubleListtwoone.Add(eleHighAreaDic.ToList()[x]);
                                }
                            }
                            // Each matching entry rewrites the same cells, so the last one in
                            // dictionary order decides the summary.
                            eleDoubleListtwoone.ForEach(delegate (KeyValuePair<Element, double> ele)
                            {
                                // Height in feet divided by 3.28084 feet per metre, rounded to 6
                                // decimals, e.g. 6.56168 becomes 2.
                                worksheet.Cells[1, 2].Value = hightName + ":" + Math.Round((ele.Value) / 3.28084, 6);
                                worksheet.Cells[7, 5].Value = "M3";
                                // E8 is height × 0.09290 / 3.28084 plus the first area entry of
                                // the same category × 0.09290; FirstOrDefault takes one entry, not
                                // a sum. E.g. height 3.28084 and area 10 give 0.0929 + 0.929 =
                                // 1.0219.
                                worksheet.Cells[8, 5].Value = (ele.Value) * 0.09290 / 3.28084 + (eleDoubleDic.FirstOrDefault(delegate (KeyValuePair<Element, double> e) { return e.Key.Category.Id.IntegerValue == ele.Key.Category.Id.IntegerValue; }).Value) * 0.09290;
                                // F1 repeats the E8 figure after sumName.
                                worksheet.Cells[1, 6].Value = sumName + ":" + ((ele.Value) * 0.09290 / 3.28084 + (eleDoubleDic.FirstOrDefault(delegate (KeyValuePair<Element, double> e) { return e.Key.Category.Id.IntegerValue == ele.Key.Category.Id.IntegerValue; }).Value) * 0.09290);
                            });
                        }
                        else
                        {
                            worksheet.Cells[7, 5].Value = "M3";
                            worksheet.Cells[8, 5].Value = 0;
                        }

                        sumcount = (from item in eleDoubleDic
                                    group item by item.Key.Category.Id.IntegerValue into k
                                    where k.Key.Equals(keys.Key)
                                    select k.Count<KeyValuePair<Element, double>>()).FirstOrDefault();
                        sumcount += 7;
                        while (i < sumcount)
                        {
                            worksheet.Cells[i, 1].Value = "";
                            worksheet.Cells[i, 2].Value = "";
                            worksheet.Cells[i, 3].Value = "";
                            worksheet.Cells[i, 4].Value = "";
                            worksheet.Cells[i, 5].Value = "";
                            i++;
                        }

                    }
                    package.SaveAs(newFile);

                }
            }
            catch (System.Exception ex)
            {
                System.Windows.MessageBox.Show("", "Fail");
            }
        }
        /// <summary>
        /// write excel with sheetname detail, muban is top sum 
        /// </summary>
        /// <param name="newFile"></param>
        /// <param name="eleDoubleDic"></param>
        /// <param name="eleHighAreaDic"></param>
        /// <param name="sheetName"></param>
        /// <param name="doubleName"></param>
        /// <param name="hightName"></param>
        /// <param name="sumName"></param>
        internal static void WriteExcelMuban1(FileInfo newFile, Dictionary<Element, double> eleDoubleDic, Dictionary<Element, double> eleHighAreaDic, string sheetName, string doubleName, string hightName, string sumName)
        {

            IEnumerable<IGrouping<int, KeyValuePair<Element, double>>> itemsdouble;
            IEnumerable<IGrouping<int, KeyValuePair<Element, double>>> itemshigh;
            try
            {

                // Same category grouping and sheet order as the other writers.
                itemsdouble = from item in eleDoubleDic
                              group item by (item.Key.Category.Id.IntegerValue) into k
                              orderby k.Key
                              select k;

                using (ExcelPackage package = new ExcelPackage())
                {
                    foreach (IGrouping<int, KeyValuePair<Element, double>> keys in itemsdouble)
                    {
                        int i = 8;
                        int sumcount;


                        ExcelWorksheet worksheet = package.Workbook.Worksheets.Add(keys.First().Key.Category.Name);
                        worksheet.Cells[6, 1].Value = "Id";
                        worksheet.Cells[6, 2].Value = "Type";
                        worksheet.Cells[6, 3].Value = "Unit";
                        // As in WriteExcel1, "Support" adds a Name column D from the instance
                        // comments; values go to column E, the M3 figure to column F, and the
                        // total to H1 beside a TOTAL: label in G1.
                        if (sheetName == "Support")
                        {
                            worksheet.Cells[6, 4].Value = "Name";
                        }
                        worksheet.Cells[6, 5].Value = doubleName;
                        worksheet.Cells[1, 7].Value = "TOTAL:";
                        worksheet.Cells[1, 8].Value = sumName + ":" + 0;
                        List<KeyValuePair<Element, double>> eleDoubleListtwo = new List<KeyValuePair<Element, double>>();
                        int count4 = eleDoubleDic.ToList().Count;
                        for (int x = 0; x < count4; x++)
                        {
                            if (eleDoubleDic.ToList()[x].Key.Category.Id.IntegerValue == keys.Key)
                            {
                                eleDoubleListtwo.Add(eleDoubleDic.ToList()[x]);
                            }
                        }
                        eleDoubleListtwo.ForEach(delegate (KeyValuePair<Element, double> ele)
                        {
                            worksheet.Cells[i, 1].Value = ele.Key.Id.IntegerValue;
                            worksheet.Cells[i, 2].Value = (ele.Key.Document.GetElement(ele.Key.GetTypeId()) as ElementType).FamilyName + " : " + ele.Key.Name;
                            worksheet.Cells[i, 3].Value = "m2";
                            if (sheetName == "Support")
                            {
                                worksheet.Cells[i, 4].Value = ele.Key.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS).AsString();
                            }
                            // Square feet to square metres, as in WriteExcelMuban0.
                            worksheet.Cells[i, 5].Value = ele.Value / 10.7639;

                            i++;

                        });


                        itemshigh = from item in eleHighAreaDic
                                    group item by (item.Key.Category.Id.IntegerValue) into k
                                    orderby k.Key
                                    select k;

                        // The height group is matched to this sheet by category id, as in
                        // WriteExcelMuban0.
                        IGrouping<int, KeyValuePair<Element, double>> keyshigh = itemshigh.Where(e => e.Key.Equals(keys.Key)).FirstOrDefault();
                        if (keyshigh != null)
                        {
                            worksheet.Cells[1, 1].Value = hightName + ":" + 0;
                            worksheet.Cells[1, 6].Value = "M3:";

                            List<KeyValuePair<Element, double>> eleDoubleListtwoone = new List<KeyValuePair<Element, double>>();


                            int count5 = eleHighAreaDic.ToList().Count;
                            for (int x = 0; x < count5; x++)
                            {
                                if (eleHighAreaDic.ToList()[x].Key.Category.Id.IntegerValue == keyshigh.Key)
                                {
                                    eleDoubleListtwoone.Add(eleHighAreaDic.ToList()[x]);
                                }
                            }
                            eleDoubleListtwoone.ForEach(delegate (KeyValuePair<Element, double> ele)
                            {
                                // Feet to metres, as in WriteExcelMuban0.
                                worksheet.Cells[1, 2].Value = hightName + ":" + Math.Round((ele.Value) / 3.28084, 6);
                                worksheet.Cells[7, 6].Value = "M3:";
                                // 929.0304 / 10000 = 0.09290304, a finer form of the 0.09290
                                // factor in WriteExcelMuban0, so the two writers give slightly
                                // different M3 figures for the same input.
                                worksheet.Cells[8, 6].Value = (ele.Value) * 929.0304 / 10000 / 3.28084 + (eleDoubleDic.FirstOrDefault(delegate (KeyValuePair<Element, double> e) { return e.Key.Category.Id.IntegerValue == ele.Key.Category.Id.IntegerValue; }).Value) * 929.0304 / 10000;
                                // H1 repeats the F8 figure after sumName.
                                worksheet.Cells[1, 8].Value = sumName + ":" + ((ele.Value) * 929.0304 / 10000 / 3.28084 + (eleDoubleDic.FirstOrDefault(delegate (KeyValuePair<Element, double> e) { return e.Key.Category.Id.IntegerValue == ele.Key.Category.Id.IntegerValue; }).Value) * 929.0304 / 10000);
                            });
                        }
                        else
                        {
                            // With no height entries for this category, F8 shows 0 under an M3
                            // label.
                            worksheet.Cells[7, 6].Value = "M3";
                            worksheet.Cells[8, 6].Value = 0;
                        }

                        sumcount = (from item in eleDoubleDic
                                    group item by item.Key.Category.Id.IntegerValue into k
                                    where k.Key.Equals(keys.Key)
                                    select k.Count<KeyValuePair<Element, double>>()).FirstOrDefault();
                        sumcount += 7;
                        while (i < sumcount)
                        {
                            worksheet.Cells[i, 1].Value = "";
                            worksheet.Cells[i, 2].Value = "";
                            worksheet.Cells[i, 3].Value = "";
                            worksheet.Cells[i, 4].Value = "";
                            worksheet.Cells[i, 5].Value = "";
                            i++;
                        }

                    }
                    package.SaveAs(newFile);

                }
            }
            catch (System.Exception ex)
            {
                // As in the other writers, the exception is shown only as an empty Fail box and
                // the workbook is not saved.
                System.Windows.MessageBox.Show("", "Fail");
            }
        }
    }
}
