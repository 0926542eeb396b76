using System.Collections.Generic;

namespace FineDecoration.PutTilesOnFloor
{
    internal partial class BedCourseLayer
    {
        /// <summary>
        /// 垫层材料: the ids of the bed course's layer elements (see BedCourseMaterial).
        /// </summary>
        public List<string> children { get; set; } = new List<string>();
    }
}
