using System.Collections.Generic;
using System.Linq;

namespace Obsalin
{
    /// <summary>
    /// Codes (XPaths and scripts) a tool looks up by name before it falls back to its own.
    /// </summary>
    public static class App
    {
        private static readonly List<(int ToolId, int Type, string Name, string Code)> ListKode = new List<(int, int, string, string)>();

        public static void IsiListKode(int toolId, int type, string name, string code)
        {
            ListKode.Add((toolId, type, name, code));
        }

        public static string ProsesCode(int toolId, string name)
        {
            return ListKode.LastOrDefault(k => k.ToolId == toolId && k.Name == name).Code ?? "";
        }
    }
}
