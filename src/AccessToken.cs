/*
 * Plain role-claim models for JSON: realm roles sit under a "user" object as a string array, and
 * client roles sit in a string-keyed dictionary of role lists.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace VeldaBex.Common.Utilities
{
    public class ResourceAccess
    {
        public Dictionary<string, ClientService> Clients { get; set; }
    }
    public class RealmAccess
    {
        [JsonProperty("user")]
        public User User { get; set; }
    }
    public class User
    {
        [JsonProperty("roles")]
        public string[] Roles { get; set; }
    }
    public class ClientService
    {
        [JsonProperty("roles")]
        public List<string> Roles { get; set; }
    }


}
