/*
 * Runs when the Start button is clicked. It checks that a list is ticked, copies the form's
 * controls into Session, clears the grids and counters, and locks the controls. It then turns on
 * the save timers, writes the session file, and has the browser make the driver, which calls
 * CallBack. The step counter records how far the handler got, so the catch can log it before
 * stopping the run.
 */
using Mapster;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Obsalin.Shared.FormMenu;
using Obsalin.Shared.Helpers;
using Obsalin.Shared.Report;
using Sunny.UI;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmAutotraderComCy : FrmWithCallBack
    {
        private async void BtnProses_Click(object sender, EventArgs e)
        {
            int step = 0;
            try
            {
                step = 1;
                // SaveToList.Text joins the names of the ticked nodes, so it is empty only when
                // nothing is ticked; the return comes before any control is disabled.
                if (string.IsNullOrEmpty(SaveToList.Text))
                {
                    ShowWarningDialog(BaseConfig.Current.SelectListBeforeStart, false);
                    return;
                }

                step = 2;
                BtnProses.Enabled = false;
                step = 3;
                Session.Category = Category.Text;
                Session.TargetLimit = int.TryParse(LimitResults.Text, out var limit) ? limit : Session.TargetLimit;
                Session.IsDebug = IsDebug.Checked;
                Session.IsLoadImage = IsLoadImages.Checked;
                step = 4;
                Session.LastProcess = "";
                // The row is posted, so it is added only after this handler yields at an await.
                // Log.ClearData below therefore does not remove it.
                AddLog(BaseConfig.Current.Starting, "뱣뱄뱌뱅", true);

                FrmMenu.AddFor(Account, "⭄");

                Log.ClearData();
                Result.ClearData();
                Session.Targets.Clear();
                if (LimitResults.Text == "톿")
                    LimitResults.Text = "䏞䏟";

                Session.SearchKeyword = "";
                Session.Category = Category.Text;
                // Text that is not a whole number throws here, while step is still 4. The catch
                // logs "step 4" and stops the run.
                Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
                // Descendants lists parents before children, so ListIds (node names) and
                // ListIdsStr (node texts) stay in the same order.
                Session.ListIds = SaveToList.Nodes.Descendants().Where(n => n.Checked).Select(n => n.Name).ToList();
                Session.ListIdsStr = SaveToList.Nodes.Descendants().Where(n => n.Checked).Select(n => n.Text).ToList();
                Session.IsDebug = IsDebug.Checked;

                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnAddList.Enabled = false;
                BtnRefreshList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = false;
                // Result was just cleared, so Datas.Count is 0 here and the export button is
                // hidden.
                BtnExportToExcel.Visible = Result.Datas.Count > 0;

                Session.Page = 1;
                Session.ScrollKe = 1;
                Session.IsProcessing = true;
                Session.IsStopScroll = false;
                BtnProses.Text = BaseConfig.Current.Stop;
                Session.JmlInsert = 0;
                Session.JmlUpdate = 0;
                Session.JmlIgnored = 0;
                step = 5;
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                Session.LastUpdate = DateTime.UtcNow;

                // Writes compact JSON. Result and Log are empty at this point, because the posted
                // log row is not added yet.
                SaveSession(false);

                step = 6;
                // An empty url skips navigation: InitDriver makes the driver and calls CallBack.
                await Browser.InitDriver("");
            }
            catch (Exception ex)
            {
                AddLog(string.Format("Error (btnProses_Click): step {0}, {1}", step, ex.Message),
                    "浔浣浣浾浣", true);
                StopScrape();
            }
        }
    }
}
