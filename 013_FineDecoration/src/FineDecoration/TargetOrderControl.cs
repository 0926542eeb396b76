using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace FineDecoration
{
    /// <summary>
    /// 按规则two级分类并按规则排序
    /// </summary>
    public class TargetOrderControl
    {
        /// <summary>
        /// Field names in sort priority order. The first name is the top grouping level.
        /// </summary>
        private readonly List<string> m_NameList;                                   //规则
        private List<StandardDataObj> m_TargetObjs;                     //要修正顺序的表的数值

        #region Properties
        public List<StandardDataObj> TargetObjs { get => m_TargetObjs; set => m_TargetObjs = value; }
        #endregion

        #region Constructors
        public TargetOrderControl(List<string> nameList, List<StandardDataObj> targetObjs)
        {
            m_NameList = nameList;
            m_TargetObjs = targetObjs;
        }
        #endregion

        #region Methords
        /// <summary>
        /// Sorts by the first field. Each later field then sorts within groups of equal values of
        /// all the fields before it, and the group order is kept. Every name must be a key in each
        /// object's map, and an empty list throws from First.
        /// </summary>
        public void OrderByFields()
        {
            m_TargetObjs = GetOrderedList(m_TargetObjs);       

            for (int i = 1; i < m_NameList.Count; i++)
            {
                List<StandardDataObj> lastList = m_TargetObjs;
                m_TargetObjs = new List<StandardDataObj>();

                // GroupBy yields groups in first-occurrence order, so the order from the previous
                // pass survives.
                foreach (var g in lastList.GroupBy(t => string.Join("\u0001", Enumerable.Range(0, i).Select(k => GetValue(k, t)))))
                {
                    var newG = GetOrderedList(g.ToList(), i);
                    m_TargetObjs.AddRange(newG);
                }

            }
        }

        /// <summary>
        /// The first item decides the mode. If its value holds a Latin letter, items with letters
        /// come first and items without follow, each part sorted by string comparison.
        /// </summary>
        private List<StandardDataObj> GetOrderedList(List<StandardDataObj> targetObjs, int i = 0)
        {
            string str = GetValue(i, targetObjs.First());
            List<StandardDataObj> NoContainsObjs = null;


            Regex reg = new Regex(@"(?i)[a-z]");
            if (reg.IsMatch(str))
            {
                NoContainsObjs = targetObjs.Where(t => !reg.IsMatch(GetValue(i, t))).OrderBy(t => (new CellString(GetValue(i, t)))).ToList();
                return targetObjs.Where(t => reg.IsMatch(GetValue(i, t))).OrderBy(t => (new CellString(GetValue(i, t)))).ToList().Concat(NoContainsObjs).ToList();
            }

            return targetObjs.OrderBy(t => new CellString(GetValue(i, t))).ToList();
        }

        private string GetValue(int i, StandardDataObj t)
        {
            return t.MapNameToCellDatas[m_NameList[i]].ToString();
        }

        /// <summary>
        /// A copy of the list in its current order (the grouped order once OrderByFields ran).
        /// </summary>
        public List<StandardDataObj> GetResult()
        {
            List<StandardDataObj> dataObjsResult = m_TargetObjs;
            dataObjsResult = dataObjsResult.ToList();
            return dataObjsResult;
        }
        #endregion

    }
}
