/*
 * User profile returned by the service. It holds the access token, session id, contact details and
 * login name, all mapped as DataMembers. Most wire names are camelCase, but CompanyInfoId and
 * Password use capitalized names. CreateTime stays a plain string.
 */
using System.Runtime.Serialization;

namespace BrimeVik.Service.Entities.Response
{
    [DataContract]
    public class UserEntity
    {
        [DataMember(Name = "accessToken")]
        public string AccessToken { get; set; }

        [DataMember(Name = "avatar")] public string Avatar { get; set; }

        [DataMember(Name = "createTime")]
        public string CreateTime { get; set; }

        [DataMember(Name = "email")] public string Email { get; set; }

        [DataMember(Name = "id")] public string Id { get; set; }

        [DataMember(Name = "loginname")]
        public string LoginName { get; set; }

        [DataMember(Name = "mobile")] public string Mobile { get; set; }

        [DataMember(Name = "nickname")] public string Nickname { get; set; }

        [DataMember(Name = "remind")] public bool Remind { get; set; }

        [DataMember(Name = "sessionId")] public string SessionId { get; set; }

        [DataMember(Name = "CompanyInfoId")]
        public string CompanyInfoId { get; set; }

        [DataMember(Name = "Password")]
        public string Password { get; set; }
    }
}
