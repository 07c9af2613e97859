/*
 * Tests the reflection helpers that list a type's JsonProperty names, look one up by part of its
 * name, and report which properties of an object are set. Party maps every property to a JSON name
 * and Unmapped maps none. Filter mixes strings, ints, a bool and lists to show which values count
 * as filled.
 */
using Newtonsoft.Json;
using VeldaBex.Common.Utilities.Convertors;
using VeldaBex.Common.Utilities.Extensions;

namespace VeldaBex.Common.Utilities.Tests;

public class JsonFieldsTests
{
    public class Party
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("partyId")]
        public string PartyId { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
    }

    public class Unmapped
    {
        public string Code { get; set; }
    }

    public class Filter
    {
        public string Name { get; set; }
        public string City { get; set; }
        public int Count { get; set; }
        public int Year { get; set; }
        public bool Active { get; set; }
        public List<int> Ids { get; set; }
        public List<int> Tags { get; set; }
    }

    [Fact]
    public void GetFields_GivesJsonPropertyNames()
    {
        Assert.Equal(new[] { "id", "partyId", "name" }, Functions.GetFields(typeof(Party)));
        Assert.Equal("id,partyId,name", Functions.GetFieldsConcatenated(typeof(Party)));
        // A property without JsonProperty makes enumeration throw. ToList forces the lazy
        // sequence, so the throw happens there rather than in GetFields.
        Assert.Throws<NullReferenceException>(() => Functions.GetFields(typeof(Unmapped)).ToList());
    }

    [Fact]
    public void GetField_MatchesASubstringIgnoringCase()
    {
        // Matching is a case-insensitive substring test: PARTY finds partyId, and email finds
        // nothing, giving null.
        Assert.Equal("partyId", Functions.GetField(typeof(Party), "PARTY"));
        Assert.Null(Functions.GetField(typeof(Party), "email"));
        // "id" is a substring of both id and partyId, and two matches make the single-match lookup
        // throw.
        Assert.Throws<InvalidOperationException>(() => Functions.GetField(typeof(Party), "id"));
    }

    [Fact]
    public void GetFilteredJsonProperty_JoinsTheMatchingFieldAndValue()
    {
        var fields = Functions.GetFields(typeof(Party));

        Assert.Equal("name=Ann", fields.GetFilteredJsonProperty("NAME", "Ann"));
        // With no match, the result still has the = and the value, with an empty name before it.
        Assert.Equal("=Ann", fields.GetFilteredJsonProperty("email", "Ann"));
        Assert.Throws<InvalidOperationException>(() => fields.GetFilteredJsonProperty("id", 5));
    }

    [Fact]
    public void GetFilledPropertiesAndValues_LeaveOutNullsAndEmptyLists()
    {
        // City is null, Count stays 0 and Tags is empty, so all three are left out. Year and
        // Active are kept.
        var filter = new Filter { Name = "Ann", Year = 2024, Active = true, Ids = new List<int> { 4 }, Tags = new List<int>() };

        Assert.Equal(new[] { "Name", "Year", "Active", "Ids" }, filter.GetFilledProperties());
        var values = filter.GetFilledValues();
        Assert.Equal(new[] { "Ann", "2024", "True" }, values.Intersect(new[] { "Ann", "2024", "True" }));
        // A list is rendered through ToString, giving its type name rather than its items.
        Assert.Single(values, v => v.StartsWith("System.Collections.Generic.List"));
        Assert.Throws<ArgumentNullException>(() => ((Filter)null).GetFilledProperties());
        Assert.Throws<ArgumentNullException>(() => ((Filter)null).GetFilledValues());
    }
}
