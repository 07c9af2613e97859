/*
 * Tests the value checks. These cover whole-number, double and date parsing, emptiness where a
 * type's default counts as empty, where whitespace sits in a string, and pattern checks that
 * refuse empty input.
 */
using VeldaBex.Common.Utilities.Convertors;
using VeldaBex.Common.Utilities.Extensions;

namespace VeldaBex.Common.Utilities.Tests;

public class ValueChecksTests
{
    [Fact]
    public void NumericAndDateChecks()
    {
        Assert.True(Functions.IsDate("2024-05-01 10:30"));
        Assert.False(Functions.IsDate("not a date"));
        Assert.False(Functions.IsDate(null));
        Assert.True(Functions.IsNumeric(42));
        Assert.True(Functions.IsNumeric("-17"));
        // IsNumeric accepts only whole numbers, with or without a sign, so 4.2 fails.
        Assert.False(Functions.IsNumeric("4.2"));
        Assert.False(Functions.IsNumeric(null));
        Assert.True(Functions.IsDouble("12.5"));
        Assert.True(Functions.IsDouble(7));
        Assert.False(Functions.IsDouble("1.2.3"));
        // "1,5" is refused, so only a dot counts as the decimal separator here, and a second dot
        // fails.
        Assert.False(Functions.IsDouble("1,5"));
        // Eleven decimal places still pass.
        Assert.True(Functions.IsDouble("0.12345678901"));
        Assert.False(Functions.IsDouble(null));
    }

    [Fact]
    public void IsNullOrEmpty_CountsDefaultsAsEmpty()
    {
        Assert.True("".IsNullOrEmpty());
        Assert.True(((string)null).IsNullOrEmpty());
        Assert.False(" ".IsNullOrEmpty());
        // 0 and false are their types' defaults and count as empty, while a single space does not.
        Assert.True(0.IsNullOrEmpty());
        Assert.True(false.IsNullOrEmpty());
        Assert.False(5.IsNullOrEmpty());
        Assert.True(" \t".IsNullOrWhitespaces());
        Assert.False("a".IsNullOrWhitespaces());
        Assert.True(0.IsNullOrWhitespaces());
    }

    [Fact]
    public void WhitespacePositions()
    {
        Assert.True("a b".HasWhitespaces());
        Assert.False("ab".HasWhitespaces());
        Assert.True(" a".StartWithWhitespaces());
        Assert.False("a ".StartWithWhitespaces());
        Assert.True("a ".EndWithWhitespaces());
        Assert.False(" a".EndWithWhitespaces());
        // A default value or null counts as having whitespace.
        Assert.True(0.HasWhitespaces());
        Assert.True(((string)null).HasWhitespaces());
    }

    [Fact]
    public void PatternChecks_AcceptGoodInputAndRefuseBadOrEmpty()
    {
        Assert.True("abc123".NotContainsWhiteSpaces());
        Assert.False("abc\t123".NotContainsWhiteSpaces());
        Assert.False("".NotContainsWhiteSpaces());
        Assert.True("ann.smith_1@example-mail.test".OnlyNumbersLettersAndSpecialCharacters());
        Assert.False("ann smith!".OnlyNumbersLettersAndSpecialCharacters());
        Assert.False(((string)null).OnlyNumbersLettersAndSpecialCharacters());
        Assert.True("one line".NotContainsLineBreaks());
        Assert.False("two\nlines".NotContainsLineBreaks());
        // A tab also counts as a line break here, and an empty string fails every pattern check.
        Assert.False("tab\tbed".NotContainsLineBreaks());
        Assert.False("".NotContainsLineBreaks());
        Assert.True("https://portal.example.test/orders?id=5".ValidUrl());
        // A bare host without a scheme is accepted.
        Assert.True("example.test".ValidUrl());
        Assert.False("not a url".ValidUrl());
        Assert.False("".ValidUrl());
    }
}
