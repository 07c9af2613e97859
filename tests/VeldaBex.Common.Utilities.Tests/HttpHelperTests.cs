/*
 * Tests the HTTP body helpers. An object is written to stream or string content with a media type
 * and read back through the library's JSON deserializers. XML and plain text are read from the
 * in-memory UTF-8 streams that Body builds. The tests also check that null content and malformed
 * or missing streams give null, the text "null" or the type's default instead of throwing.
 */
using System.Text;
using VeldaBex.Common.Utilities.Helpers;
using VeldaBex.Common.Utilities.Convertors;

namespace VeldaBex.Common.Utilities.Tests;

public class HttpHelperTests
{
    public class Order
    {
        public string Number { get; set; }
        public int Quantity { get; set; }
    }

    private static MemoryStream Body(string text) => new MemoryStream(Encoding.UTF8.GetBytes(text));

    [Fact]
    public async Task CreateStreamContent_WritesJsonBodyWithContentType()
    {
        var content = HttpHelper.CreateStreamContent(new Order { Number = "A-1", Quantity = 2 }, "application/json");

        // The body is read back with the library's own deserializer, so this checks that writer
        // and reader agree.
        var back = HttpHelper.DeserializeJsonFromStream<Order>(await content.ReadAsStreamAsync());

        Assert.Equal("application/json", content.Headers.ContentType.MediaType);
        Assert.Equal("A-1", back.Number);
        Assert.Equal(2, back.Quantity);
        // Null content gives no HttpContent at all, unlike CreateStringContent below.
        Assert.Null(HttpHelper.CreateStreamContent(null, "application/json"));
    }

    [Fact]
    public async Task CreateStringContent_WritesJsonAndTheTextNullForNullContent()
    {
        var content = HttpHelper.CreateStringContent(new Order { Number = "A-2" }, "application/json");
        var empty = HttpHelper.CreateStringContent(null, "text/plain");

        Assert.Equal("A-2", JsonSerialization<Order>.ReturnObjectFromString(await content.ReadAsStringAsync()).Number);
        Assert.Equal("application/json", content.Headers.ContentType.MediaType);
        // String content also carries a utf-8 charset next to the media type.
        Assert.Equal("utf-8", content.Headers.ContentType.CharSet);
        // Null is serialized as JSON, so the body is the text null even though the media type is
        // text/plain.
        Assert.Equal("null", await empty.ReadAsStringAsync());
    }

    [Fact]
    public void DeserializeJsonFromStream_MalformedOrMissingGivesDefault()
    {
        // Truncated JSON and a null stream give default instead of throwing. For int that default
        // is 0.
        Assert.Null(HttpHelper.DeserializeJsonFromStream<Order>(Body("{\"Number\": ")));
        Assert.Null(HttpHelper.DeserializeJsonFromStream<Order>(null));
        Assert.Equal(0, HttpHelper.DeserializeJsonFromStream<int>(Body("not json")));
    }

    [Fact]
    public void DeserializeXmlFromStream_ReadsTheObject()
    {
        // The element names match the Order class and its property names.
        var back = HttpHelper.DeserializeXmlFromStream<Order>(Body("<?xml version=\"1.0\" encoding=\"utf-8\"?><Order><Number>X-9</Number><Quantity>4</Quantity></Order>"));

        Assert.Equal("X-9", back.Number);
        Assert.Equal(4, back.Quantity);
    }

    [Fact]
    public async Task StreamToStringAsync_ReadsTheTextAndNullForNoStream()
    {
        Assert.Equal("line one\nline two", await HttpHelper.StreamToStringAsync(Body("line one\nline two")));
        Assert.Null(await HttpHelper.StreamToStringAsync(null));
    }
}
