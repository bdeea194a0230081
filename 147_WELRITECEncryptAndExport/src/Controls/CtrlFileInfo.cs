/*
 * Shows one BidFileIndexItem as a card. Init chooses the icon and the layout of the detail rows,
 * fills in the name, size and page count, and stores the item. Clicking the icon, the name label
 * or the name panel then passes that stored item to showNodeDetail. Init must run before clicks do
 * anything.
 */
using Comm.Controls.VCL;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.EncryptAndExport.Properties;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.EncryptAndExport.Controls
{
    public partial class CtrlFileInfo : UserControl
    {
        public delegate void ShowNodeDetailHandle(BidFileIndexItem bii);
        /// <summary>
        /// Callers assign this public delegate field; while it is null, clicks do nothing.
        /// </summary>
        public ShowNodeDetailHandle showNodeDetail;

        /// <summary>
        /// Stays null until Init runs, so a click before Init is ignored.
        /// </summary>
        BidFileIndexItem bii = null;
        public CtrlFileInfo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化文件信息显示
        /// </summary>
        /// <param name="bii">标书文件索引项</param>
        public void Init(BidFileIndexItem bii, bool isEncrypted = false,bool isNoViewEncrypted=false)
        {
            if (isEncrypted)
            {
                pictureBox1.Image = Resources.Encrypted;
                labEncryptState.Visible = true;
                // The encryption time row appears only when IsEncrypted is exactly the string
                // "true". In that case the page count is hidden and the size row moves to the top.
                // For any other value only the icon and the state label change.
                if (!string.IsNullOrEmpty(bii.IsEncrypted)&& bii.IsEncrypted=="true")
                {
                    lblEncryptTime.Text = bii.FileModifyTime.ToString("yyyy-MM-dd HH:mm:ss");
                    pnlEncrypt.Visible = true;
                    label4.Visible = false;
                    pnlFileInfoDetail.Location = new Point(1, 1);
                }
            }
            else
            {
                // Centres the single size row vertically. With the designer heights this is (50 -
                // 23) / 2 = 13.
                pnlFileInfoDetail.Location = new Point(1, (pnlFileInfo.Height - pnlFileInfoDetail.Height) / 2);
                pnlEncrypt.Visible = false;
                labEncryptState.Visible = false;
            }
            // Hides the state label even when isEncrypted is true.
            if (isNoViewEncrypted)
            {
                labEncryptState.Visible = false;
            }
            pnlFileInfoDetail.Visible = true;

            lblFileName.Text = bii.Name.Value;
            // This is an exact string match, so only "01,02,03" uses the preformatted size string.
            // Any other value, including a reordered one, adds the folder sizes from disk.
            if(Consts.ParamMakeType== "01,02,03")
            {
                labFileSize.Text = bii.FileSizeShowStr;
            }
            else
            {
                labFileSize.Text = Comm.Library.SystemUtils.FileUtil.GetFileSizeString((long)(bii.FileSize + GetOtherFileSize()));
            }
            label4.Text = "共" + bii.PageCount.ToString() + "页";
            // 设施文件名居中显示
            lblFileName.Location = new Point((Width - lblFileName.Width) / 2, lblFileName.Location.Y);
            this.bii = bii;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (showNodeDetail != null)
            {
                if (bii == null)
                {
                    return;
                }
                showNodeDetail(bii);
            }
        }
        /// <summary>
        /// 获取文件夹的文件大小
        /// </summary>
        /// <returns></returns>
        public double GetOtherFileSize()
        {
            // Adds up only the top-level files in "files", not its subfolders. If the folder is
            // missing, the sum is 0.
            double size = 0;
            if (System.IO.Directory.Exists(System.IO.Path.Combine(Consts.BidEditPath, "files")))
            {
                var fileNames = System.IO.Directory.GetFiles(System.IO.Path.Combine(Consts.BidEditPath, "files"));
                foreach (var fileName in fileNames)
                {
                    var file = new System.IO.FileInfo(fileName);
                    size = size + file.Length;
                }
            }
            // bill.mdb is counted only when ParamMakeType contains "03" and the bill setting is
            // not closed, for example "01,03".
            if (Consts.ParamMakeType.Contains("03") && BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsCloseBill() == false)
            {
                if (System.IO.File.Exists(System.IO.Path.Combine(Consts.BidEditPath, "bill.mdb")))
                {
                    var file = new System.IO.FileInfo(System.IO.Path.Combine(Consts.BidEditPath, "bill.mdb"));
                    size = size + file.Length;
                }
            }
            return size;
        }
    }
}
