/*
 * Keeps a username and password in per-user, per-assembly isolated storage as a DES-encrypted
 * two-line file. The key for that file is generated randomly on first use, kept in a second
 * isolated-storage file encrypted with a fixed resource key, and cached in a static field. Loading
 * decrypts the file and accepts it only as exactly two lines. Saving writes the username, a
 * newline and the password. The store handle is opened lazily and released after each load.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Informant.Clients.Wpf4.Properties;

namespace Informant.Clients.Wpf4.Credentials
{
	public class CredentialsHelper
	{
		#region Private Members

		/// <summary>
		/// Latin-1 maps each byte 0–255 to one character and back, so key strings round-trip to the
		/// same bytes.
		/// </summary>
		static readonly Encoding KeyEncoding = Encoding.GetEncoding("iso-8859-1");
		static IsolatedStorageFile _isolatedStore;
		static string _credentialsFileDecryptionKey;

		/// <summary>
		/// Opens the user store for this assembly on first read. Assigning null closes an open
		/// store, and any different assignment leaves the field null, so the next read reopens the
		/// store.
		/// </summary>
		static IsolatedStorageFile IsolatedStore
		{
			get
			{
				if (null == _isolatedStore)
					_isolatedStore = IsolatedStorageFile.GetUserStoreForAssembly();

				return _isolatedStore;
			}
			set
			{
				if (value == _isolatedStore)
					return;

				if (null == value && null != _isolatedStore)
				{
					_isolatedStore.Close();
				}

				_isolatedStore = null;
			}
		}

		/// <summary>
		/// The key is loaded once per process and then cached. The first access may create and save
		/// a new key file.
		/// </summary>
		public static string CredentialsFileDecryptionKey
		{
			get
			{
				if (String.IsNullOrEmpty(_credentialsFileDecryptionKey))
					_credentialsFileDecryptionKey = LoadCredentialsDecryptionKey();

				return _credentialsFileDecryptionKey;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns null when no file exists, when decrypting or reading throws, or when the content
		/// is not exactly two lines. Errors go only to debug output.
		/// </summary>
		public static IsoCreds LoadCredsFromStorage()
		{
			IsoCreds result = null;
			try
			{
				if (ExistsInIsolatedStorage(Resources.CredentialsFilename))
				{
					var decryptedFileStream = GetDecryptedStream(Resources.CredentialsFilename,
																 CredentialsFileDecryptionKey);

					var fileContents = new List<string>();
					using (var inputStreamReader = new StreamReader(decryptedFileStream))
					{
						while (!inputStreamReader.EndOfStream)
							fileContents.Add(inputStreamReader.ReadLine());
					}

					// For example, "alice\r\nsecret" reads as two lines, but a password containing
					// a newline gives three lines and yields null.
					if (fileContents.Count == 2)
						result = new IsoCreds { Username = fileContents[0], Password = fileContents[1] };
				}
			}
			catch (Exception probablyCorruptedFileException)
			{
				Debug.WriteLine(probablyCorruptedFileException.Message);
			}

			// Releases the store after every load, whether it succeeded or failed. Later calls
			// reopen it through the getter.
			IsolatedStore = null;

			return result;
		}

		/// <summary>
		/// Returns false instead of throwing on any exception, including the NullReferenceException
		/// raised by a null newCreds.
		/// </summary>
		public static bool SaveCredsToStorage(IsoCreds newCreds)
		{
			try
			{
				var stringToSave = newCreds.Username + Environment.NewLine + newCreds.Password;
				// Overwrites any existing file, because the stream is opened with FileMode.Create.
				EncryptAndSaveStream(Resources.CredentialsFilename,
									 CredentialsFileDecryptionKey,
									 stringToSave);

				return true;
			}
			catch (Exception problemSavingFileException)
			{
				Debug.WriteLine(problemSavingFileException.Message);
			}

			return false;
		}

		/// <summary>
		/// Leaves the cached key and its key file in place, so later saves reuse the same key.
		/// </summary>
		public static void RemoveAnySavedCredsFromStorage()
		{
			if (ExistsInIsolatedStorage(Resources.CredentialsFilename))
				IsolatedStore.DeleteFile(Resources.CredentialsFilename);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// On first run, the new key is written encrypted under the fixed resource key. On later
		/// runs, the whole decrypted file is read back as the key.
		/// </summary>
		static string LoadCredentialsDecryptionKey()
		{
			// check for the initial encryption module
			// if it doesn't exist, generate it
			string result;
			if (!ExistsInIsolatedStorage(Resources.FileEncryptionKeyFileName))
			{
				// DES.Create produces a random 8-byte key; Latin-1 keeps each byte as one character.
				var encryptionKeyGenerator = DES.Create();
				result = KeyEncoding.GetString(encryptionKeyGenerator.Key);

				EncryptAndSaveStream(Resources.FileEncryptionKeyFileName,
									 Resources.InitialEncryptionKeyForFileEncryptionKey,
									 result);
			}
			else
			{
				var decryptedFileStream = GetDecryptedStream(Resources.FileEncryptionKeyFileName,
															 Resources.InitialEncryptionKeyForFileEncryptionKey);

				using (var inputStreamReader = new StreamReader(decryptedFileStream))
				{
					result = inputStreamReader.ReadToEnd();
				}
			}

			return result;
		}

		static bool ExistsInIsolatedStorage(string fileName)
		{
			// GetFileNames takes a search pattern, and the check passes only when exactly one name
			// matches.
			return IsolatedStore.GetFileNames(fileName).Count() == 1;
		}

		/// <summary>
		/// The caller owns the returned stream. Disposing the reader that wraps it also closes the
		/// underlying file stream.
		/// </summary>
		static CryptoStream GetDecryptedStream(string filename, string decryptionKey)
		{
			var transform = GetDESCryptoProvider(decryptionKey).CreateDecryptor();

			var inputFileStream = new CryptoStream(
				GetIsolatedStorageCredentialsFileStream(filename, true),
				transform,
				CryptoStreamMode.Read);

			return inputFileStream;
		}

		static void EncryptAndSaveStream(string fileName, string encryptionKey, string dataToEncrypt)
		{
			// UTF-8, as the loading StreamReaders read it, so no character is lost.
			var encrypted = Encoding.UTF8.GetBytes(dataToEncrypt);
			var transform = GetDESCryptoProvider(encryptionKey).CreateEncryptor();

			var keyOutputFileStream = new CryptoStream(
				GetIsolatedStorageCredentialsFileStream(fileName, false),
				transform,
				CryptoStreamMode.Write);

			keyOutputFileStream.Write(encrypted, 0, encrypted.Length);
			// Closing flushes the final padded block; without it, the file would be missing its
			// last block.
			keyOutputFileStream.Close();
		}

		static DESCryptoServiceProvider GetDESCryptoProvider(string decryptionKey)
		{
			var decryptionProvider = new DESCryptoServiceProvider();
			var credentialsFileDecryptionKeyAsBytes = KeyEncoding.GetBytes(decryptionKey);
			// The Latin-1 bytes must come to 8, the DES key and block size. The same bytes serve as
			// both key and IV.
			decryptionProvider.Key = credentialsFileDecryptionKeyAsBytes;
			decryptionProvider.IV = credentialsFileDecryptionKeyAsBytes;

			return decryptionProvider;
		}

		static IsolatedStorageFileStream GetIsolatedStorageCredentialsFileStream(string filename, bool loading)
		{
			// Loading opens an existing file and throws if it is missing. Saving creates the file
			// or truncates it.
			return loading
			? new IsolatedStorageFileStream(filename, FileMode.Open, IsolatedStore)
			: new IsolatedStorageFileStream(filename, FileMode.Create, IsolatedStore);
		}

		#endregion
	}
}
