// Stand-in for the Sunny.UI control library (not served for net48): only the form base and the
// two dialogs that the program calls, built on plain Windows Forms.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIForm : Form
    {
        public void ShowWarningDialog(string message, bool isModal) => ShowDialogText(message, isModal);

        public void ShowSuccessDialog(string message, bool isModal) => ShowDialogText(message, isModal);

        private void ShowDialogText(string message, bool isModal)
        {
            var dialog = new Form { Text = Text, Width = 360, Height = 160, StartPosition = FormStartPosition.CenterParent };
            dialog.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            if (isModal)
                dialog.ShowDialog(this);
            else
                dialog.Show(this);
        }
    }
}
