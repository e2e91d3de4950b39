namespace Obsalin.Admin.Accounts
{
    /// <summary>
    /// The account a tool works for; the program makes one local account (no sign-in).
    /// </summary>
    public class Account
    {
        public string Name { get; set; }
    }
}
