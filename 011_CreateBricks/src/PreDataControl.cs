/*
 * Holds the data behind a brick preview: the plan of bricks keyed by string, their view
 * counterparts, and references to the Revit document, view, form and grid set from outside. It
 * groups plan keys by the second underscore-separated part of each key joined with the brick's Std
 * value. It numbers those groups from zero so that a row index can be mapped back to a group key.
 * The grouping is a snapshot, so refreshStdToKeys has to be called after the plan changes.
 * GroupCompare orders such groups by the numbers that follow 'Y' in the first part of their keys.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using SourceGrid;
using Grid = SourceGrid.Grid;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CreateBricks
{
    public class PreDataControl
    {

        private Dictionary<string, GeoBrick> m_Plan;

        private Dictionary<string, ViewBrick> m_VPlan;

        // std --> keys
        private Dictionary<string, List<string>> m_StdToKeys;

        /// <summary>
        /// Maps a running index 0, 1, 2, … to a StdToKeys key, in whatever order the dictionary
        /// enumerates its keys.
        /// </summary>
        private Dictionary<int, string> m_IndexToStdKey;

        private List<string> m_RegionKeyList;

        private PreviewControl m_PreControl;

        private UIBricksForm m_UIForm;

        private Grid m_Grid;

        private Document m_Doc;

        private View m_View;

        private BrickLimitation m_MidBrickLimitation;

        private BrickLimitation m_DownBrickLimitation;

        public PreDataControl(Dictionary<string, GeoBrick> plan)
        {
            m_Plan = plan;
            m_VPlan = new Dictionary<string, ViewBrick>();

            // For example, keys A_W1 and B_W1 whose bricks have Std S both land under "W1_S". A
            // key without an underscore makes Split('_')[1] throw IndexOutOfRangeException, so
            // every plan key needs at least one underscore.
            m_StdToKeys = plan.GroupBy(pair => (pair.Key.Split('_')[1] + "_" + pair.Value.Std)).Select(group => group).ToDictionary(group => group.Key, group => group.Select(pair => pair.Key).ToList());
            m_IndexToStdKey = new Dictionary<int, string>();
            int i = 0;
            foreach ( var pair in m_StdToKeys)
            {
                m_IndexToStdKey.Add(i++,pair.Key);
            }
        }

        public Dictionary<string, GeoBrick> Plan { get => m_Plan; set => m_Plan = value; }
        public PreviewControl PreControl { get => m_PreControl; set => m_PreControl = value; }
        public UIBricksForm UIForm { get => m_UIForm; set => m_UIForm = value; }
        public Grid Grid { get => m_Grid; set => m_Grid = value; }
        public Document Doc { get => m_Doc; set => m_Doc = value; }
        public View View { get => m_View; set => m_View = value; }
        public Dictionary<string, List<string>> StdToKeys { get => m_StdToKeys; set => m_StdToKeys = value; }
        public List<string> RegionKeyList { get => m_RegionKeyList; set => m_RegionKeyList = value; }
        internal Dictionary<string, ViewBrick> VPlan { get => m_VPlan; set => m_VPlan = value; }
        public Dictionary<int, string> IndexToStdKey { get => m_IndexToStdKey; set => m_IndexToStdKey = value; }
        internal BrickLimitation MidBrickLimitation { get => m_MidBrickLimitation; set => m_MidBrickLimitation = value; }
        internal BrickLimitation DownBrickLimitation { get => m_DownBrickLimitation; set => m_DownBrickLimitation = value; }

        public void refreshStdToKeys()
        {
            // Rebuilds the grouping from the current m_Plan exactly as the constructor does;
            // m_VPlan and the other fields are left untouched.
            m_StdToKeys = m_Plan.GroupBy(pair => (pair.Key.Split('_')[1] + "_" + pair.Value.Std)).Select(group => group).ToDictionary(group => group.Key, group => group.Select(pair => pair.Key).ToList());

            // A new dictionary is created rather than cleared, so anyone still holding the old
            // IndexToStdKey keeps the old mapping.
            m_IndexToStdKey = new Dictionary<int, string>();
            int i = 0;
            foreach (var pair in m_StdToKeys)
            {
                m_IndexToStdKey.Add(i++, pair.Key);
            }
        }
    }


    /// <summary>
    /// 对GroupBy的Key进行排序
    /// </summary>
    class GroupCompare : IComparer<IGrouping<string,KeyValuePair<string,GeoBrick>>>
    {
        public int Compare(IGrouping<string, KeyValuePair<string, GeoBrick>> x, IGrouping<string, KeyValuePair<string, GeoBrick>> y)
        {
            // For each pair, takes the text before the first underscore, splits it on 'Y' and
            // parses the part after the first 'Y', so key Y12_W1 gives 12. A prefix without 'Y'
            // throws IndexOutOfRangeException, and non-digits make int.Parse throw
            // FormatException.
            List<int> xlist = x.ToList().ConvertAll(pair => int.Parse(pair.Key.Split('_')[0].Split('Y')[1]));
            List<int> ylist = y.ToList().ConvertAll(pair => int.Parse(pair.Key.Split('_')[0].Split('Y')[1]));
            int count = Math.Min(xlist.Count, ylist.Count);

            // Compares the two number lists element by element, in the order the pairs appear in
            // each group, like a lexicographic compare: [1,3] against [1,5] returns -1.
            for (int i = 0; i < count; i++)
            {
                if (xlist[i] > ylist[i])
                    return 1;
                if (xlist[i] < ylist[i])
                    return -1;
            }
            // If one list is a prefix of the other, the shorter group sorts first, so [1] comes
            // before [1,2]; equal lists return 0.
            if (xlist.Count > ylist.Count)
                return 1;
            if (xlist.Count < ylist.Count)
                return -1;
            return 0;
        }
    }
}
