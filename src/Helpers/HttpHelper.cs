/*
 * Builds HTTP request bodies from objects as indented JSON, either streamed from a memory buffer
 * or as a UTF-8 string. It also reads JSON, XML or plain text back from response streams. The JSON
 * and text readers return default or null for a null stream instead of throwing.
 */
using VeldaBex.Common.Utilities.Convertors;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace VeldaBex.Common.Utilities.Helpers;

public static class HttpHelper
{
    public static HttpContent CreateStreamContent(object content, string contenttype)
    {
        // Null content yields a null body rather than an empty one.
        HttpContent httpcontent = null;
        if (content != null)
        {
            var ms = new MemoryStream();
            SerializeJsonIntoStream(content, ms);
            // Rewinds after writing; without this, StreamContent would start reading at the end
            // and send an empty body.
            ms.Seek(0, SeekOrigin.Begin);
            httpcontent = new StreamContent(ms);
            httpcontent.Headers.ContentType =
                new System.Net.Http.Headers.MediaTypeHeaderValue(contenttype);
        }

        return httpcontent;
    }
    public static HttpContent CreateStringContent(object content, string contenttype)
    {
        // Null content still serializes, to the text null.
        var serial = JsonConvert.SerializeObject(content, Newtonsoft.Json.Formatting.Indented);

        var stringPayload = new StringContent(serial, Encoding.UTF8, contenttype);

        return stringPayload;
    }

    public static T DeserializeXmlFromStream<T>(Stream stream)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(T));
        return (T)serializer.Deserialize(XmlReader.Create(stream));
    }

    private static void SerializeJsonIntoStream(object value, Stream stream)
    {
        // The last argument leaves the stream open after the writer is disposed, so the caller can
        // rewind and send it. The encoding writes no byte-order mark.
        using (var sw = new StreamWriter(stream, new UTF8Encoding(false), 1024, true))
        using (var jtw = new JsonTextWriter(sw) { Formatting = Newtonsoft.Json.Formatting.Indented })
        {
            var js = new JsonSerializer();
            js.Serialize(jtw, value);
            jtw.Flush();
        }
    }
    public static T DeserializeJsonFromStream<T>(Stream stream)
    {
        try
        {
            // Null, unreadable or malformed input, and any other exception, all end in default(T).
            if (stream == null || !stream.CanRead)
                return default(T);

            using (var sr = new StreamReader(stream))
            using (var jtr = new JsonTextReader(sr))
            {
                var js = JsonSerialization<T>.ReturnSerializer();
                var searchResult = js.Deserialize<T>(jtr);
                return searchResult;
            }
        }
        catch (Exception)
        {
        }

        return default(T);
    }
    public static async Task<string> StreamToStringAsync(Stream stream)
    {
        string content = null;
        if (stream != null)
            using (var sr = new StreamReader(stream))
                content = await sr.ReadToEndAsync();

        return content;
    }
}
