using System.Collections.Generic;

namespace CreateBricks
{
    public partial class PreStdPaintControl
    {
        /// <summary>
        /// 待刷新的砖: the keys refreshVBrick redraws.
        /// </summary>
        public List<string> ChangeKeyList { get => m_ChangeKeyList; set => m_ChangeKeyList = value; }
    }
}
