/*
 * Tests the access token cache by feeding it token responses parsed from hand-written JSON. A
 * later token under the same key replaces the earlier one and leaves other keys alone. A token
 * with zero lifetime, or a key never added, comes back as null.
 */
using System.Net;
using IdentityModel.Client;
using VeldaBex.Common.Utilities.Services;

namespace VeldaBex.Common.Utilities.Tests;

public class AccessTokenCacheServiceTests
{
    private static Task<TokenResponse> Token(string accessToken, int expiresIn)
    {
        var response = new HttpResponseMessage(HttpStatusCode.OK)
        {
            Content = new StringContent($"{{\"access_token\":\"{accessToken}\",\"expires_in\":{expiresIn}}}")
        };
        // The response goes through IdentityModel's parser, so AccessToken and ExpiresIn are read
        // from the JSON fields.
        return ProtocolResponse.FromHttpResponseAsync<TokenResponse>(response);
    }

    [Fact]
    public async Task GetToken_GivesBackTheLatestCachedToken()
    {
        var cache = new AccessTokenCacheService();

        cache.AddOrUpdateToken("portal", await Token("first", 3600));
        cache.AddOrUpdateToken("reports", await Token("other", 3600));
        cache.AddOrUpdateToken("portal", await Token("second", 3600));

        Assert.Equal("second", cache.GetToken("portal").AccessToken);
        Assert.Equal("other", cache.GetToken("reports").AccessToken);
    }

    [Fact]
    public async Task GetToken_PastHalfItsLifetimeOrUnknown_GivesNull()
    {
        var cache = new AccessTokenCacheService();

        // An expires_in of 0 leaves the token no lifetime, so GetToken must treat it as stale.
        cache.AddOrUpdateToken("portal", await Token("stale", 0));

        Assert.Null(cache.GetToken("portal"));
        Assert.Null(cache.GetToken("unknown"));
    }
}
