/*
 * Stores strings in the app cache directory as one encrypted file per key, using EncryptionHelper.
 * Every method catches its exceptions and reports failure as false or null. To a caller of
 * RetrieveFromCache, a missing entry and an unreadable one therefore look the same.
 */
using System.Diagnostics;
using System.IO;
using System;
using System.Text;
using Xamarin.Essentials;

namespace PelteTix.Helpers
{
    public static class DiskCacheHelper
    {
        #region FILE

        /// <summary>
        /// Removing a key that has no file still returns true, because File.Delete does not throw
        /// for a missing file.
        /// </summary>
        public static bool RemoveCache(string key)
        {
            try
            {
                File.Delete(CacheFileName(key));
                return true;
            }
            catch (Exception e)
            {
                Debugger.Break();
                return false;
            }
        }

        public static bool StoreInCache(string key, string value)
        {
            try
            {
                string file = CacheFileName(key);
                if (File.Exists(file))
                    File.Delete(file);

                // Any earlier file is deleted first, then the value is encrypted and written as
                // raw bytes.
                File.WriteAllBytes(file, EncryptionHelper.Encrypt(value));
                return true;
            }
            catch (Exception e)
            {
                Debugger.Break();
                return false;
            }
        }

        public static string RetrieveFromCache(string key)
        {
            try
            {
                string file = CacheFileName(key);
                return File.Exists(file)
                    ? EncryptionHelper.Decrypt(File.ReadAllBytes(file))
                    : null;
            }
            catch (Exception e)
            {
                Debugger.Break();
            }

            return null;
        }

        /// <summary>
        /// The key is UTF-8 encoded and Base64-encoded, with '/' swapped for '_' to keep a valid
        /// file name. For example, "ab" becomes "YWI=.cache". Distinct keys give distinct names,
        /// since '_' never appears in Base64 output.
        /// </summary>
        private static string CacheFileName(string key)
            => FileSystem.CacheDirectory + "/" + Convert.ToBase64String(Encoding.UTF8.GetBytes(key)).Replace('/', '_') + ".cache";

        #endregion FILE
    }
}
