/*
 * Wraps Newtonsoft.Json for a type T in four ways: a round trip between T and JSON text using
 * default settings, a helper that collects deserialization error messages instead of throwing, and
 * two factories for settings and a serializer that leave out null values. The methods share no
 * state, and each call builds its own settings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VeldaBex.Common.Utilities.Resolvers;

namespace VeldaBex.Common.Utilities.Convertors
{
    public static class JsonSerialization<T>
    {
        public static string ReturnStringFromObject(T entity)
        {
            var result = JsonConvert.SerializeObject(entity);
            return result;
        }

        public static T ReturnObjectFromString(string entity)
        {
            var result = JsonConvert.DeserializeObject<T>(entity);
            return result;
        }

        /// <summary>
        /// The parsed TError value is thrown away and only the Error callback matters; TError is
        /// independent of the class's T.
        /// </summary>
        public static List<string> DeserializeError<TError>(string httpErrorContent)
        {
            List<string> errors = new List<string>();
            JsonConvert.DeserializeObject<TError>(httpErrorContent, new JsonSerializerSettings
            {
                Error = (sender, args) =>
                {
                    errors.Add(args.ErrorContext.Error.Message);
                    // Marking each error as handled lets Json.NET carry on past it, so every
                    // failure message ends up in the list; well-formed content returns an empty
                    // list.
                    args.ErrorContext.Handled = true;
                }
            });

            return errors;
        }

        public static JsonSerializerSettings ReturnSettings()
        {
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                ContractResolver = new LowercaseContractResolver(),
                NullValueHandling = NullValueHandling.Ignore
            };

            return settings;
        }

        /// <summary>
        /// Unlike ReturnSettings, this serializer keeps the default contract resolver and only
        /// skips nulls.
        /// </summary>
        public static JsonSerializer ReturnSerializer()
        {
            JsonSerializer serializer = new JsonSerializer
            {
                NullValueHandling = NullValueHandling.Ignore
            };

            return serializer;
        }
    }
}
