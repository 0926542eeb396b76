/*
 * Picture preview form with a TreeView, a PictureBox, a folder button backed by a
 * FolderBrowserDialog, and confirm and cancel buttons; materialName is public.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using EvroVik;

namespace FineDecoration.PutTilesOnFloor
{
    /// <summary>
    /// PictureBox预览窗体
    /// </summary>
    public class UIFormPicPre : Form
    {
        /// <summary>
        /// 保存预览信息
        /// </summary>
        public string materialName;
        /// <summary>
        /// Kept apart from the PictureBox pbPre.
        /// </summary>
        private Image image;
        private IContainer components;
        private TreeView tvDir;
        private PictureBox pbPre;
        private Button btDir;
        private Button btYes;
        private Button btCancel;
        private Label lbPic;
        private Label label2;
        private FolderBrowserDialog materialFolderBrowserDialog;
    }
}
