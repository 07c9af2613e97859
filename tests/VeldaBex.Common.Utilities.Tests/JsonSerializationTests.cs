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
    }

    [Fact]
    public void ReturnSettings_WritesLowerCaseNamesAndLeavesNullsOut()
    {
        var person = new Person { FirstName = "Ann", Age = 30 };

        var json = JsonConvert.SerializeObject(person, JsonSerialization<Person>.ReturnSettings());

        Assert.Equal("{\"firstname\":\"Ann\",\"age\":30}", json);
    }
}
