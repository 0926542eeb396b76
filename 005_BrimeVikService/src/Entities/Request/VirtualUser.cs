/*
 * Keeps a virtual user identity, a machine code plus a virtual user id, in one fixed Windows
 * credential entry. CurrentUser returns the stored pair when both parts are present. Otherwise it
 * gets a new id from the service through GetVirtualUser, writes it, and re-reads the entry to
 * confirm the write. UpdateVirtualUser overwrites the stored id, and ClearVirtualUser deletes the
 * entry.
 */
using BrimeVik.Tools.Logger;
using BrimeVik.Tools.OS;
using System;
using System.Runtime.Serialization;

namespace BrimeVik.Service.Entities.Request
{
    [DataContract]
    class VirtualUser
    {
        /// <summary>
        /// Name of the credential entry. The same string is the lock object in CurrentUser and
        /// ClearVirtualUser.
        /// </summary>
        private static string CredentialBox { get; } = "BrimeVikCredential";

        private static ILog Logger { get; } = LogManager.Manager.GetLogger<VirtualUser>();

        [DataMember(Name = "id")]
        public long? Id { get; set; }

        /// <summary>
        /// Has no DataMember, so it is never serialized. Its value comes from the credential store
        /// or from MachineInformation.
        /// </summary>
        public string MachineCode { get; set; }
        [DataMember(Name = "nonce")]
        public string Nonce { get; set; }

        [DataMember(Name = "virtualUserId")]
        public long? VirtualUserId { get; set; }

        internal static VirtualUser CurrentUser
        {
            get
            {
                lock (CredentialBox)
                {
                    // Read
                    
                    var pass = WindowsCredentialManager.Manager.ReadCredential(CredentialBox);
                    Logger.Info($"Credential read:{pass != null}");
                    // Item1 holds the machine code and Item2 holds the virtual user id as text.
                    // Both must be non-blank for the entry to be reused. Convert.ToInt64 throws if
                    // Item2 is not numeric.
                    if (!string.IsNullOrWhiteSpace(pass?.Item1) && !string.IsNullOrWhiteSpace(pass?.Item2))
                    {
                        // Success
                        return new VirtualUser
                        {
                            MachineCode = pass.Item1,
                            VirtualUserId = Convert.ToInt64(pass.Item2)
                        };
                    }

                    // create
                    Logger.Info("Get New Credential!");
                    // Reached when the entry is missing or incomplete. Whatever Item2 held is
                    // passed as the machineCode argument, and a blank value makes
                    // MachineInformation compute a fresh machine code.
                    var user = GetVirtualUser(pass?.Item2);

                    Logger.Debug($"New Session:{user.Id}");
                    // Write
                    WindowsCredentialManager.Manager.WriteCredential(CredentialBox, user.MachineCode,
                        user.VirtualUserId.ToString());
                    // Recheck
                    var newCredential = WindowsCredentialManager.Manager.ReadCredential(CredentialBox);
                    Logger.Info($"New credential read:{newCredential != null}");
                    // A failed re-read is only logged, and the newly fetched user is still
                    // returned.
                    if (string.IsNullOrWhiteSpace(newCredential?.Item1) ||
                        string.IsNullOrWhiteSpace(newCredential?.Item2))
                    {
                        // fail
                        Logger.Error("Fail to write credential");
                    }
                    return user;
                }
            }
        }

        /// <summary>
        /// Writes without taking the lock and keeps this instance's MachineCode. A null sessionId
        /// is stored as an empty string, because a null long? converts to "".
        /// </summary>
        public void UpdateVirtualUser(long? sessionId)
        {
            WindowsCredentialManager.Manager.WriteCredential(CredentialBox,  MachineCode,  sessionId.ToString());
        }

        internal static void ClearVirtualUser()
        {
            lock (CredentialBox)
            {
                WindowsCredentialManager.Manager.DeleteCredential(CredentialBox);
            }
        }

        /// <summary>
        /// Makes a call to the service. The returned user has only VirtualUserId and MachineCode
        /// set.
        /// </summary>
        internal static VirtualUser GetVirtualUser(string machineCode)
        {
            var info = MachineInformation.Generate(machineCode);
            return new VirtualUser
            {
                VirtualUserId =SyvitixServices.Services.GetVirtualUserIdByMachineInfo(info),
                MachineCode = info.MachineCode
            };
        }
    }
}
