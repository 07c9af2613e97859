/*
 * Runs four independent demos of the utilities library and prints each result to the console. The
 * first builds a successful and a failed service result. The second serializes an anonymous object
 * with the library's JSON settings. The third wraps three items as a page. The last reads the user
 * name, organization id and realm roles from a principal built by hand.
 */
using System.Security.Claims;
using Newtonsoft.Json;
using VeldaBex.Common.Utilities.Base;
using VeldaBex.Common.Utilities.Convertors;
using VeldaBex.Common.Utilities.Extensions;

// A service result, success and failure.
var ok = ApiResult<string>.Successed("saved");
var failed = ApiResult<string>.Failed(400, "email", "Email is required", "c-42");
Console.WriteLine($"Successed: {ok.Successful}, data {ok.Data}");
Console.WriteLine($"Failed: {failed.StatusCode} {failed.ErrorText} (errors: {string.Join(", ", failed.Errors)}, correlation {failed.CorrelationId})");

// JSON with the library's settings: lower-case names, nulls left out.
var user = new { FirstName = "Ann", LastName = (string)null, Age = 30 };
Console.WriteLine($"JSON: {JsonConvert.SerializeObject(user, JsonSerialization<object>.ReturnSettings())}");

// A page of results.
var page = new[] { "a", "b", "c" }.GetPaged(page: 2, pageSize: 3, recordTotals: 7);
// With 7 records at 3 a page the total rounds up to 3 pages. The three items are shown exactly as
// passed, since GetPaged does not slice them.
Console.WriteLine($"Page {page.CurrentPage} of {page.TotalPages}: {string.Join(", ", page.Items)}");

// Claims of the signed-in user.
var principal = new ClaimsPrincipal(new ClaimsIdentity(new[]
{
    new Claim("preferred_username", "ann.smith"),
    new Claim("organizationid", "12"),
    new Claim("realm_access", "{\"user\":{\"roles\":[\"admin\",\"buyer\"]}}")
}, "example"));
Console.WriteLine($"User {principal.GetLoggedInUserName()}, organization {principal.GetLoggedInOrganizationId()}, roles {string.Join(", ", principal.GetRoles())}");
