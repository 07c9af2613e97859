/*
 * Extension methods that read identity data from a ClaimsPrincipal: user id, user name, email,
 * organization id and authorized party, plus JSON-encoded claims under "resource_access" and
 * "realm_access" that are deserialized into ResourceAccess, ClientService and RealmAccess objects.
 * GetRoles builds on GetRealmClaims. The getters handle a missing claim differently: some throw,
 * some return null and some return 0.
 */
using IdentityModel;
using Newtonsoft.Json;
using System.Security.Claims;

namespace VeldaBex.Common.Utilities.Extensions
{
    public static class ClaimsPrincipalExtensions
    {
        public const string ResourceAccess = "resource_access";
        public const string RealmAccess = "realm_access";
        /// <summary>
        /// T must be string, int or long, and any other type throws. For a string, a missing claim
        /// gives null. For int or long, a missing claim gives 0, and a non-numeric value makes
        /// Convert.ChangeType throw.
        /// </summary>
        public static T GetLoggedInUserId<T>(this ClaimsPrincipal principal)
        {
            if (principal == null)
                throw new ArgumentNullException(nameof(principal));

            var loggedInUserId = principal.FindFirstValue(ClaimTypes.NameIdentifier);

            if (typeof(T) == typeof(string))
            {
                return (T)Convert.ChangeType(loggedInUserId, typeof(T));
            }
            else if (typeof(T) == typeof(int) || typeof(T) == typeof(long))
            {
                return loggedInUserId != null ? (T)Convert.ChangeType(loggedInUserId, typeof(T)) : (T)Convert.ChangeType(0, typeof(T));
            }
            else
                throw new Exception("Invalid type provided");
        }

        public static string GetLoggedInUserName(this ClaimsPrincipal principal)
        {
            if (principal is null)
                throw new ArgumentNullException(nameof(principal));

            return principal.FindFirstValue(JwtClaimTypes.PreferredUserName);
        }

        public static int GetLoggedInOrganizationId(this ClaimsPrincipal principal)
        {
            // For a ClaimsPrincipal, IsNullOrEmpty comes down to a null check.
            if (principal.IsNullOrEmpty())
                throw new ArgumentNullException(nameof(principal));

            var organizationResult = principal.FindFirstValue("organizationid");

            // A missing or empty claim throws, and a non-numeric value throws a general Exception;
            // for example, "42" returns 42.
            if (organizationResult.IsNullOrEmpty())
                throw new ArgumentNullException(nameof(organizationResult));
            if (!int.TryParse(organizationResult, out var result))
                throw new Exception("organizationid could not be parsed to int");
            return result;
        }

        public static string GetLoggedInUserEmail(this ClaimsPrincipal principal)
        {
            if (principal is null)
                throw new ArgumentNullException(nameof(principal));

            return principal.FindFirstValue(ClaimTypes.Email);
        }
        public static string GetAuthorizedParty(this ClaimsPrincipal principal)
        {
            if (principal.IsNullOrEmpty())
                throw new ArgumentNullException(nameof(principal));

            var authorizedParty = principal.FindFirstValue(JwtClaimTypes.AuthorizedParty);

            if (authorizedParty.IsNullOrEmpty())
                throw new ArgumentNullException(nameof(authorizedParty));

            return authorizedParty;
        }

        public static ResourceAccess GetResourceClaims(this ClaimsPrincipal principal)
        {
            // When the claim is absent the method returns null and nothing is deserialized.
            var isContains = principal.HasClaim(c => c.Type == ResourceAccess);
            if (!isContains)
                return null;
            var resourceData = principal.FindFirstValue(ResourceAccess);

            var result = JsonConvert.DeserializeObject<ResourceAccess>(resourceData);

            return result;
        }

        public static Dictionary<string, ClientService> GetClients(this ClaimsPrincipal principal)
        {
            var resourceData = principal.FindFirstValue(ResourceAccess);

            // Reads the same resource_access claim as GetResourceClaims, but as a dictionary keyed
            // by the JSON object's top-level property names.
            var result = JsonConvert.DeserializeObject<Dictionary<string, ClientService>>(resourceData);

            return result;
        }

        public static RealmAccess GetRealmClaims(this ClaimsPrincipal principal)
        {
            var isContains = principal.HasClaim(c => c.Type == RealmAccess);
            if (!isContains)
                return null;
            var resourceData = principal.FindFirstValue(RealmAccess);

            var result = JsonConvert.DeserializeObject<RealmAccess>(resourceData);

            return result;
        }

        /// <summary>
        /// The lenient counterpart of GetLoggedInOrganizationId: a missing or unparsable claim
        /// gives 0 instead of throwing.
        /// </summary>
        public static int GetLoggedUserOrganizationId(this ClaimsPrincipal principal)
        {
            var organizationId = principal.FindFirstValue("organizationid");

            if (int.TryParse(organizationId, out var result))
            {
                return result;
            }

            return 0;
        }

        public static List<string> GetRoles(this ClaimsPrincipal principal)
        {
            var realmClaims = principal.GetRealmClaims();

            // A missing realm claim or a missing User section gives an empty list; otherwise
            // OfType keeps only the string entries of Roles.
            if (realmClaims == null || realmClaims.User == null)
                return new List<string>(); 
            else
                return realmClaims.User.Roles.OfType<string>().ToList();
        }

    }
}
