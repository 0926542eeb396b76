using BrimeVik.Core.Entities.Business;

namespace BrimeVik.Core.Entities.Internal
{
    /// <summary>
    /// JS接口 Rfa本地文件信息
    /// </summary>
    public class RfaLocalFileEntity
    {
        /// <summary>
        /// Rfa构建信息
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="path">路径</param>
        public RfaLocalFileEntity(string name, string path)
        {
            // Both values are fixed once set here, since the properties have no setters; a null
            // name or path is stored as given.
            Name = name;
            Path = path;
        }

        /// <summary>
        /// Rfa正式名称
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Rfa本地路径
        /// </summary>
        public string Path { get; }
    }
}
