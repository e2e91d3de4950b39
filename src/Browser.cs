using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>
    /// Hosts the tool's WebView2 browser and makes the driver the tool works through.
    /// </summary>
    public class Browser : UserControl
    {
        public Microsoft.Web.WebView2.WinForms.WebView2 WebView { get; } = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };

        public Browser()
        {
            Controls.Add(WebView);
        }

        /// <summary>
        /// Makes the driver, opens url where one is given, then calls the form back.
        /// </summary>
        public async Task InitDriver(string url)
        {
            var form = (FrmWithCallBack)FindForm();
            await WebView.EnsureCoreWebView2Async();
            form.Driver = await WebView.CoreWebView2.CreateDevToolsContextAsync();
            if (!string.IsNullOrEmpty(url))
                await NavigateAndWaitAsync(url, 30000);
            form.CallBack();
        }

        /// <summary>
        /// Navigates and waits until the navigation completes or timeoutMs runs out.
        /// </summary>
        public async Task NavigateAndWaitAsync(string url, int timeoutMs)
        {
            var completed = new TaskCompletionSource<bool>();
            EventHandler<CoreWebView2NavigationCompletedEventArgs> handler = (s, e) => completed.TrySetResult(true);
            WebView.CoreWebView2.NavigationCompleted += handler;
            try
            {
                WebView.CoreWebView2.Navigate(url);
                await Task.WhenAny(completed.Task, Task.Delay(timeoutMs));
            }
            finally
            {
                WebView.CoreWebView2.NavigationCompleted -= handler;
            }
        }
    }
}
