/*
 * Stores and reads typed values by key in Akavache's BlobCache, preferring the Secure cache over
 * UserAccount. get_key tries Secure first and falls back to UserAccount on KeyNotFoundException.
 * If neither cache holds the key it returns default(T), which is null or zero. set_key writes to
 * Secure and invalidates the same key in UserAccount.
 */
using System;
using System.Collections.Generic;

using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Reactive.Subjects;
using Akavache;

namespace BrareFen
{
    public class KeyManager
    {
        public void set_key<T>(string key, T value)
        {

            var result = BlobCache.Secure.InsertObject<T>(key, value);
            BlobCache.UserAccount.Invalidate(key);
        }

        public async Task<T> get_key<T>(string key)
        {
            try
            {
                return await BlobCache.Secure.GetObject<T>(key);
            }
            catch(System.Collections.Generic.KeyNotFoundException)
            {
                try
                {
                    return await BlobCache.UserAccount.GetObject<T>(key);
                }
                catch(System.Collections.Generic.KeyNotFoundException)
                {
                    return default(T);
                }
            }
        }
    }
}
