using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin.Shared.Helpers
{
    public static class TreeNodeExtensions
    {
        /// <summary>
        /// Every node of the collection, nested ones too, parents before their children.
        /// </summary>
        public static IEnumerable<TreeNode> Descendants(this TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (var child in node.Nodes.Descendants())
                    yield return child;
            }
        }
    }
}
