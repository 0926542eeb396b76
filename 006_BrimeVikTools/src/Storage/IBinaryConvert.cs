namespace BrimeVik.Tools.Storage
{
    /// <summary>
    /// <see cref="IStorage{T}"/>用在处理类T，或者类T的二进制序列化和反序列化
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IBinaryConvert<T>
    {
        /// <summary>
        /// 将类型T转换成byte数组
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        byte[] Convert(T t);
        /// <summary>
        /// 将byte数组转换成类型T
        /// </summary>
        /// <param name="binary"></param>
        /// <returns></returns>
        T ConvertBack(byte[] binary);
    }
}
