/*
 * Stores and reads whole objects in an IDistributedCache as UTF-8 JSON, so Set and Get for a key
 * must agree on the value's JSON shape. Writes default to a 30-minute absolute lifetime, reads of
 * a missing key give default(T), and removals never throw to the caller.
 */
using Microsoft.Extensions.Caching.Distributed;

using System;
using System.Text.Json;
using System.Threading.Tasks;

namespace LanneDor.MELTANIA.Common
{
    public class CacheHelper
    {

        private readonly IDistributedCache cache;

        public CacheHelper(IDistributedCache cache)
        {
            this.cache = cache;

        }


        /// <summary>
        /// Reads the whole value to test presence; an empty byte array counts as missing, the same
        /// as an absent key.
        /// </summary>
        public bool IsExists(string key)
        {
            var valBytes = cache.Get(key);
            if (valBytes != null && valBytes.Length > 0)
            {
                return true;
            }
            return false;
        }

        public async Task<bool> IsExistsAsync(string key)
        {
            var valBytes = await cache.GetAsync(key);
            if (valBytes != null && valBytes.Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null expiration becomes 30 minutes from now and is not renewed by reads, so an entry
        /// set at 10:00 is gone by 10:30.
        /// </summary>
        public void Set(string key, object value, TimeSpan? expiration = null)
        {
            if (expiration == null)
                expiration = TimeSpan.FromMinutes(30);

            // The parameter is typed as object, so the value is serialized by its runtime type.
            var valAsBytes = JsonSerializer.SerializeToUtf8Bytes(value);
            cache.Set(key, valAsBytes, new DistributedCacheEntryOptions { AbsoluteExpirationRelativeToNow = expiration });
        }

        public async Task SetAsync(string key, object value, TimeSpan? expiration = null)
        {
            if (expiration == null)
                expiration = TimeSpan.FromMinutes(30);

            // Passes to the options overload so both async writes serialize the same way.
            await SetAsync(key, value, new DistributedCacheEntryOptions { AbsoluteExpirationRelativeToNow = expiration });
        }

        public async Task SetAsync(string key, object value, DistributedCacheEntryOptions options)
        {
            var valAsBytes = JsonSerializer.SerializeToUtf8Bytes(value);
            await cache.SetAsync(key, valAsBytes, options);
        }

        /// <summary>
        /// JSON that does not fit T throws; a missing key or a stored JSON null gives default(T),
        /// e.g. 0 for int.
        /// </summary>
        public T Get<T>(string key)
        {
            var valBytes = cache.Get(key);

            if (valBytes == null)
                return default(T);

            var val = JsonSerializer.Deserialize<T>(valBytes);
            if (val != null && val is T res)
                return res;
            return default(T);
        }

        public async Task<T> GetAsync<T>(string key)
        {
            var valBytes = await cache.GetAsync(key);

            if (valBytes == null)
                return default(T);

            var val = JsonSerializer.Deserialize<T>(valBytes);
            if (val != null && val is T res)
                return res;
            return default(T);
        }

        /// <summary>
        /// Any cache exception is swallowed, so a failed removal looks the same as a successful
        /// one.
        /// </summary>
        public void Remove(string key)
        {
            try
            {
                cache.Remove(key);
            }
            catch
            {

            }
        }

        public async Task RemoveAsync(string key)
        {
            try
            {
                await cache.RemoveAsync(key);
            }
            catch
            {

            }
        }
    }
}
