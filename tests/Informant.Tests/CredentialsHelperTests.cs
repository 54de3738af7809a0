using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using Informant.Clients.Wpf4.Credentials;
using Xunit;

namespace Informant.Tests
{
    public class CredentialsHelperTests
    {
        [Fact]
        public void SavedCredentialsLoadUntilRemoved()
        {
            Assert.True(CredentialsHelper.SaveCredsToStorage(new IsoCreds("jane.doe@gmail.com", "secret")));

            var loaded = CredentialsHelper.LoadCredsFromStorage();
            Assert.Equal("jane.doe@gmail.com", loaded.Username);
            Assert.Equal("secret", loaded.Password);

            CredentialsHelper.RemoveAnySavedCredsFromStorage();
            Assert.Null(CredentialsHelper.LoadCredsFromStorage());
        }

        [Fact]
        public void CorruptedFileLoadsAsNull()
        {
            CredentialsHelper.SaveCredsToStorage(new IsoCreds("jane.doe@gmail.com", "secret"));
            var store = (IsolatedStorageFile)typeof(CredentialsHelper)
                .GetProperty("IsolatedStore", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            using (var file = new IsolatedStorageFileStream("Credentials.dat", FileMode.Create, store))
            {
                file.Write(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 }, 0, 13);
            }

            Assert.Null(CredentialsHelper.LoadCredsFromStorage());
            CredentialsHelper.RemoveAnySavedCredsFromStorage();
        }
    }
}
