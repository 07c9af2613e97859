/*
 * General helpers built mostly on IsNullOrEmpty: null and default-value tests that treat strings
 * specially, regex validators for strings, trimming helpers that turn empty input into null, first
 * and last checks over sequences, and reflection helpers that list an object's non-empty
 * properties. The private IsFilled also relies on IsNullOrEmpty, calling it through dynamic so
 * that each property value is judged by its runtime type.
 */
using System.Collections;
using System.Reflection;
using System.Text.RegularExpressions;

namespace VeldaBex.Common.Utilities.Extensions
{
    public static class CoreExtensions
    {
        public static bool IsNullOrEmpty<T>(this T value)
        {
            // Strings use string.IsNullOrEmpty. Any other type counts as empty when it is null or
            // equal to default(T), so 0, false and Guid.Empty all return true. The choice depends
            // on the compile-time T, so a string typed as object takes the Equals branch.
            return typeof(T) == typeof(string) ? string.IsNullOrEmpty(value as string) : value is null || value.Equals(default(T));
        }
        public static bool IsNullOrWhitespaces<T>(this T value)
        {
            return typeof(T) == typeof(string) ? string.IsNullOrWhiteSpace(value as string) : value is null || value.Equals(default(T));
        }

        /// <summary>
        /// A null string returns true, like null or default values of other types.
        /// </summary>
        public static bool HasWhitespaces<T>(this T value)
        {
            // Only the space character is checked, not tabs or line breaks; for non-string T these
            // helpers return the emptiness test instead.
            return typeof(T) == typeof(string) ? (value as string)?.Contains(@" ") ?? true : value is null || value.Equals(default(T));
        }

        public static bool StartWithWhitespaces<T>(this T value)
        {
            return typeof(T) == typeof(string) ? (value as string)?.StartsWith(@" ") ?? true : value is null || value.Equals(default(T));
        }

        public static bool EndWithWhitespaces<T>(this T value)
        {
            return typeof(T) == typeof(string) ? (value as string)?.EndsWith(@" ") ?? true : value is null || value.Equals(default(T));
        }

        public static bool NotContainsWhiteSpaces(this string value)
        {
            if (value.IsNullOrEmpty()) return false;
            // \A and \z anchor the whole string, so whitespace anywhere fails: "abc" is true and
            // "ab c" is false.
            var regex = new Regex(@"\A\S+\z");
            var result = regex.IsMatch(value);
            return result;
        }

        public static bool OnlyNumbersLettersAndSpecialCharacters(this string value)
        {
            if (value.IsNullOrEmpty()) return false;
            // Allows only ASCII letters, digits and @ . _ -; for example, "user.name@x" passes and
            // "a b" fails.
            var regex = new Regex(@"^[A-Za-z0-9@._-]+$");
            var result = regex.IsMatch(value);
            return result;
        }
        public static bool NotContainsLineBreaks(this string value)
        {
            if (value.IsNullOrEmpty()) return false;
            // The ^ anchor applies only to the first alternative, and the bare \n, \r and \t
            // alternatives match anywhere, so any CR, LF or tab in the value makes the method
            // return false.
            var regex = new Regex(@"^\r\n?|\n|\r|\t");
            var result = regex.IsMatch(value);
            return !result;
        }
        public static bool ValidUrl(this string url)
        {
            if (url.IsNullOrEmpty()) return false;
            // The scheme is optional, but at least one dot-separated part and one trailing
            // character are required: "example.com" passes and "localhost" fails.
            var regex = new Regex(@"^(?:http(s)?://)?[\w.-]+(?:\.[\w\.-]+)+[\w\-\._~:/?#[\]@!\$&'\(\)\*\+,;=.]+$");
            var result = regex.IsMatch(url);
            return result;
        }
        public static string TrimRegexLineBreaksWhiteSpaces(this string value)
        {
            // Removes all whitespace, including inner whitespace: " a b\n" becomes "ab".
            return value.IsNullOrEmpty() ? null : Regex.Replace(value, @"\s+", string.Empty);
        }
        public static string TrimStartEndLineBreaksWhiteSpaces(this string value)
        {
            return value.IsNullOrEmpty() ? null : value.TrimStart().TrimEnd();
        }
        public static string TrimLineBreaksWhiteSpaces(this string value)
        {
            return value.IsNullOrEmpty() ? null : value.Trim();
        }

        public static bool IsLast<T>(this IEnumerable<T> items, T item)
        {
            // A null last element gives false even when item is null; otherwise the comparison
            // uses object.Equals.
            var itemValue = items.LastOrDefault();
            return itemValue is null ? false : Equals(item, itemValue);
        }
        public static bool IsFirst<T>(this IEnumerable<T> items, T item)
        {
            var itemValue = items.FirstOrDefault();
            return itemValue is null ? false : Equals(item, itemValue);
        }
        public static bool IsFirstOrLast<T>(this IEnumerable<T> items, T item)
        {
            // The sequence can be enumerated twice, once for each check.
            return IsFirst(items, item) || IsLast(items, item);
        }

        public static bool IsIn<T>(this T source, params T[] list)
        {
            // Null or default sources throw, so 0.IsIn(0, 1) throws rather than returning true.
            if (source.IsNullOrEmpty()) throw new ArgumentNullException(nameof(source));
            return list.Contains(source);
        }
        public static string[] GetFilledProperties<T>(this T value)
        {
            if (value.IsNullOrEmpty())
                throw new ArgumentNullException(nameof(value), $"{nameof(value)} cannot be null.");

            // Reads the public properties of the runtime type and keeps those whose values
            // IsFilled accepts.
            return value.GetType().GetProperties()
                .Where(prop => IsFilled(prop.GetValue(value)))
                .Select(p => p.Name).ToArray();

        }

        public static string[] GetFilledValues<T>(this T value)
        {
            if (value.IsNullOrEmpty())
                throw new ArgumentNullException(nameof(value), $"{nameof(value)} cannot be null.");

            return value.GetType().GetProperties()
         .Where(prop => IsFilled(prop.GetValue(value)))
         .Select(p => p.GetValue(value, null).ToString()).ToArray();
        }

        public static string GetFilteredJsonProperty(this IEnumerable<string> jsonFields, string propertyName, object value)
        {
            // SingleOrDefault throws when more than one field contains the name, ignoring case,
            // and no match produces "=value"; for example, fields ["userName"] with "name" and 5
            // give "userName=5".
            var schemeField = jsonFields.SingleOrDefault(x => x.Contains(propertyName, StringComparison.OrdinalIgnoreCase));

            return $"{schemeField}={value}";
        }

        private static bool IsFilled(object propertyValue)
        {
            // A list counts as filled when it has items. Any other value is cast to its own
            // runtime type so that IsNullOrEmpty can bind dynamically, which makes 0 or "" count
            // as unfilled.
            return propertyValue is IList list
                ? list.Count != 0
                : propertyValue != null && !IsNullOrEmpty(Cast(propertyValue, propertyValue.GetType()));
        }

        //Helper method to cast dynamic to type.
        private static dynamic Cast(dynamic obj, Type castTo)
        {
            return Convert.ChangeType(obj, castTo);
        }
    }
}
