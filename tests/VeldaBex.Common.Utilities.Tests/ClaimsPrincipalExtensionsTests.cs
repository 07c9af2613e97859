/*
 * Tests the readers that take the user name, authorized party, user id, organization id and email
 * off a principal's claims. Other readers parse the JSON held in the resource_access and
 * realm_access claims. Principal builds an authenticated identity from type/value pairs. Empty has
 * no claims and shows, for each reader, whether a missing claim gives null, zero or an exception.
 */
using System.Security.Claims;
using VeldaBex.Common.Utilities.Extensions;

namespace VeldaBex.Common.Utilities.Tests;

public class ClaimsPrincipalExtensionsTests
{
    private static ClaimsPrincipal Principal(params (string Type, string Value)[] claims)
    {
        return new ClaimsPrincipal(new ClaimsIdentity(claims.Select(c => new Claim(c.Type, c.Value)), "test"));
    }

    private static readonly ClaimsPrincipal Empty = Principal();

    [Fact]
    public void GetLoggedInUserNameAndAuthorizedParty_ReadPreferredUserNameAndAzp()
    {
        var principal = Principal(("preferred_username", "ann.smith"), ("azp", "portal-web"));

        Assert.Equal("ann.smith", principal.GetLoggedInUserName());
        Assert.Equal("portal-web", principal.GetAuthorizedParty());
        Assert.Null(Empty.GetLoggedInUserName());
        // A missing preferred_username gives null, but a missing azp throws.
        Assert.Throws<ArgumentNullException>(() => Empty.GetAuthorizedParty());
    }

    [Fact]
    public void GetLoggedInUserId_ConvertsTheNameIdentifier()
    {
        var principal = Principal((ClaimTypes.NameIdentifier, "42"));

        Assert.Equal("42", principal.GetLoggedInUserId<string>());
        Assert.Equal(42, principal.GetLoggedInUserId<int>());
        Assert.Equal(42L, principal.GetLoggedInUserId<long>());
        // A missing claim gives default(T): 0 for int and null for string.
        Assert.Equal(0, Empty.GetLoggedInUserId<int>());
        Assert.Null(Empty.GetLoggedInUserId<string>());
        Assert.Throws<FormatException>(() => Principal((ClaimTypes.NameIdentifier, "abc")).GetLoggedInUserId<int>());
        // Guid is refused with a plain Exception. An unparsable int instead throws
        // FormatException, as the line above shows.
        Assert.Throws<Exception>(() => principal.GetLoggedInUserId<Guid>());
        // A null principal throws ArgumentNullException rather than NullReferenceException.
        Assert.Throws<ArgumentNullException>(() => ((ClaimsPrincipal)null).GetLoggedInUserId<int>());
    }

    [Fact]
    public void OrganizationId_StrictThrowsWhereLenientGivesZero()
    {
        var principal = Principal(("organizationid", "12"));
        var unparsable = Principal(("organizationid", "twelve"));

        Assert.Equal(12, principal.GetLoggedInOrganizationId());
        Assert.Equal(12, principal.GetLoggedUserOrganizationId());
        Assert.Throws<ArgumentNullException>(() => Empty.GetLoggedInOrganizationId());
        // The strict reader throws both on a missing claim and on text that isn't an int, and the
        // exact message is checked. The lenient GetLoggedUserOrganizationId gives 0 in both cases.
        Assert.Equal("organizationid could not be parsed to int", Assert.Throws<Exception>(() => unparsable.GetLoggedInOrganizationId()).Message);
        Assert.Equal(0, Empty.GetLoggedUserOrganizationId());
        Assert.Equal(0, unparsable.GetLoggedUserOrganizationId());
    }

    [Fact]
    public void GetLoggedInUserEmail_ReadsTheEmailClaim()
    {
        Assert.Equal("ann@example.test", Principal((ClaimTypes.Email, "ann@example.test")).GetLoggedInUserEmail());
        Assert.Null(Empty.GetLoggedInUserEmail());
    }

    [Fact]
    public void ResourceClaims_ParseResourceAccess()
    {
        // Top-level keys such as portal become entries of the map that GetClients returns. The
        // nested clients object is reached through GetResourceClaims().Clients.
        var principal = Principal(("resource_access", "{\"portal\":{\"roles\":[\"viewer\",\"editor\"]},\"clients\":{\"api\":{\"roles\":[\"reader\"]}}}"));

        Assert.Equal(new List<string> { "reader" }, principal.GetResourceClaims().Clients["api"].Roles);
        Assert.Equal(new List<string> { "viewer", "editor" }, principal.GetClients()["portal"].Roles);
        Assert.Null(Empty.GetResourceClaims());
        // With no claim, GetResourceClaims gives null but GetClients throws.
        Assert.Throws<ArgumentNullException>(() => Empty.GetClients());
    }

    [Fact]
    public void RealmClaimsAndRoles_ParseRealmAccess()
    {
        var principal = Principal(("realm_access", "{\"user\":{\"roles\":[\"admin\",\"buyer\"]}}"));

        Assert.Equal(new[] { "admin", "buyer" }, principal.GetRealmClaims().User.Roles);
        Assert.Equal(new List<string> { "admin", "buyer" }, principal.GetRoles());
        Assert.Null(Empty.GetRealmClaims());
        // GetRoles gives an empty list, not null, both when the claim is missing and when
        // realm_access has no user object.
        Assert.Empty(Empty.GetRoles());
        Assert.Empty(Principal(("realm_access", "{}")).GetRoles());
    }
}
