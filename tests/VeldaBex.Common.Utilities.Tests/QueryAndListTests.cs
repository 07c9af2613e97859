/*
 * Tests small helpers: building a URL query string, joining and splitting comma lists, checking a
 * value against the first and last elements of a sequence, and IsIn membership.
 */
using VeldaBex.Common.Utilities.Convertors;
using VeldaBex.Common.Utilities.Extensions;

namespace VeldaBex.Common.Utilities.Tests;

public class QueryAndListTests
{
    [Fact]
    public void AddQueryParams_JoinsEachPairAfterAQuestionMark()
    {
        var query = new Dictionary<string, string> { { "page", "2" }, { "size", "50" }, { "q", "a b" } };

        // Values are form-encoded, so the space in "a b" becomes +, and the pairs come out in the
        // order given.
        Assert.Equal("https://api.example.test/orders?page=2&size=50&q=a+b", Functions.AddQueryParams("https://api.example.test/orders", query));
        // An empty or null map leaves the URL as is, with no question mark.
        Assert.Equal("https://api.example.test/orders", Functions.AddQueryParams("https://api.example.test/orders", new Dictionary<string, string>()));
        Assert.Equal("https://api.example.test/orders", Functions.AddQueryParams("https://api.example.test/orders", null));
    }

    [Fact]
    public void CommaSeparatedLists_RemoveDuplicatesAndGiveNullForNoInput()
    {
        // Duplicates are dropped, keeping first appearances: b,a,b,c,a gives b,a,c. An empty or
        // null list gives null.
        Assert.Equal("b,a,c", Functions.AddCommaSaperatedList(new List<string> { "b", "a", "b", "c", "a" }));
        Assert.Null(Functions.AddCommaSaperatedList(new List<string>()));
        Assert.Null(Functions.AddCommaSaperatedList(null));
        // Splitting keeps leading spaces and duplicates, and empty or null text gives null.
        Assert.Equal(new List<string> { "a", " b", "a" }, Functions.GetList("a, b,a"));
        Assert.Null(Functions.GetList(""));
        Assert.Null(Functions.GetList(null));
    }

    [Fact]
    public void FirstAndLast_CompareWithTheEnds()
    {
        var items = new[] { 3, 5, 7 };

        Assert.True(items.IsFirst(3));
        Assert.False(items.IsFirst(5));
        Assert.True(items.IsLast(7));
        Assert.False(items.IsLast(3));
        Assert.True(items.IsFirstOrLast(7));
        Assert.False(items.IsFirstOrLast(5));
        // Even when the last element is null, IsLast(null) is false.
        Assert.False(new[] { "a", null }.IsLast(null));
    }

    [Fact]
    public void IsIn_FindsMembershipAndThrowsOnADefaultSource()
    {
        Assert.True("buyer".IsIn("admin", "buyer"));
        Assert.False("guest".IsIn("admin", "buyer"));
        // 0 is the default of int, so it counts as a missing source and throws like a null string.
        Assert.Throws<ArgumentNullException>(() => 0.IsIn(0, 1));
        Assert.Throws<ArgumentNullException>(() => ((string)null).IsIn("a"));
    }
}
