/*
 * Strips leading characters that appear in prefixes, in any order and with any repeats: "//#a"
 * with '/' and '#' becomes "a".
 */
namespace VeldaBex.Common.Utilities.Extensions
{
    public static class StringExtensions
    {
        public static string TrimStartMultiple(this string input, params char[] prefixes)
        {
            var startIndex = 0;

            if (String.IsNullOrEmpty(input) || string.IsNullOrWhiteSpace(input))
            {
                // Null, empty or all-whitespace input returns an empty string, as does input made
                // up entirely of prefix characters.
                return string.Empty;
            }

            while (startIndex < input.Length)
            {
                if (prefixes.Contains(input[startIndex]))
                {
                    startIndex++;
                }
                else
                {
                    break;
                }
            }

            return input.Substring(startIndex);
        }
    }
}
