/*
 * Checks that the authorization URL is the base URL and the realm joined by one slash. The
 * ClientId does not appear in it.
 */
using VeldaBex.Common.Utilities.Base;

namespace VeldaBex.Common.Utilities.Tests;

public class OAuth2Tests
{
    [Fact]
    public void GetAuthorizationUrl_JoinsBaseUrlAndRealm()
    {
        var oauth = new OAuth2 { BaseUrl = "https://id.example.test/realms", Realm = "veldabex", ClientId = "portal" };

        Assert.Equal("https://id.example.test/realms/veldabex", oauth.GetAuthorizationUrl());
    }
}
