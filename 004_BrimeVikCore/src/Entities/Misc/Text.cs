using System.Runtime.Serialization;

namespace BrimeVik.Core.Entities.Misc
{
    /// <summary>
    /// 文字实体
    /// </summary>
    [DataContract]
    public class Text
    {
        /// <summary>
        /// 文本内容
        /// </summary>
        [DataMember(Name = "content")]
        public string Content { get; set; }

        /// <summary>
        /// 文本类型
        /// </summary>
        [DataMember(Name = "type")]
        public string Type { get; set; }

        /// <summary>
        /// 缩进(8个空格)的文本内容
        /// </summary>
        public string IndentedContent => "        " + Content;
    }
}
