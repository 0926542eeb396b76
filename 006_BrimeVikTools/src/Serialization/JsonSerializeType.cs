namespace BrimeVik.Tools.Serialization
{
    /// <summary>
    /// 通用Json序列化/反序列化的序列化类型
    /// </summary>
    public enum JsonSerializeType
    {
        /// <summary>
        /// 表示选用<br>NewtonSoft</br>序列化库，并且转换成紧凑型Json字符串
        /// </summary>
        NewtonsoftUglify,
        /// <summary>
        /// 表示选用<br>NewtonSoft</br>序列化库，并且转换成易读型（带格式化）Json字符串
        /// </summary>
        NewtonsoftFormatted,
        /// <summary>
        /// 表示选(不推荐)用微软的<br>DataContractJsonSerializer</br>库，但是这种情况下，类必须被<br>[DataContractAttribute]</br>修饰，并且
        /// 要被<br>[DataMemberAttribute]</br>修饰，并且字符串格式严格按照UTF-8编码
        /// </summary>
        DataContractSupported,
        /// <summary>
        /// NewtonsoftUglify under the name its callers use
        /// </summary>
        JsonDotNet = NewtonsoftUglify,
        /// <summary>
        /// DataContractSupported under the name its callers use
        /// </summary>
        DataContractJson = DataContractSupported
    }
}
