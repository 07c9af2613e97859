/*
 * Tests the JSON helpers built on Json.NET. The string round trip keeps property names as
 * declared. ReturnSettings writes lower-case names and drops nulls. ReturnSerializer drops nulls
 * but keeps the declared casing. DeserializeError collects conversion errors as messages instead
 * of throwing.
 */
using Newtonsoft.Json;
using VeldaBex.Common.Utilities.Convertors;

namespace VeldaBex.Common.Utilities.Tests;

public class JsonSerializationTests
{
    public class Person
    {
        public string FirstName { get; set; }
        public string Email { get; set; }
        public int Age { get; set; }
        public List<string> Tags { get; set; }
    }

    [Fact]
    public void StringFromObjectAndBack_RoundTrips()
    {
        var person = new Person { FirstName = "Ann", Email = "ann@example.test", Age = 30, Tags = new List<string> { "a", "b" } };

        var json = JsonSerialization<Person>.ReturnStringFromObject(person);
        var back = JsonSerialization<Person>.ReturnObjectFromString(json);

        Assert.Contains("\"FirstName\":\"Ann\"", json);
        Assert.Equal(person.FirstName, back.FirstName);
        Assert.Equal(person.Email, back.Email);
        Assert.Equal(person.Age, back.Age);
        Assert.Equal(person.Tags, back.Tags);
    }

    [Fact]
    public void ReturnSettings_WritesLowerCaseNamesAndLeavesNullsOut()
    {
        var person = new Person { FirstName = "Ann", Age = 30 };

        var json = JsonConvert.SerializeObject(person, JsonSerialization<Person>.ReturnSettings());

        // The null Email and Tags are missing while Age is written, so only nulls are dropped, not
        // zeros.
        Assert.Equal("{\"firstname\":\"Ann\",\"age\":30}", json);
    }

    [Fact]
    public void ReturnSerializer_LeavesNullsOut()
    {
        var writer = new StringWriter();

        JsonSerialization<Person>.ReturnSerializer().Serialize(writer, new Person { Email = "ann@example.test" });

        // Age 0 is written even though it is the default, and names keep their declared casing.
        Assert.Equal("{\"Email\":\"ann@example.test\",\"Age\":0}", writer.ToString());
    }

    [Fact]
    public void DeserializeError_ListsErrorsAndNoneForValidInput()
    {
        var errors = JsonSerialization<Person>.DeserializeError<Person>("{\"Age\":\"old\",\"Tags\":5}");

        // One error comes from the text "old" given for Age, the other from the number given for
        // the Tags list.
        Assert.Equal(2, errors.Count);
        Assert.Contains(errors, e => e.Contains("Age"));
        Assert.Empty(JsonSerialization<Person>.DeserializeError<Person>("{\"Age\":30}"));
    }
}
