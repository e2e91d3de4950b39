/*
 * A small window with one label that shows an account's name and a count text.
 */
using System.Windows.Forms;
using Obsalin.Admin.Accounts;

namespace Obsalin.Shared.FormMenu
{
    public class FrmMenu : Form
    {
        private readonly Label counts = new Label { Dock = DockStyle.Fill };

        public FrmMenu()
        {
            Text = "Menu";
            Width = 240;
            Height = 120;
            Controls.Add(counts);
        }

        /// <summary>
        /// Shows the account's result count.
        /// </summary>
        public void AddFor(Account account, string count)
        {
            // Each call replaces the text rather than adding a line. A null Name gives just ": "
            // before the count.
            counts.Text = account.Name + ": " + count;
        }
    }
}
