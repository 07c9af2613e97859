/*
 * Tests that XmlSerialization turns an object into XML text and reads it back into an equal
 * object, and that reading XML produced from a different type into Invoice throws
 * InvalidOperationException.
 */
using VeldaBex.Common.Utilities.Convertors;

namespace VeldaBex.Common.Utilities.Tests;

public class XmlSerializationTests
{
    public class Invoice
    {
        public string Number { get; set; }
        public decimal Total { get; set; }
        public List<string> Lines { get; set; }
    }

    public class Receipt
    {
        public string Number { get; set; }
    }

    [Fact]
    public void SerializeAndDeserialize_RoundTrips()
    {
        // Lines holds two entries, so the round trip checks list contents and order.
        var invoice = new Invoice { Number = "INV-7", Total = 12.5m, Lines = new List<string> { "pen", "ink" } };

        var xml = XmlSerialization.Serialize(invoice);
        var back = XmlSerialization.Deserialize<Invoice>(xml);

        Assert.Contains("<Number>INV-7</Number>", xml);
        Assert.Equal("INV-7", back.Number);
        Assert.Equal(12.5m, back.Total);
        Assert.Equal(invoice.Lines, back.Lines);
    }

    [Fact]
    public void Deserialize_XmlOfAnotherRoot_Throws()
    {
        var xml = XmlSerialization.Serialize(new Receipt { Number = "R-1" });

        // Only the exception type is checked, not its message.
        Assert.Throws<InvalidOperationException>(() => XmlSerialization.Deserialize<Invoice>(xml));
    }
}
