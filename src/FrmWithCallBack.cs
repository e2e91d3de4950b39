using System;
using System.IO;
using Newtonsoft.Json;
using Obsalin.Admin.Accounts;
using Obsalin.Shared.FormMenu;
using Sunny.UI;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>
    /// Base of a tool window: its session, account and menu, its Log and Result grids, and the
    /// call-back that the browser makes once the driver is ready.
    /// </summary>
    public abstract class FrmWithCallBack : UIForm
    {
        internal DataGrid<Log> Log;
        internal DataGrid<Lead> Result;

        public AppSession Session { get; set; }
        public Account Account { get; set; }
        public FrmMenu FrmMenu { get; set; }
        public int ToolId { get; set; }
        public string ToolName => Session.Name;
        public bool IsDevelopment { get; set; }
        public WebView2DevToolsContext Driver { get; set; }

        /// <summary>
        /// The session file beside the program.
        /// </summary>
        public string SessionFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Session.Code + ".json");

        /// <summary>
        /// Called by the browser once the driver is ready.
        /// </summary>
        public abstract void CallBack();

        /// <summary>
        /// Adds a row to the Log grid; with isPost the row is posted to the window's thread and
        /// added once the current handler is done.
        /// </summary>
        public void AddLog(string message, string type, bool isPost)
        {
            var row = new Log { Time = DateTime.Now, Type = type, Message = message };
            if (isPost)
                BeginInvoke(new Action(() => Log.AddData(row)));
            else
                Log.AddData(row);
        }

        /// <summary>
        /// Writes the session, with the Result and Log data, as JSON to SessionFile.
        /// </summary>
        public void SaveSession(bool isIndented)
        {
            Session.SetData(Result.Datas, Log.Datas);
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session, isIndented ? Formatting.Indented : Formatting.None));
        }

        /// <summary>
        /// Shows in the title how many seconds the tool waits.
        /// </summary>
        public void ShowWaiting(int seconds)
        {
            Text = string.Format("{0} ({1}s)", ToolName, seconds);
        }
    }
}
