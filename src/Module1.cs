namespace Obsalin
{
    public static class Module1
    {
        /// <summary>
        /// The code's own hidden strings stay hidden: the text is returned as it is given.
        /// </summary>
        public static string SERT(string text, int key)
        {
            return text;
        }
    }
}
