using Autodesk.Revit.DB;

namespace CreateBricks
{
    public partial class UIBricksForm
    {
        /// <summary>
        /// 生成砌块的文档
        /// </summary>
        private Document CreateDoc { get => m_CreateDoc; set => m_CreateDoc = value; }
    }
}
