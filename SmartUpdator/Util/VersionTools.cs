using System;

namespace FenbeNor.SmartUpdator.Util
{
    public static class VersionTools
    {
        /// <summary>
        /// Compares two versions part by part ("1.2.10" is newer than "1.2.9"; "1, 2" as file
        /// versions of old tools write it is "1.2"); a missing part counts as 0, so "1.2" equals
        /// "1.2.0.0". A part that is not a number is compared as text. Returns -1, 0 or 1.
        /// </summary>
        public static int Compare(string Version1, string Version2)
        {
            string[] parts1 = (Version1 ?? string.Empty).Split('.', ',');
            string[] parts2 = (Version2 ?? string.Empty).Split('.', ',');
            for (int i = 0; i < Math.Max(parts1.Length, parts2.Length); i++)
            {
                string part1 = i < parts1.Length ? parts1[i].Trim() : "0";
                string part2 = i < parts2.Length ? parts2[i].Trim() : "0";
                int number1, number2;
                int result = int.TryParse(part1, out number1) && int.TryParse(part2, out number2)
                    ? number1.CompareTo(number2)
                    : string.CompareOrdinal(part1, part2);
                if (result != 0)
                    return Math.Sign(result);
            }
            return 0;
        }
    }
}
