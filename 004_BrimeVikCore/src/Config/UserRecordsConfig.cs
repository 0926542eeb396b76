/*
 * Remembered sign-in record (last user id, name, contact details, token and auto sign-in flag)
 * kept as a data contract in the users folder file. Its setters are internal, so only this
 * assembly changes the record.
 */
using System;
using BrimeVik.Core.Folders;
using System.Runtime.Serialization;

namespace BrimeVik.Core.Config
{
    [DataContract]
    public class UserRecordsConfig : ConfigBase
    {
        [DataMember]
        public bool AutoSignin { get; internal set; }

        [DataMember]
        public string CreateTime { get; internal set; }

        [DataMember]
        public string Email { get; internal set; }

        [DataMember]
        public long LastUser { get; internal set; }

        [DataMember]
        public string Mobile { get; internal set; }

        [DataMember]
        public string Token { get; internal set; }

        [DataMember]
        public string UserName { get; internal set; }

        public UserRecordsConfig(string configFilePath) : base(configFilePath) { }

        /// <summary>
        /// Reads the record at UserRecordsFilePath, or creates it, through ConfigBase.
        /// </summary>
        public static UserRecordsConfig CreateOrRead(bool ignoreExistingFile = false)
        {
            return CreateOrRead<UserRecordsConfig>(UsersFolder.Default.UserRecordsFilePath, ignoreExistingFile);
        }

        protected override void Initialize()
        {
            // Format "u" gives "0001-01-01 00:00:00Z" as the placeholder time.
            CreateTime = DateTime.MinValue.ToString("u");
            AutoSignin = false;
        }
    }
}
