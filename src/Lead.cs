/*
 * One found entry: its contact, address and listing fields plus an integer Progres. It is shown as
 * a row in the Result grid and the second detail tab, and is saved with the session.
 */
namespace Obsalin
{
    public class Lead
    {
        public string Id { get; set; }
        public string Url { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public string ExtId { get; set; }
        public string Phone { get; set; }
        public string Phone2 { get; set; }
        public string Address { get; set; }
        public string Country { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Postal { get; set; }
        public string Email { get; set; }
        public string Website { get; set; }
        public string Photo { get; set; }
        public int Progres { get; set; }
    }
}
