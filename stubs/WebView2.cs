// Stand-in for Microsoft.Web.WebView2, which drives the Edge runtime that no machine here has.
// Navigate fetches the page (http, https or file) and keeps its document, then raises
// NavigationCompleted later on the caller's thread, as a browser does; nothing is rendered, the
// control only shows the address it holds.
using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Label
    {
        public Core.CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null)
                CoreWebView2 = new Core.CoreWebView2(this);
            return Task.CompletedTask;
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
    }

    public class CoreWebView2
    {
        private readonly Control view;

        internal CoreWebView2(Control view)
        {
            this.view = view;
        }

        internal string Source { get; private set; } = "about:blank";

        internal HtmlDocument Document { get; private set; } = new HtmlDocument();

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public void Navigate(string uri)
        {
            var document = new HtmlDocument();
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                    document.LoadHtml(client.DownloadString(uri));
            }
            catch (Exception ex) when (ex is WebException || ex is ArgumentException || ex is UriFormatException)
            {
                // A page that cannot be had leaves an empty document, as a browser's error page would.
            }
            Source = uri;
            Document = document;
            view.Text = uri;
            var context = SynchronizationContext.Current ?? new SynchronizationContext();
            context.Post(_ => NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs()), null);
        }
    }
}
