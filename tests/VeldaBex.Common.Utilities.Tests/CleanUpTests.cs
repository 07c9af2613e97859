/*
 * Tests the text clean-up helpers: capitalising each word, trimming or nulling every string
 * property of an object, and the trim extensions that each strip a different mix of whitespace and
 * line breaks. Contact mixes string properties with an int to show that non-string values pass
 * through unchanged.
 */
using VeldaBex.Common.Utilities.Convertors;
using VeldaBex.Common.Utilities.Extensions;

namespace VeldaBex.Common.Utilities.Tests;

public class CleanUpTests
{
    public class Contact
    {
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Note { get; set; }
        public string City { get; set; }
        public int Age { get; set; }
    }

    [Fact]
    public void UppercaseFirstLetter_CapitalisesEachWord()
    {
        // Only each word's first letter changes, and the double space is kept. Null gives an empty
        // string, not null.
        Assert.Equal("Hello Big  World", Functions.UppercaseFirstLetter("hello big  world"));
        Assert.Equal(string.Empty, Functions.UppercaseFirstLetter(null));
    }

    [Fact]
    public void RemoveSpaces_TrimsEveryStringProperty()
    {
        // Tabs and newlines at the ends are trimmed, the inner space stays, and a null property
        // stays null.
        var contact = Functions.RemoveSpaces(new Contact { Name = "  Ann ", Phone = "\t555 01\n", Age = 3 });

        Assert.Equal("Ann", contact.Name);
        Assert.Equal("555 01", contact.Phone);
        Assert.Null(contact.Note);
        Assert.Equal(3, contact.Age);
    }

    [Fact]
    public void ReplaceWhiteSpacesWithNull_ClearsBlankAndNullText()
    {
        // Empty and whitespace-only strings become null, and so does the literal text "null".
        var contact = Functions.ReplaceWhiteSpacesWithNull(new Contact { Name = "Ann", Phone = "  ", Note = "null", City = "" });

        Assert.Equal("Ann", contact.Name);
        Assert.Null(contact.Phone);
        Assert.Null(contact.Note);
        Assert.Null(contact.City);
    }

    [Fact]
    public void TrimExtensions_RemoveWhatEachNames()
    {
        // The regex version removes every space and line break, even inside the text. The StartEnd
        // version removes them only at the ends. TrimLineBreaksWhiteSpaces drops the trailing
        // newline but keeps the inner double space.
        Assert.Equal("abc", " a b\nc ".TrimRegexLineBreaksWhiteSpaces());
        Assert.Equal("a b", "\r\n a b\t ".TrimStartEndLineBreaksWhiteSpaces());
        Assert.Equal("a  b", " a  b\n".TrimLineBreaksWhiteSpaces());
        // All three give null for an empty string, not an empty string.
        Assert.Null("".TrimRegexLineBreaksWhiteSpaces());
        Assert.Null("".TrimStartEndLineBreaksWhiteSpaces());
        Assert.Null("".TrimLineBreaksWhiteSpaces());
    }

    [Fact]
    public void TrimStartMultiple_StopsAtTheFirstOtherChar()
    {
        Assert.Equal("a/", "//a/".TrimStartMultiple('/'));
        Assert.Equal("x-/y", "-/-x-/y".TrimStartMultiple('-', '/'));
        // An all-space string comes back empty even though '/' is the only char listed.
        Assert.Equal(string.Empty, "   ".TrimStartMultiple('/'));
    }
}
