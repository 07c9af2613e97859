/*
 * Json.NET contract resolver that lower-cases every property name, so FirstName is written and
 * matched as firstname.
 */
using Newtonsoft.Json.Serialization;

namespace VeldaBex.Common.Utilities.Resolvers
{
    public class LowercaseContractResolver : DefaultContractResolver
    {
        protected override string ResolvePropertyName(string propertyName)
        {
            return propertyName.ToLower();
        }
    }
}
