/*
 * Tree node helpers that return a node's path as a list of texts and the chain of nodes from a
 * node up to its root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MepProjects
{
    internal static class TreeNodeMethods
    {

        public static List<string> GetFullPath(this TreeNode node)
        {
            // FullPath joins node texts with the tree's PathSeparator. Splitting on a backslash
            // matches the default separator, and a backslash inside a node's text yields extra
            // entries.
            return node.FullPath.Split('\\').ToList();
        }

        public static List<TreeNode> GetAllfatherNodes(this TreeNode node)
        {
            List<TreeNode> nodes = new List<TreeNode>();

            GetfatherNode(node, ref nodes);

            return nodes;

        }

        private static void GetfatherNode(TreeNode node, ref List<TreeNode> nodes)
        {

            // The node itself comes first, then each parent in turn, ending with the root.
            nodes.Add(node);

            if (node.Parent != null)
            {
                GetfatherNode(node.Parent, ref nodes);
            }



        }


    }

}
