// Stand-in for CredentialManagement.Credential: keeps generic credentials in a file of its own, the password protected for the current user.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace CredentialManagement
{
    /// <summary>
    /// This stub declares only two credential types, while the library's enum has more.
    /// </summary>
    public enum CredentialType
    {
        Generic = 1,
        DomainPassword = 2
    }

    public class Credential
    {
        private static readonly object Sync = new object();

        /// <summary>The store: one line per credential, "type target username protected-password", each field base64.</summary>
        private static readonly string StorePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CredentialManagement", "credentials.dat");

        public string Target { get; set; }

        public CredentialType Type { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// The library saves to the Windows Credential Manager, but this stub rewrites its own
        /// file, with the password protected for the current user.
        /// </summary>
        public bool Save()
        {
            lock (Sync)
            {
                var lines = ReadOthers();
                var secret = ProtectedData.Protect(Encoding.UTF8.GetBytes(Password ?? ""), null, DataProtectionScope.CurrentUser);
                lines.Add(string.Join(" ", Key(), B64(Username), Convert.ToBase64String(secret)));
                Directory.CreateDirectory(Path.GetDirectoryName(StorePath));
                File.WriteAllLines(StorePath, lines);
                return true;
            }
        }

        public bool Load()
        {
            lock (Sync)
            {
                var line = ReadAll().FirstOrDefault(l => l.StartsWith(Key() + " "));
                if (line == null)
                    return false;
                var parts = line.Split(' ');
                Username = Encoding.UTF8.GetString(Convert.FromBase64String(parts[2]));
                Password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(parts[3]), null, DataProtectionScope.CurrentUser));
                return true;
            }
        }

        public bool Delete()
        {
            lock (Sync)
            {
                var all = ReadAll();
                var others = ReadOthers();
                if (others.Count == all.Count)
                    return false;
                File.WriteAllLines(StorePath, others);
                return true;
            }
        }

        private string Key() => ((int)Type) + " " + B64(Target);

        private static string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s ?? ""));

        private static List<string> ReadAll() => File.Exists(StorePath) ? File.ReadAllLines(StorePath).ToList() : new List<string>();

        private List<string> ReadOthers() => ReadAll().Where(l => !l.StartsWith(Key() + " ")).ToList();
    }
}
