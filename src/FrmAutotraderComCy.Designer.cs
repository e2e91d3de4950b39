namespace Obsalin
{
    partial class FrmAutotraderComCy
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCategory = new System.Windows.Forms.Label();
            this.Category = new Obsalin.DataComboBox();
            this.lblLimitResults = new System.Windows.Forms.Label();
            this.LimitResults = new System.Windows.Forms.TextBox();
            this.IsDebug = new System.Windows.Forms.CheckBox();
            this.IsLoadImages = new System.Windows.Forms.CheckBox();
            this.lblSaveToList = new System.Windows.Forms.Label();
            this.SaveToList = new Obsalin.CheckTree();
            this.BtnAddList = new System.Windows.Forms.Button();
            this.BtnRefreshList = new System.Windows.Forms.Button();
            this.BtnOtherOptions = new System.Windows.Forms.Button();
            this.BtnActions = new System.Windows.Forms.Button();
            this.BtnProses = new System.Windows.Forms.Button();
            this.BtnExportToExcel = new System.Windows.Forms.Button();
            this.Progres = new System.Windows.Forms.ProgressBar();
            this.tabs = new System.Windows.Forms.TabControl();
            this.tabBrowser = new System.Windows.Forms.TabPage();
            this.tabResult = new System.Windows.Forms.TabPage();
            this.tabLog = new System.Windows.Forms.TabPage();
            this.tabDetail1 = new System.Windows.Forms.TabPage();
            this.tabDetail2 = new System.Windows.Forms.TabPage();
            this.tabDetail3 = new System.Windows.Forms.TabPage();
            this.Browser = new Obsalin.Browser();
            this.Result = new Obsalin.DataGrid<Obsalin.Lead>();
            this.Log = new Obsalin.DataGrid<Obsalin.Log>();
            this.frmDetailTab1 = new Obsalin.DataGrid<Obsalin.TabResult>();
            this.frmDetailTab2 = new Obsalin.Shared.Report.FrmDetailTab2();
            this.frmDetailTab3 = new Obsalin.Shared.Report.FrmDetailTab3();
            this.timerSaveSetting = new System.Windows.Forms.Timer(this.components);
            this.timerSaveToDb = new System.Windows.Forms.Timer(this.components);
            this.tabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(12, 12);
            this.lblCategory.Size = new System.Drawing.Size(240, 20);
            this.lblCategory.Text = "Category";
            // 
            // Category
            // 
            this.Category.Location = new System.Drawing.Point(12, 34);
            this.Category.Size = new System.Drawing.Size(240, 24);
            // 
            // lblLimitResults
            // 
            this.lblLimitResults.Location = new System.Drawing.Point(12, 64);
            this.lblLimitResults.Size = new System.Drawing.Size(240, 20);
            this.lblLimitResults.Text = "Limit results";
            // 
            // LimitResults
            // 
            this.LimitResults.Location = new System.Drawing.Point(12, 86);
            this.LimitResults.Size = new System.Drawing.Size(240, 24);
            this.LimitResults.Text = "10";
            // 
            // IsDebug
            // 
            this.IsDebug.Location = new System.Drawing.Point(12, 116);
            this.IsDebug.Size = new System.Drawing.Size(110, 24);
            this.IsDebug.Text = "Debug";
            // 
            // IsLoadImages
            // 
            this.IsLoadImages.Location = new System.Drawing.Point(128, 116);
            this.IsLoadImages.Size = new System.Drawing.Size(124, 24);
            this.IsLoadImages.Text = "Load images";
            // 
            // lblSaveToList
            // 
            this.lblSaveToList.Location = new System.Drawing.Point(12, 146);
            this.lblSaveToList.Size = new System.Drawing.Size(240, 20);
            this.lblSaveToList.Text = "Save to list";
            // 
            // SaveToList
            // 
            this.SaveToList.Location = new System.Drawing.Point(12, 168);
            this.SaveToList.Size = new System.Drawing.Size(240, 180);
            // 
            // BtnAddList
            // 
            this.BtnAddList.Location = new System.Drawing.Point(12, 354);
            this.BtnAddList.Size = new System.Drawing.Size(117, 28);
            this.BtnAddList.Text = "Add list";
            // 
            // BtnRefreshList
            // 
            this.BtnRefreshList.Location = new System.Drawing.Point(135, 354);
            this.BtnRefreshList.Size = new System.Drawing.Size(117, 28);
            this.BtnRefreshList.Text = "Refresh lists";
            // 
            // BtnOtherOptions
            // 
            this.BtnOtherOptions.Location = new System.Drawing.Point(12, 388);
            this.BtnOtherOptions.Size = new System.Drawing.Size(117, 28);
            this.BtnOtherOptions.Text = "Other options";
            // 
            // BtnActions
            // 
            this.BtnActions.Location = new System.Drawing.Point(135, 388);
            this.BtnActions.Size = new System.Drawing.Size(117, 28);
            this.BtnActions.Text = "Actions";
            // 
            // BtnProses
            // 
            this.BtnProses.Location = new System.Drawing.Point(12, 430);
            this.BtnProses.Size = new System.Drawing.Size(240, 36);
            this.BtnProses.Text = Obsalin.BaseConfig.Current.Start;
            this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
            // 
            // BtnExportToExcel
            // 
            this.BtnExportToExcel.Location = new System.Drawing.Point(12, 472);
            this.BtnExportToExcel.Size = new System.Drawing.Size(240, 28);
            this.BtnExportToExcel.Text = "Export to Excel";
            this.BtnExportToExcel.Visible = false;
            // 
            // Progres
            // 
            this.Progres.Location = new System.Drawing.Point(12, 506);
            this.Progres.Size = new System.Drawing.Size(240, 20);
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.tabBrowser);
            this.tabs.Controls.Add(this.tabResult);
            this.tabs.Controls.Add(this.tabLog);
            this.tabs.Controls.Add(this.tabDetail1);
            this.tabs.Controls.Add(this.tabDetail2);
            this.tabs.Controls.Add(this.tabDetail3);
            this.tabs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabs.Location = new System.Drawing.Point(264, 12);
            this.tabs.Size = new System.Drawing.Size(720, 576);
            // 
            // tab pages
            // 
            this.tabBrowser.Text = "Browser";
            this.tabBrowser.Controls.Add(this.Browser);
            this.tabResult.Text = "Result";
            this.tabResult.Controls.Add(this.Result);
            this.tabLog.Text = "Log";
            this.tabLog.Controls.Add(this.Log);
            this.tabDetail1.Text = "Detail 1";
            this.tabDetail1.Controls.Add(this.frmDetailTab1);
            this.tabDetail2.Text = "Detail 2";
            this.tabDetail2.Controls.Add(this.frmDetailTab2);
            this.tabDetail3.Text = "Detail 3";
            this.tabDetail3.Controls.Add(this.frmDetailTab3);
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmDetailTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmDetailTab2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmDetailTab3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // FrmAutotraderComCy
            // 
            this.ClientSize = new System.Drawing.Size(996, 600);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.Progres);
            this.Controls.Add(this.BtnExportToExcel);
            this.Controls.Add(this.BtnProses);
            this.Controls.Add(this.BtnActions);
            this.Controls.Add(this.BtnOtherOptions);
            this.Controls.Add(this.BtnRefreshList);
            this.Controls.Add(this.BtnAddList);
            this.Controls.Add(this.SaveToList);
            this.Controls.Add(this.lblSaveToList);
            this.Controls.Add(this.IsLoadImages);
            this.Controls.Add(this.IsDebug);
            this.Controls.Add(this.LimitResults);
            this.Controls.Add(this.lblLimitResults);
            this.Controls.Add(this.Category);
            this.Controls.Add(this.lblCategory);
            this.Name = "FrmAutotraderComCy";
            this.tabs.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblCategory;
        internal Obsalin.DataComboBox Category;
        private System.Windows.Forms.Label lblLimitResults;
        internal System.Windows.Forms.TextBox LimitResults;
        internal System.Windows.Forms.CheckBox IsDebug;
        internal System.Windows.Forms.CheckBox IsLoadImages;
        private System.Windows.Forms.Label lblSaveToList;
        internal Obsalin.CheckTree SaveToList;
        internal System.Windows.Forms.Button BtnAddList;
        internal System.Windows.Forms.Button BtnRefreshList;
        internal System.Windows.Forms.Button BtnOtherOptions;
        internal System.Windows.Forms.Button BtnActions;
        internal System.Windows.Forms.Button BtnProses;
        internal System.Windows.Forms.Button BtnExportToExcel;
        internal System.Windows.Forms.ProgressBar Progres;
        private System.Windows.Forms.TabControl tabs;
        private System.Windows.Forms.TabPage tabBrowser;
        private System.Windows.Forms.TabPage tabResult;
        private System.Windows.Forms.TabPage tabLog;
        private System.Windows.Forms.TabPage tabDetail1;
        private System.Windows.Forms.TabPage tabDetail2;
        private System.Windows.Forms.TabPage tabDetail3;
        internal Obsalin.Browser Browser;
        internal Obsalin.DataGrid<Obsalin.TabResult> frmDetailTab1;
        internal Obsalin.Shared.Report.FrmDetailTab2 frmDetailTab2;
        internal Obsalin.Shared.Report.FrmDetailTab3 frmDetailTab3;
        internal System.Windows.Forms.Timer timerSaveSetting;
        internal System.Windows.Forms.Timer timerSaveToDb;
    }
}
