using System.Linq;
using System.Windows.Forms;
using Obsalin.Shared.Helpers;

namespace Obsalin
{
    /// <summary>
    /// A tree with check boxes whose Text is the names of its ticked nodes.
    /// </summary>
    public class CheckTree : TreeView
    {
        public CheckTree()
        {
            CheckBoxes = true;
        }

        public override string Text
        {
            get => string.Join(", ", Nodes.Descendants().Where(n => n.Checked).Select(n => n.Text));
            set => base.Text = value;
        }
    }
}
