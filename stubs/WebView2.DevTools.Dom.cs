// Stand-in for WebView2.DevTools.Dom (not served): XPath runs over the document that the
// stand-in browser fetched (HtmlAgilityPack), and a function evaluates only in the shape
// `e => e.prop` (innerText, textContent, href, src or an attribute); any other script fails as
// a bad script does in a browser.
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using HtmlAgilityPack;
using Microsoft.Web.WebView2.Core;

namespace WebView2.DevTools.Dom
{
    public static class CoreWebView2Extensions
    {
        public static Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 coreWebView2)
        {
            return Task.FromResult(new WebView2DevToolsContext(coreWebView2));
        }
    }

    public class WebView2DevToolsContext
    {
        private readonly CoreWebView2 coreWebView2;

        internal WebView2DevToolsContext(CoreWebView2 coreWebView2)
        {
            this.coreWebView2 = coreWebView2;
        }

        public Task<HtmlElement[]> XPathAsync(string expression)
        {
            return new HtmlElement(coreWebView2.Document.DocumentNode, coreWebView2.Source).XPathAsync(expression);
        }
    }

    public class HtmlElement
    {
        private static readonly Regex Property = new Regex(@"^\s*\(?\s*(\w+)\s*\)?\s*=>\s*\1\.(\w+)\s*;?\s*$");
        private readonly HtmlNode node;
        private readonly string source;

        internal HtmlElement(HtmlNode node, string source)
        {
            this.node = node;
            this.source = source;
        }

        public Task<HtmlElement[]> XPathAsync(string expression)
        {
            var nodes = node.SelectNodes(expression);
            return Task.FromResult(nodes == null
                ? new HtmlElement[0]
                : nodes.Select(n => new HtmlElement(n, source)).ToArray());
        }

        public Task<T> EvaluateFunctionAsync<T>(string script, params object[] args)
        {
            var match = Property.Match(script);
            // Only scripts of the form e => e.prop run in this stub, and any other script fails.
            // The library instead evaluates any JavaScript function in the page.
            if (!match.Success)
                return Task.FromException<T>(new Exception("Evaluation failed: SyntaxError in " + script));
            var element = args.OfType<HtmlElement>().FirstOrDefault() ?? this;
            return Task.FromResult((T)Convert.ChangeType(element.Read(match.Groups[2].Value), typeof(T)));
        }

        private string Read(string name)
        {
            switch (name)
            {
                case "innerText":
                    return WebUtility.HtmlDecode(node.InnerText).Trim();
                case "textContent":
                    return WebUtility.HtmlDecode(node.InnerText);
                case "href":
                case "src":
                    var value = node.GetAttributeValue(name, "");
                    return Uri.TryCreate(source, UriKind.Absolute, out var page) && Uri.TryCreate(page, value, out var uri)
                        ? uri.ToString() : value;
                default:
                    return node.GetAttributeValue(name, null);
            }
        }
    }
}
