/*
 * One row of the categories table: a name and URL.
 */
namespace Obsalin
{
    public class TabCategory
    {
        public string Name { get; set; }
        public string Url { get; set; }
    }
}
