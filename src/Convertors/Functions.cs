using Newtonsoft.Json;
using System.Net;
using System.Numerics;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace VeldaBex.Common.Utilities.Convertors;

/// <summary>
/// Static helpers for paging, value checks, string clean-up, random values and JSON field lookups.
/// </summary>
public class Functions
{
  private static readonly Random random = Random.Shared;

  /// <summary>
  /// Rounds up, so 25 records at page size 10 give 3 pages and 20 records give 2; a page size of
  /// zero throws DivideByZeroException.
  /// </summary>
  public static int CalculateTotalPages(long numberOfRecords, int pageSize)
  {
    // Only the remainder is used here, to decide whether a partial last page exists.
    Math.DivRem(numberOfRecords, pageSize, out long remainder);
    var result = 0;
    if (remainder > 0)
      result = (int)(numberOfRecords / pageSize) + 1;
    else
      result = (int)(numberOfRecords / pageSize);
    return result;
  }

  #region NUMERIC VALIDATIONS

  /// <summary>
  /// Checks if string is a valid date
  /// </summary>
  /// <param name="date">String containing the date</param>
  /// <returns></returns>
  public static bool IsDate(string date) => DateTime.TryParse(date, out _);

  /// <summary>
  /// Checks if object is a valid integer
  /// </summary>
  /// <param name="entity">Object containing the integer value</param>
  /// <returns></returns>
  public static bool IsNumeric(object entity)
  {
    // A null object counts as not numeric instead of throwing on ToString.
    if (entity == null) { return false; }

    return int.TryParse(entity.ToString(), out _);
  }

  /// <summary>
  /// Checks if object is a valid double
  /// </summary>
  /// <param name="entity">Object containing the double value</param>
  /// <returns></returns>
  public static bool IsDouble(object entity)
  {
    if (entity == null) { return false; }

    // Accepts at most one dot and then parses the rest as an integer, so "12.5" passes, "1.2.3"
    // fails and "1,5" fails.
    var s = entity.ToString();
    var count = 0;
    var i = 0;
    while ((i = s.IndexOf(".", i)) != -1)
    {
      i += ".".Length;
      count++;
    }
    if (count > 1) { return false; }
    // With the dot removed, the digits on both sides are parsed as one integer of any length.
    s = s.Replace(".", "");

    return BigInteger.TryParse(s, out _);
  }

  #endregion NUMERIC VALIDATIONS

  #region STRING HANDLING

  /// <summary>
  /// Converts the first character of a string to uppercase.
  /// </summary>
  /// <param name="s"></param>
  /// <returns></returns>
  public static string UppercaseFirstLetter(string s)
  {
    // Null input gives an empty string, not null.
    if (string.IsNullOrEmpty(s))
    {
      return string.Empty;
    }
    StringBuilder modifiedString = new StringBuilder();
    // Splits only on single spaces; the final Trim drops the trailing space added after each part.
    string[] parts = s.Split(' ');
    foreach (string part in parts)
    {
      // Convert the first letter to uppercase
      char[] a = part.ToCharArray();
      if (a.Length > 0)
        a[0] = char.ToUpper(a[0]);
      string modifiedPart = new string(a);
      modifiedString.Append(modifiedPart + " ");
    }
    return modifiedString.ToString().Trim();
  }

  #endregion STRING HANDLING

  #region MODELS HANDLING

  /// <summary>
  /// Removes extra white spaces around the string
  /// </summary>
  /// <typeparam name="T"></typeparam>
  /// <param name="obj"></param>
  /// <returns></returns>
  public static T RemoveSpaces<T>(T obj)
  {
    // Uses the runtime type, so string properties of a derived class are trimmed too; only public
    // properties with a setter can be written without throwing.
    var stringProperties = obj.GetType().GetProperties()
                              .Where(p => p.PropertyType == typeof(string));

    foreach (var stringProperty in stringProperties)
    {
      var currentValue = (string)stringProperty.GetValue(obj, null);
      stringProperty.SetValue(obj, currentValue?.Trim(), null);
    }

    return obj;
  }

  /// <summary>
  /// Replaces white spaces with null
  /// </summary>
  /// <typeparam name="T"></typeparam>
  /// <param name="obj"></param>
  /// <returns></returns>
  public static T ReplaceWhiteSpacesWithNull<T>(T obj)
  {
    var stringProperties = obj.GetType().GetProperties()
                              .Where(p => p.PropertyType == typeof(string));

    foreach (var stringProperty in stringProperties)
    {
      var currentValue = (string)stringProperty.GetValue(obj, null);
      // The literal text "null" is cleared as well as empty or whitespace values.
      if (string.IsNullOrWhiteSpace(currentValue) || currentValue == "null")
        stringProperty.SetValue(obj, null, null);
    }

    return obj;
  }

  #endregion MODELS HANDLING

