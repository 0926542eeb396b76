/*
 * Windows Forms preview dialog built on a SourceGrid grid. It holds rows as StandardDataObj items
 * and a list of selected field names. GetSelectedFieldsKey reduces a row to a text key over those
 * fields, so rows that match on every selected field share a key.
 */
using EvroVik;
using Autodesk.Revit.DB;
using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid.Selection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Grid = SourceGrid.Grid;
namespace FineDecoration
{
    public partial class UIKeelGridPreviewForm : Form
    {
        private Grid preGrid0;
        private bool isOringin;
        private bool isOpen;
        private string m_PathName;
        private List<StandardDataObj> m_GridTargetList;
        private List<string> selFiledList;
        
        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Joins cell values in selFiledList order with no separator, and a missing field
        /// contributes "无". Example: fields [A,B] with A=1 and B absent give "1无". An empty
        /// selFiledList gives an empty string.
        /// </summary>
        string GetSelectedFieldsKey(StandardDataObj t)
        {
            string s = string.Empty;
            for (int i = 0; i < selFiledList.Count; i++) {
                s += t.MapNameToCellDatas.ContainsKey(selFiledList[i]) ? t.MapNameToCellDatas[selFiledList[i]].ToString() : "无";
            }
            return s;
        }
        #endregion
    }
}
