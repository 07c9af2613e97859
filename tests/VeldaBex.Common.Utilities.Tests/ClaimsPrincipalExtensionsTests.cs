using System.Security.Claims;
using VeldaBex.Common.Utilities.Extensions;

namespace VeldaBex.Common.Utilities.Tests;

public class ClaimsPrincipalExtensionsTests
{
    private static ClaimsPrincipal Principal(params (string Type, string Value)[] claims)
    {
        return new ClaimsPrincipal(new ClaimsIdentity(claims.Select(c => new Claim(c.Type, c.Value)), "test"));
    }

    [Fact]
    public void GetLoggedInUserNameAndAuthorizedParty_ReadPreferredUserNameAndAzp()
    {
        var principal = Principal(("preferred_username", "ann.smith"), ("azp", "portal-web"));

        Assert.Equal("ann.smith", principal.GetLoggedInUserName());
        Assert.Equal("portal-web", principal.GetAuthorizedParty());
    }
}
