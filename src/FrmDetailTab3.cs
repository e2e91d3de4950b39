/*
 * Shows a read-only table of categories under a label for a result text. Each Load call replaces
 * what its control shows.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin.Shared.Report
{
    /// <summary>
    /// The detail tab that shows the categories and the number of leads found.
    /// </summary>
    public class FrmDetailTab3 : UserControl
    {
        private readonly DataGridView categories = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private readonly Label results = new Label { Dock = DockStyle.Top };

        public FrmDetailTab3()
        {
            // The Fill grid is added before the Top label because docking runs from the last added
            // control. The label takes its strip first, and the grid fills the rest.
            Controls.Add(categories);
            Controls.Add(results);
        }

        public void LoadCategory(List<TabCategory> datas)
        {
            categories.DataSource = datas;
        }

        public void LoadResult(string count)
        {
            results.Text = count;
        }
    }
}
