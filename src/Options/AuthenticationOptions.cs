/*
 * Settings shapes for authentication and related integrations: per-auction credential lists,
 * culture settings, numeric group id lists, identity and integration endpoints, password-policy
 * messages and service accounts. Each class is a plain property bag with no logic, so collections
 * and nested objects stay null unless something fills them.
 */
using VeldaBex.Common.Utilities.Base;
using System.Collections.Generic;

namespace VeldaBex.Common.Utilities.Options;

public class MultiAuctionAuthOptions
{
    /// <summary>
    /// Holds one entry per auction configuration; Name is the only field that tells entries apart,
    /// and nothing here prevents duplicates.
    /// </summary>
    public List<AuctionAuthOptions> Options { get; set; }
}
public class AuctionAuthOptions
{
    public string Name { get; set; }
    /// <summary>
    /// UseApiKey is a flag that sits beside both credential objects; this class does not check that
    /// the matching one is set.
    /// </summary>
    public bool UseApiKey { get; set; }
    public ApiKey ApiKey { get; set; }
    public OAuth2 OAuth2 { get; set; }
}

public class ApiKey
{
    public string Scheme { get; set; }
    public string key { get; set; }
}

public class CultureOptionsList
{

}

public class CultureOptions
{
    public string Culture { get; set; }
    public string UICulture { get; set; }
    public string CultureDirection { get; set; }
}

public class GroupOptions
{
    /// <summary>
    /// The group lists hold integer ids, except ValidationAuctionsList, which holds strings.
    /// </summary>
    public IEnumerable<int> AdminList { get; set; }
    public IEnumerable<int> AdminLocalList { get; set; }
    public IEnumerable<int> OperationList { get; set; }
    public IEnumerable<int> CompanyList { get; set; }
    public IEnumerable<int> ProfileList { get; set; }
    public IEnumerable<string> ValidationAuctionsList { get; set; }
}

public class HappyFoxOptions
{
    public bool Active { get; set; }
    public string ClientSercret { get; set; }
    public UrlApi UrlApi { get; set; }
}
public class UrlApi
{
    public string AddPostUser { get; set; }
    public string EditPostUser { get; set; }
    public string SearchUser { get; set; }
}
public class IdentityApiOptions
{
    public string Id { get; set; }
    public string ClientId { get; set; }
    /// <summary>
    /// Max is kept as a string, not a number.
    /// </summary>
    public string Max { get; set; }
    public string PasswordPolicyPrefix { get; set; }
    public IEnumerable<string> ResetActions { get; set; }
}

public class IdentityOptions
{
    public OAuth2 OAuth2 { get; set; }
}

public class IntegrationIdentityOptions
{
    public string ResponseType { get; set; }
    public string ClientId { get; set; }
    public string RedirectUrl { get; set; }
    /// <summary>
    /// Lifespan is a string, not a TimeSpan or a number.
    /// </summary>
    public string Lifespan { get; set; }
    public string AdminApiUrl { get; set; }
    public string HelperApiUrl { get; set; }
    public string BaseUrl { get; set; }
    public string CustomerCode { get; set; }
    public string CredentialsSecret { get; set; }
    public string CredentialsClientId { get; set; }
    public string Scope { get; set; }
    public string TokenUrl { get; set; }
}

public class PasswordPolicyMappingOptions
{
    public string InvalidPasswordGenericMessage { get; set; }
}

public class ServiceAccountOptions
{
    /// <summary>
    /// Each ServiceAccount carries four string identifiers, all optional and unvalidated here.
    /// </summary>
    public List<ServiceAccount> ServiceAccounts { get; set; }
}

public class ServiceAccount
{
    public string UserId { get; set; }
    public string CcmUserId { get; set; }
    public string OrgId { get; set; }
    public string MpId { get; set; }
}
