using System.Collections.Concurrent;
using System.IO;
using BrimeVik.Tools.Storage;
using RestSharp;

namespace BrimeVik.Tools.Rest
{
    /// <summary>
    /// Rest请求的数据格式，Json/File
    /// <para><see cref="IRestService"/></para>
    /// </summary>
    public enum RequestDataFormat
    {
        /// <summary>
        /// Json is 0 and therefore the default format.
        /// </summary>
        Json,
        File
    }

    /// <summary>
    /// Rest请求的参数类型，Query查询，Body格式，Header头部标记,Cache媒体流式的服务器Cache缓存策略
    /// </summary>
    public enum RequestDataType
    {
        /// <summary>
        /// 查询方式
        /// </summary>
        Query,
        /// <summary>
        /// Body格式
        /// </summary>
        Body,
        /// <summary>
        /// Header类型
        /// </summary>
        Header,
        /// <summary>
        /// Values follow in order from Query = 0; adding a member earlier would shift Cache and
        /// Path.
        /// </summary>
        Cache,
        Path,
        /// <summary>
        /// Path under the name some callers use
        /// </summary>
        Param = Path
    }
}
