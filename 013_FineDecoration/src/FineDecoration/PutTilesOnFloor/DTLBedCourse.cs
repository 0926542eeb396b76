using System.Collections.Generic;

namespace FineDecoration.PutTilesOnFloor
{
    /// <summary>
    /// 垫层结构
    /// </summary>
    internal class DTLBedCourse
    {
        /// <summary>
        /// Shared static list, so every caller sees the last layers set; it may be null until
        /// assigned.
        /// </summary>
        internal static IList<BedCourseLayer> bedcourse { get; set; }
    }

    /// <summary>
    /// 垫层结构
    /// </summary>
    internal partial class BedCourseLayer
    {
        /// <summary>
        /// 垫层位置
        /// </summary>
        public int index { get; set; }
        /// <summary>
        /// 垫层的厚度
        /// </summary>
        public int depth { get; set; }
        /// <summary>
        /// 材质名称
        /// </summary>
        public string material { get; set; }
    }
}
