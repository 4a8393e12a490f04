/*
 * Keeps a per-Windows-user history of logins and their tokens in the application settings, plus
 * static fields for the current session. GetHistory decrypts and parses the stored string into
 * User objects. AddHistory and RemoveHistory each read the whole list, change it, re-encrypt it,
 * write it back and save the settings. The stored form is ASCII JSON, encrypted with DPAPI for the
 * current user and then Base64 encoded, so only the same Windows account can read it back.
 */
using CourseletEditor.Model;
using CourseletEditor.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace CourseletEditor.Utils
{
    class LoginData
    {
        /// <summary>
        /// Passed as extra entropy to both Protect and Unprotect, and the two must match; changing
        /// it leaves previously saved history unreadable.
        /// </summary>
        private static readonly byte[] s_aditionalEntropy = { 1, 2, 3, 4, 5 };

        public static string CurrentUser = "";
        public static string CurrentSession = "";
        public static string CurrentPassword = "";
        public static string CurrentToken = null;
        public static User CurrentLoginUser;

        public static List<User> GetHistory()
        {
            List<User> users = new List<User>();
            if (PropertiesHelper.getSettings().LoginHistory != null)
            {
                try
                {
                    // JSON parse errors are caught below, so malformed stored content gives an
                    // empty list instead of an exception.
                    foreach (JObject entry in JArray.Parse(Unprotect(PropertiesHelper.getSettings().LoginHistory)))
                    {
                        // Entries without a login are skipped; a missing token just leaves Token
                        // null.
                        if (entry["login"] != null)
                            users.Add(new User((string)entry["login"], (string)entry["token"]));
                    }
                }
                catch (Newtonsoft.Json.JsonReaderException) { }
                catch (Newtonsoft.Json.JsonException) { }
            }
            return users;
        }

        public static void AddHistory(string username, string token)
        {
            List<User> users = GetHistory();

            // Check if user already exists. Remove if so
            foreach (User user in users)
            {
                // Removing inside the foreach works only because the loop breaks right after;
                // continuing would throw on the changed list. Re-adding at the end keeps one entry
                // per login and moves the latest login to the last position.
                if (user.Login.Equals(username))
                {
                    users.Remove(user);
                    break;
                }
            }

            users.Add(new User(username, token));

            JArray array = new JArray();
            foreach (User user in users)
            {
                array.Add(user.ToJObject());
            }
            PropertiesHelper.getSettings().LoginHistory = Protect(array.ToString());
            // Save persists the settings at once, so the change survives a restart.
            PropertiesHelper.getSettings().Save();
        }

        public static void RemoveHistory(string username)
        {
            List<User> users = GetHistory();

            // Check if user already exists. Remove if so
            foreach (User user in users)
            {
                if (user.Login.Equals(username))
                {
                    users.Remove(user);
                    break;
                }
            }

            JArray array = new JArray();
            foreach (User user in users)
            {
                array.Add(user.ToJObject());
            }
            PropertiesHelper.getSettings().LoginHistory = Protect(array.ToString());
            PropertiesHelper.getSettings().Save();
        }

        public static string Protect(string original)
        {
            // Characters outside ASCII become '?' under ASCII encoding, so they do not survive a
            // round trip.
            return Convert.ToBase64String(LoginData.Protect(Encoding.ASCII.GetBytes(original)));
        }

        public static string Unprotect(string original)
        {
            try
            {
                byte[] data = Convert.FromBase64String(original);
                data = LoginData.Unprotect(data);
                if (data != null)
                {
                    return Encoding.ASCII.GetString(data);
                }
            } catch(FormatException)
            {
                // Input was incorrect Base64
            }
            // The empty string is returned both for invalid Base64 and when decryption fails and
            // the byte method returns null.
            return "";
        }

        public static byte[] Protect(byte[] data)
        {
            try
            {
                // Encrypt the data using DataProtectionScope.CurrentUser. The result can be decrypted
                //  only by the same current user.
                return ProtectedData.Protect(data, s_aditionalEntropy, DataProtectionScope.CurrentUser);
            }
            catch (CryptographicException)
            {
                // An encryption failure is reported as null rather than thrown.
                return null;
            }
        }

        public static byte[] Unprotect(byte[] data)
        {
            try
            {
                //Decrypt the data using DataProtectionScope.CurrentUser.
                return ProtectedData.Unprotect(data, s_aditionalEntropy, DataProtectionScope.CurrentUser);
            }
            catch (CryptographicException e)
            {
                Console.Write(e.Message);
                // A decryption failure, for example data protected under another Windows account,
                // gives null, so callers must check for it.
                return null;
            }
        }
    }
}
