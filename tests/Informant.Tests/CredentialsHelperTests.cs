/*
 * Exercises how CredentialsHelper keeps a username and password in isolated storage, reaching its
 * private store and cached key by reflection. Saving, loading and removing must round-trip both
 * strings, including non-ASCII text. A new key is made once the key file is gone and the cached
 * copy is cleared. A credentials file whose contents cannot be read back loads as null rather than
 * throwing.
 */
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Reflection;
using Informant.Clients.Wpf4.Credentials;
using Xunit;

namespace Informant.Tests
{
    public class CredentialsHelperTests
    {
        /// <summary>
        /// Reads the private static IsolatedStore property so that the tests can delete or
        /// overwrite the helper's files directly.
        /// </summary>
        static IsolatedStorageFile Store()
        {
            return (IsolatedStorageFile)typeof(CredentialsHelper)
                .GetProperty("IsolatedStore", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        [Fact]
        public void SavedCredentialsLoadUntilRemoved()
        {
            Assert.True(CredentialsHelper.SaveCredsToStorage(new IsoCreds("jane.doe@gmail.com", "sécret")));

            var loaded = CredentialsHelper.LoadCredsFromStorage();
            Assert.Equal("jane.doe@gmail.com", loaded.Username);
            Assert.Equal("sécret", loaded.Password);

            CredentialsHelper.RemoveAnySavedCredsFromStorage();
            Assert.Null(CredentialsHelper.LoadCredsFromStorage());
        }

        [Fact]
        public void NewKeysKeepEveryByteAndLoadBackTheSame()
        {
            var cachedKey = typeof(CredentialsHelper).GetField("_credentialsFileDecryptionKey", BindingFlags.NonPublic | BindingFlags.Static);
            var keys = Enumerable.Range(0, 4).Select(i =>
            {
                if (Store().GetFileNames("CredentialsKey.dat").Length == 1)
                {
                    Store().DeleteFile("CredentialsKey.dat");
                }
                // Deleting the file and also clearing the cached key makes
                // CredentialsFileDecryptionKey generate and store a new key on the next read.
                cachedKey.SetValue(null, null);
                return CredentialsHelper.CredentialsFileDecryptionKey;
            }).ToList();

            // Four random keys of 8 bytes: some byte is above 127.
            Assert.Contains(keys, key => key.Any(c => c > 127));
            // With only the cache cleared, the key is read back from the file, so it must equal
            // the last key that was generated.
            cachedKey.SetValue(null, null);
            Assert.Equal(keys.Last(), CredentialsHelper.CredentialsFileDecryptionKey);
        }

        [Fact]
        public void CorruptedFileLoadsAsNull()
        {
            CredentialsHelper.SaveCredsToStorage(new IsoCreds("jane.doe@gmail.com", "secret"));
            using (var file = new IsolatedStorageFileStream("Credentials.dat", FileMode.Create, Store()))
            {
                // These bytes replace the saved record with content the loader cannot read back,
                // so the load below must give null.
                file.Write(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 }, 0, 13);
            }

            Assert.Null(CredentialsHelper.LoadCredsFromStorage());
            CredentialsHelper.RemoveAnySavedCredsFromStorage();
        }
    }
}
