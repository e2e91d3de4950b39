using System;
using System.Windows.Forms;
using Obsalin.Admin.Accounts;
using Obsalin.Shared.FormMenu;

namespace Obsalin
{
    public static class Program
    {
        /// <summary>
        /// Starts the tool window and the menu window. The data files are read from the folder
        /// given as the first argument, else from the program's folder.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var form = CreateForm(args.Length > 0 ? args[0] : AppDomain.CurrentDomain.BaseDirectory);
            form.FrmMenu.Show();
            Application.Run(form);
        }

        public static FrmAutotraderComCy CreateForm(string dataFolder)
        {
            var form = new FrmAutotraderComCy
            {
                ToolId = 1,
                Account = new Account { Name = Environment.UserName },
                FrmMenu = new FrmMenu(),
                Session = new AppSession("AutotraderComCy", "Autotrader.com.cy", new AppSettings()),
            };
            form.Text = form.ToolName;
            form.LoadData(dataFolder);
            return form;
        }
    }
}
