// Small working replacement for Akavache, written for this program: only BlobCache.UserAccount,
// BlobCache.Secure and the InsertObject/GetObject/Invalidate calls the program makes. Each key is
// a JSON file (Newtonsoft) in a folder of the user's application-data directory; Secure's files
// are encrypted for the current user (DPAPI, ProtectedData). Results are IObservable (System.Reactive),
// so callers can await them; a missing key fails the observable with KeyNotFoundException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive;
using System.Reactive.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace Akavache
{
    /// <summary>
    /// A store of JSON values by key.
    /// </summary>
    public interface IBlobCache
    {
        /// <summary>Writes the JSON text under key, at once, replacing any earlier value.</summary>
        IObservable<Unit> Insert(string key, string json);

        /// <summary>The JSON text under key; fails with KeyNotFoundException when there is none.</summary>
        IObservable<string> Get(string key);

        /// <summary>Removes the value under key, if there is one.</summary>
        IObservable<Unit> Invalidate(string key);
    }

    public static class BlobCache
    {
        /// <summary>
        /// The user's store: %APPDATA%/&lt;program name&gt;/BlobCache (on Linux ~/.config/...).
        /// </summary>
        public static IBlobCache UserAccount { get; } = new FileBlobCache(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            (Assembly.GetEntryAssembly()?.GetName().Name) ?? "Akavache",
            "BlobCache"));

        /// <summary>
        /// The user's encrypted store: %APPDATA%/&lt;program name&gt;/SecretCache.
        /// </summary>
        public static IBlobCache Secure { get; } = new FileBlobCache(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            (Assembly.GetEntryAssembly()?.GetName().Name) ?? "Akavache",
            "SecretCache"), true);
    }

    public static class JsonSerializationMixin
    {
        public static IObservable<Unit> InsertObject<T>(this IBlobCache cache, string key, T value)
        {
            return cache.Insert(key, JsonConvert.SerializeObject(value));
        }

        public static IObservable<T> GetObject<T>(this IBlobCache cache, string key)
        {
            return cache.Get(key).Select(json => JsonConvert.DeserializeObject<T>(json));
        }
    }

    internal class FileBlobCache : IBlobCache
    {
        private readonly string folder_;
        private readonly bool encrypted_;
        private readonly object lock_ = new object();

        public FileBlobCache(string folder, bool encrypted = false)
        {
            folder_ = folder;
            encrypted_ = encrypted;
        }

        private string file_of(string key)
        {
            return Path.Combine(folder_, Uri.EscapeDataString(key) + ".json");
        }

        public IObservable<Unit> Insert(string key, string json)
        {
            try
            {
                lock (lock_)
                {
                    Directory.CreateDirectory(folder_);
                    if (encrypted_)
                    {
                        File.WriteAllBytes(file_of(key), ProtectedData.Protect(Encoding.UTF8.GetBytes(json), null, DataProtectionScope.CurrentUser));
                    }
                    else
                    {
                        File.WriteAllText(file_of(key), json);
                    }
                }
                return Observable.Return(Unit.Default);
            }
            catch (Exception e)
            {
                return Observable.Throw<Unit>(e);
            }
        }

        public IObservable<string> Get(string key)
        {
            try
            {
                lock (lock_)
                {
                    var file = file_of(key);
                    if (!File.Exists(file))
                    {
                        return Observable.Throw<string>(new KeyNotFoundException("The given key was not present in the cache: " + key));
                    }
                    if (encrypted_)
                    {
                        return Observable.Return(Encoding.UTF8.GetString(ProtectedData.Unprotect(File.ReadAllBytes(file), null, DataProtectionScope.CurrentUser)));
                    }
                    return Observable.Return(File.ReadAllText(file));
                }
            }
            catch (Exception e)
            {
                return Observable.Throw<string>(e);
            }
        }

        public IObservable<Unit> Invalidate(string key)
        {
            try
            {
                lock (lock_)
                {
                    File.Delete(file_of(key));
                }
                return Observable.Return(Unit.Default);
            }
            catch (Exception e)
            {
                return Observable.Throw<Unit>(e);
            }
        }
    }
}
