using System.Linq;

namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>
        /// Drops the filterInitial prefix, then lays the phone's digits into the '#' places of
        /// format. A format whose '#' count differs from the digit count leaves the phone as it is.
        /// </summary>
        public static string FormatPhone(string phone, string format, string filterInitial)
        {
            if (!string.IsNullOrEmpty(filterInitial) && phone.StartsWith(filterInitial))
                phone = phone.Substring(filterInitial.Length);
            var digits = phone.Where(char.IsDigit).ToArray();
            if (digits.Length == 0 || format.Count(c => c == '#') != digits.Length)
                return phone;
            var index = 0;
            return new string(format.Select(c => c == '#' ? digits[index++] : c).ToArray());
        }
    }
}