  #region RANDOM

  /// <summary>
  /// Generates a random string with a given size    
  /// </summary>
  /// <param name="length"></param>
  /// <returns></returns>
  public static string RandomString(int length)
  {
    const string validCharacters = @"0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
    // Uses the shared non-cryptographic Random, so these codes are not suitable as secrets.
    return new string(Enumerable.Repeat(validCharacters, length)
      .Select(s => s[random.Next(s.Length)]).ToArray());
  }

  /// <summary>
  /// Generates a random password that contains digits, upper letters and lower letters and has special characters
  /// </summary>
  /// <param name="length"></param>
  /// <returns></returns>
  public static string RandomPassword(int length)
  {
    const string validCharacters = @"!@#$%^&*()-+0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
    // Each character is drawn independently, so no digit, case or symbol is guaranteed to appear.
    return new string(Enumerable.Repeat(validCharacters, length)
      .Select(s => s[RandomNumberGenerator.GetInt32(s.Length)]).ToArray());
  }

  /// <summary>
  /// Returns the json property names of the given model type
  /// </summary>
  /// <param name="modelType"></param>
  /// <returns></returns>
  public static IEnumerable<string> GetFields(Type modelType)
  {
    // Every public property needs a JsonProperty attribute; one without it gives a null attribute
    // and throws a NullReferenceException.
    return modelType.GetProperties()
      .Select(p => p.GetCustomAttribute<JsonPropertyAttribute>())
      .Select(jp => jp.PropertyName);
  }

  /// <summary>
  /// Returns the json property name of the given model type that contains the given name
  /// </summary>
  /// <param name="modelType"></param>
  /// <param name="propertyName"></param>
  /// <returns></returns>
  public static string GetField(Type modelType, string propertyName)
  {
    // Matches on a substring, so "id" matches both "id" and "partyId"; more than one match makes
    // SingleOrDefault throw, and no match returns null.
    return modelType.GetProperties()
      .Select(p => p.GetCustomAttribute<JsonPropertyAttribute>())
      .Where(jp => jp.PropertyName.Contains(propertyName, StringComparison.OrdinalIgnoreCase))
      .Select(jp => jp.PropertyName)
      .SingleOrDefault();
  }

  /// <summary>
  /// Returns the json property names of the given model type as a comma separated string
  /// </summary>
  /// <param name="modelType"></param>
  /// <returns></returns>
  public static string GetFieldsConcatenated(Type modelType)
  {
    return string.Join(",", GetFields(modelType));
  }

  /// <summary>
  /// Generates a random number inside specific interval
  /// </summary>
  /// <param name="min">Minimum number</param>
  /// <param name="max">Maximum number</param>
  /// <param name="notEqual">A number that is repeated and the random number should be differ from this number. For example if we have valutes in database and we want to keep a value as our restore value we can exclude it from the random number generation.</param>
  /// <returns></returns>
  public static int GetRandomInt(int min, int max, int? notEqual = null)
  {
    // Seeded from a new Guid on each call, so calls made close together do not share a seed.
    var ran = new Random(Guid.NewGuid().GetHashCode());
    int result;
    do
    {
      // Both bounds are included; for example min 1 and max 5 give 1, 2, 3, 4 or 5.
      result = (int)ran.NextInt64(min, (long)max + 1);
    } while (notEqual.HasValue && result == notEqual.Value);

    return result;
  }

  /// <summary>
  /// Adds query params to an url and returns the url
  /// </summary>
  /// <param name="url"></param>
  /// <param name="queryparamsdict"></param>
  /// <returns></returns>
  public static string AddQueryParams(string url, Dictionary<string, string> queryparamsdict)
  {
    if (queryparamsdict == null || queryparamsdict.Count == 0)
      return url;
    // Keys and values are URL encoded, so a space becomes "+" and "&" becomes "%26".
    var queryparams = queryparamsdict.Select(kvp => WebUtility.UrlEncode(kvp.Key) + "=" + WebUtility.UrlEncode(kvp.Value)).ToList();
    // Always adds "?", so a url that already has a query ends up with two.
    var result = url + "?" + string.Join("&", queryparams);
    return result;
  }

  /// <summary>
  /// Creates a comma saperated list from given list of string 
  /// </summary>
  /// <param name="items"></param>
  /// <returns></returns>
  public static string? AddCommaSaperatedList(List<string> items)
  {
    if (items == null || !items.Any())
      return null;
    // remove duplicates
    var distinctItems = items.Distinct().ToList();
    string result = string.Join(",", distinctItems);
    return result;
  }

  public static List<string>? GetList(string items)
  {
    // Null or empty text gives null rather than an empty list.
    if (items == null || !items.Any())
      return null;
    // Parts are not trimmed, so "a, b" yields " b".
    var result = items.Split(',').ToList();
    return result;
  }

  #endregion RANDOM
}
