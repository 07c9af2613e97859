/*
 * Caches one token response per client id and hands it out only during the first half of its
 * lifetime.
 */
using IdentityModel.Client;
using System;
using System.Collections.Concurrent;

namespace VeldaBex.Common.Utilities.Services
{
    public class AccessTokenCacheService
    {
        private readonly ConcurrentDictionary<string, AccessTokenCacheEntry> _cache =
            new ConcurrentDictionary<string, AccessTokenCacheEntry>();

        public void AddOrUpdateToken(string clientId, TokenResponse accessToken)
        {
            var cacheEntry = new AccessTokenCacheEntry(accessToken);

            // Removing first lets a new token replace an old one, since TryAdd alone never
            // overwrites an existing key.
            _cache.TryRemove(clientId, out AccessTokenCacheEntry _);
            _cache.TryAdd(clientId, cacheEntry);
        }

        public TokenResponse GetToken(string clientId)
        {
            _cache.TryGetValue(clientId, out AccessTokenCacheEntry cacheEntry);

            // Missing or half-expired entries return null; the stale entry stays in the dictionary
            // until it is replaced.
            return cacheEntry?.IsValid == true ? cacheEntry.Token : null;
        }

        private class AccessTokenCacheEntry
        {
            public AccessTokenCacheEntry(TokenResponse token)
            {
                Token = token;

                // cache must be refreshed when less than half of the expiry time is left
                RefreshAfterDate = DateTime.UtcNow + TimeSpan.FromSeconds(token.ExpiresIn / 2d);
            }

            public TokenResponse Token { get; }

            private DateTime RefreshAfterDate { get; }

            /// <summary>
            /// With ExpiresIn 3600, an entry stays valid for 1800 seconds; with ExpiresIn 0, it is
            /// invalid at once.
            /// </summary>
            public bool IsValid => DateTime.UtcNow < RefreshAfterDate;
        }
    }
}
