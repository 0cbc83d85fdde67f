/*
 * Keeps the logged-in user as static state shared by the whole process. The four-argument LogIn
 * reads a user definition file, either plain XML or DES-encrypted XML, finds the matching account,
 * and merges its own rights with those of its groups. EncryptUserData turns the plain file into
 * the encrypted one that ReadUserData decrypts with the same key and IV. The accessors, User and
 * HasRight read whatever the last LogIn set, and Logout clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Globalization;

using System.IO;
using System.Security.Cryptography;


namespace QuabeVo.Auth
{
	public class Users
	{
		/// <summary>
		/// Null means no session, and then HasRight returns false for every name; the two-argument
		/// LogIn sets it to an empty list.
		/// </summary>
		private static List<string> userRights = null;
		private static string loggedUserId = null;
		private static string loggedUserName = null;
		private static string[] loggedUserDetails = null;
		private static DateTime loggedUserDate = DateTime.Now;
		/// <summary>
		/// Only stored and exposed through PerformLogin; no method here reads it.
		/// </summary>
		private static bool performLogin = false;

		public static string LoggedUserId { get { return loggedUserId; } }
		public static string LoggedUserName { get { return loggedUserName; } }
		public static string[] LoggedUserDetails { get { return loggedUserDetails; } }
		public static DateTime LoggedUserDate { get { return loggedUserDate; } }

		public static bool PerformLogin { get { return performLogin; } set { performLogin = value; } }



		private const string decodedUsersFile = "users.xml";
		private const string encodedusersFile = "users.bin";
		/// <summary>
		/// Used as both DES key and IV, and DES needs exactly eight bytes for each, so the length
		/// must stay eight.
		/// </summary>
		private const string encryptionKey = "ABCDEFGH";

		/// <summary>
		/// Reads until Read returns 0, so an empty stream yields an empty array.
		/// </summary>
		private static byte[] ReadBinary(Stream input) {
			byte[] buffer = new byte[8192];   // 8K chunk size
			using(var ms = new MemoryStream())
			{
				int bytesRead;
				while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
				{
					ms.Write(buffer, 0, bytesRead);
				}
				return ms.ToArray();
			}
		}


		/// <summary>
		/// Returns silently when the plain file is absent; otherwise it overwrites the encrypted
		/// file, using the key and IV that ReadUserData needs to decrypt it.
		/// </summary>
		internal static void EncryptUserData() {
			var path = decodedUsersFile;
			if (!File.Exists(path))
				return;

			byte[] bin;
			using (var fsIn = new FileStream(path, FileMode.Open, FileAccess.Read))
				bin = ReadBinary(fsIn);
			var fsOut = new FileStream(encodedusersFile, FileMode.Create, FileAccess.Write);

			var rdProvider = new DESCryptoServiceProvider();
			rdProvider.Key = Encoding.ASCII.GetBytes(encryptionKey);
			rdProvider.IV = Encoding.ASCII.GetBytes(encryptionKey);

			CryptoStream outStream = new CryptoStream(fsOut, rdProvider.CreateEncryptor(), CryptoStreamMode.Write);

			outStream.Write(bin, 0, bin.Length);

			// Closing the crypto stream writes the final padded block, and until then the output
			// file is incomplete.
			outStream.Close();
			fsOut.Close();
		}


		/// <summary>
		/// A missing file is reported on the console and gives a new UserData instead of an
		/// exception.
		/// </summary>
		private static UserData ReadUserData(bool useEncryption)
		{
			var path = useEncryption ? encodedusersFile : decodedUsersFile;
			if (!File.Exists(path))
			{
				Console.WriteLine("User definition file missing.");
				return new UserData();
			}

			Stream fs;
			if (useEncryption)
			{
				fs = new FileStream(path, FileMode.Open, FileAccess.Read);

				var rdProvider = new DESCryptoServiceProvider();
				rdProvider.Key = Encoding.ASCII.GetBytes(encryptionKey);
				rdProvider.IV = Encoding.ASCII.GetBytes(encryptionKey);

				// The serializer reads through the decryptor, so no plaintext copy is written to
				// disk.
				CryptoStream cs = new CryptoStream(fs, rdProvider.CreateDecryptor(), CryptoStreamMode.Read);

				XmlSerializer xmlser = new XmlSerializer(typeof(UserData));
				UserData ret = (UserData)xmlser.Deserialize(cs);

				cs.Close();
				fs.Close();
				return ret;
			}
			else
			{
				fs = new FileStream(path, FileMode.Open, FileAccess.Read);
				XmlSerializer xmlser = new XmlSerializer(typeof(UserData));
				UserData ret = (UserData)xmlser.Deserialize(fs);

				fs.Close();
				return ret;
			}
		}

		/// <summary>
		/// Opens a session without any file lookup: details become a single empty string, the date
		/// is today at midnight, and there are no rights.
		/// </summary>
		public static void LogIn(string pLoginId, string pLoginName) {
			loggedUserId = pLoginId;
			loggedUserName = pLoginName;
			loggedUserDetails = new string[] { "" };
			loggedUserDate = DateTime.Today;
			userRights = new List<string>();
		}


		public static bool LogIn(string user, string pass, DateTime date, bool useEncryption) {

			var userData = ReadUserData(useEncryption);

			// The session is cleared before the search, so a failed attempt also ends any previous
			// login.
			loggedUserId = null;
			loggedUserName = null;
			loggedUserDetails = null;
			loggedUserDate = DateTime.Now;
            userRights = null;

			foreach (var usr in userData.Users)
			{
				// Login ignores case and the password must match exactly, e.g. "ADMIN" finds
				// "admin", but "Secret" does not match "secret"; the first matching account wins.
				if (user.Equals(usr.Login, StringComparison.OrdinalIgnoreCase) && pass.Equals(usr.Password))
				{
					loggedUserId = usr.Login;
					// Null name or details are replaced so that User(1) and User(2) yield strings.
					loggedUserName = usr.Name != null ? usr.Name : "";
					loggedUserDetails = usr.Details != null ? usr.Details : new string[] { "" };
					loggedUserDate = date;

					userRights = new List<string>();

					if (usr.Rights != null)
					{
						userRights.AddRange(usr.Rights);
					}

					if (usr.Groups != null)
					{
						// Group rights are appended only when not already present, and groups
						// FindGroup returns null for are skipped; user rights [A] plus group
						// rights [A,B] give [A,B].
						foreach (var group in usr.Groups)
						{
							var grp = userData.FindGroup(group);
							if(grp != null && grp.Rights != null)
							{
								foreach (var right in grp.Rights)
								{
									if (!userRights.Contains(right))
									{
										userRights.Add(right);
									}
								}
							}

						}
					}
					return true;
				}
			}

			return false;
		}



		public static void Logout()
		{
			loggedUserId = null;
			loggedUserName = null;
			loggedUserDetails = null;
			loggedUserDate = DateTime.Now;
			userRights = null;
		}

		public static string CurrentDateString()
		{
			// The invariant culture keeps '/' as the separator, so day 5 of month 3 prints as
			// "05/03/" followed by a four-digit year.
			return LoggedUserDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
		}

		public static bool HasRight(string name)
		{
			if (userRights == null)
				return false;

			return userRights.Contains(name);
		}

		/// <summary>
		/// Returns true without looking at the session.
		/// </summary>
		public static bool HasRight()
		{
			return true;
		}

		// Ottiene la login, il nome o i dettagli dell'utente connesso
		public static string User(int i)
		{
			// Index 2 joins the details with no separator, e.g. ["a","b"] gives "ab"; after Logout
			// indexes 0 and 1 give null but 2 gives "", and any other index gives "".
			switch(i)
			{
				case 0:
					return LoggedUserId;

				case 1:
					return LoggedUserName;

				case 2:
					StringBuilder s = new StringBuilder();
					if (LoggedUserDetails != null)
					{
						foreach (var t in LoggedUserDetails)
							s.Append(t);
					}
					return s.ToString();
			}

			return "";
		}


        // Wrapper sul metodo "User"
		public static string UserLogin()
		{
			return User(0);
		}

		public static string UserName()
		{
			return User(1);
		}

	}
}
