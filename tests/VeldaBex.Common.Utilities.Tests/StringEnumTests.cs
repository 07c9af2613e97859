/*
 * Tests mapping between enum members and their string attribute. An attributed member converts
 * both ways. Members without the attribute are found only by their exact name and have a null
 * string. No match gives the zero value, and a non-enum type or an undefined member throws.
 */
using VeldaBex.Common.Utilities.Convertors;
using static VeldaBex.Common.Utilities.Enums.Enums;

namespace VeldaBex.Common.Utilities.Tests;

public class StringEnumTests
{
    [Fact]
    public void AttributeStringValue_GoesBothWays()
    {
        Assert.Equal("yyyy-MM-dd HH:mm:ss", StringEnum.GetAttributeStringValue(SqlDateFormat.SqlDateFormat));
        Assert.Equal(SqlDateFormat.SqlDateFormat, StringEnum.GetValueFromAttributeString<SqlDateFormat>("yyyy-MM-dd HH:mm:ss"));
    }

    [Fact]
    public void MembersWithoutTheAttribute_MatchByNameAndGiveNoValue()
    {
        Assert.Equal(Status.Pending, StringEnum.GetValueFromAttributeString<Status>("Pending"));
        Assert.Null(StringEnum.GetAttributeStringValue(Status.Pending));
    }

    [Fact]
    public void NoMatch_GivesTheZeroValue()
    {
        // The name match is case-sensitive, so "pending" finds nothing and falls back to 0.
        Assert.Equal((Status)0, StringEnum.GetValueFromAttributeString<Status>("pending"));
    }

    [Fact]
    public void WrongInput_Throws()
    {
        Assert.Throws<InvalidOperationException>(() => StringEnum.GetValueFromAttributeString<int>("1"));
        Assert.Throws<NullReferenceException>(() => StringEnum.GetAttributeStringValue((Status)99));
    }
}
