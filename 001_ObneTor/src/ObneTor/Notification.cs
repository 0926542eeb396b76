using System;
using System.Collections.Generic;

namespace ObneTor
{
    /// <summary>
    /// 通知对象
    /// </summary>
    public class Notification
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 通知详细内容
        /// </summary>
        public string content { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime createDate { get; set; }
        /// <summary>
        /// 更新日期
        /// </summary>
        public DateTime updateDate { get; set; }
        /// <summary>
        /// 适用的Revit版本列表
        /// </summary>
        public List<string> revitVersions { get; set; }
        /// <summary>
        /// 插件版本列表
        /// </summary>
        public List<string> pluginVersions { get; set; }
    }
}
