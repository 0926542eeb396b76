// Stand-in for ClipperLib's PolyTree and PolyNode (clipping results nested by containment).
using System.Collections.Generic;

#if EVROVIK
namespace EvroVik.ClipperLib
#else
namespace ClipperLib
#endif
{
    /// <summary>
    /// One ring of a result and the rings directly inside it. Depth decides IsHole: the root
    /// (depth 0) counts as a hole, its children as outers, their children as holes again.
    /// </summary>
    public class PolyNode
    {
        PolyNode m_Parent;
        readonly List<IntPoint> m_Contour = new List<IntPoint>();
        readonly List<PolyNode> m_Childs = new List<PolyNode>();

        public List<IntPoint> Contour => m_Contour;

        public List<PolyNode> Childs => m_Childs;

        public int ChildCount => m_Childs.Count;

        public bool IsOpen { get; private set; }

        public bool IsHole
        {
            get
            {
                bool hole = true;
                for (PolyNode n = m_Parent; n != null; n = n.m_Parent)
                    hole = !hole;
                return hole;
            }
        }

        /// <summary>Every node below this one, depth first.</summary>
        public List<PolyNode> GetAllChilds()
        {
            List<PolyNode> all = new List<PolyNode>();
            foreach (PolyNode child in m_Childs)
            {
                all.Add(child);
                all.AddRange(child.GetAllChilds());
            }
            return all;
        }

        internal PolyNode AddChild(List<IntPoint> contour, bool isOpen)
        {
            PolyNode child = new PolyNode { m_Parent = this, IsOpen = isOpen };
            child.m_Contour.AddRange(contour);
            m_Childs.Add(child);
            return child;
        }

        internal void Clear()
        {
            m_Contour.Clear();
            m_Childs.Clear();
        }
    }

    /// <summary>The root of a result; its Contour is empty.</summary>
    public class PolyTree : PolyNode
    {
    }
}
