/*
 * Five integer columns, one per field, shown in the first detail tab's grid.
 */
namespace Obsalin
{
    public class TabResult
    {
        public int Name { get; set; }
        public int Phone { get; set; }
        public int Address { get; set; }
        public int Email { get; set; }
        public int Search { get; set; }
    }
}
