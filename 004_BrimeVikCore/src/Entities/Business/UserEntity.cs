using System.Runtime.Serialization;

namespace BrimeVik.Core.Entities.Business
{
    // user {
    //    loginname (string, optional): 登录名 ,
    //    accessToken (string, optional): 访问Token ,
    //    sessionId (integer, optional): 登录后得到的sessionId，以后访问需要登录的接口都需要放到token里 ,
    //    id (string, optional): 用户Id ,
    //    nickname (string, optional): 昵称 ,
    //    mobile (string, optional): 移动电话 ,
    //    remind (boolean, optional): 推送提醒 ,
    //    avatar (string, optional): 头像 ,
    //    createTime (string, optional): 创建时间 ,
    //    email (string, optional): 邮箱
    // }
    /// <summary>
    /// 用户实体
    /// </summary>
    [DataContract]
    public class UserEntity
    {
        /// <summary>
        /// 访问Token
        /// </summary>
        [DataMember(Name = "accessToken")]
        public string AccessToken { get; set; }

        /// <summary>
        /// 用户头像
        /// </summary>
        [DataMember(Name = "avatar")]
        public string Avatar { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [DataMember(Name = "createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        [DataMember(Name = "email")]
        public string Email { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        [DataMember(Name = "id")]
        public string Id { get; set; }

        /// <summary>
        /// 登录名
        /// </summary>
        [DataMember(Name = "loginname")]
        public string LoginName { get; set; }

        /// <summary>
        /// 移动电话
        /// </summary>
        [DataMember(Name = "mobile")]
        public string Mobile { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        [DataMember(Name = "nickname")]
        public string Nickname { get; set; }

        /// <summary>
        /// 推送提醒
        /// </summary>
        [DataMember(Name = "remind")]
        public bool Remind { get; set; }

        /// <summary>
        /// 登录后得到的sessionId，以后访问需要登录的接口都需要放到token里
        /// </summary>
        [DataMember(Name = "sessionId")]
        public long? SessionId { get; set; }
    }
}
