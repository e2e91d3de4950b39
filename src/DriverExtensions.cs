using System;
using System.Linq;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public static class DriverExtensions
    {
        /// <summary>
        /// The first element the XPath finds, or null where none is found; with isSafe an XPath
        /// that is not valid gives null too.
        /// </summary>
        public static async Task<HtmlElement> FindElementSafe(this WebView2DevToolsContext driver, string xpath, bool isSafe)
        {
            try
            {
                return (await driver.XPathAsync(xpath)).FirstOrDefault();
            }
            catch (Exception) when (isSafe)
            {
                return null;
            }
        }
    }
}
