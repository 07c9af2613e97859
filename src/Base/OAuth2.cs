/*
 * Carries OAuth2 client and user credentials and joins BaseUrl and Realm into one address.
 */
namespace VeldaBex.Common.Utilities.Base
{
  public class OAuth2
  {
    public string BaseUrl { get; set; }

    public string ClientId { get; set; }

    public string ClientSercret { get; set; }
    public string Scope { get; set; }

    public string UserName { get; set; }

    public string Password { get; set; }

    public string Realm { get; set; }

    public string GetAuthorizationUrl()
    {
      // For BaseUrl "base" and Realm "r1" this gives "base/r1".
      var authorizationUrl = $"{this.BaseUrl}/{this.Realm}";
      return authorizationUrl;
    }
  }
}
