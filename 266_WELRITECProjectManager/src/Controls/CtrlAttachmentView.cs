/*
 * Shows one attachment as a row with a file-type icon, its name, a view link and a save link. The
 * constructor stores the local path and the display name and lays out the row once. Both click
 * handlers check that the local file exists; when it does not, they show a localized prompt to
 * download it first. Viewing opens the file with its associated program, and saving copies it to a
 * location the user picks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library.Graphics;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using System.Diagnostics;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ProjectManager.Controls
{
    /// <summary>
    /// 附件查看控件
    /// </summary>
    public partial class CtrlAttachmentView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The local file used by both links; File.Exists checks it again on every click.
        /// </summary>
        string _fullFileName = null;
        string _fileName = null;
        /// <summary>
        /// 是否是工程量清单附件
        /// </summary>
        bool _isBill = false;
        /// <summary>
        /// Private, so the control can only be built through the public constructor, which supplies
        /// the file data.
        /// </summary>
        private CtrlAttachmentView()
        {
            InitializeComponent();
        }

        public CtrlAttachmentView(string fullFileName,string fileName,bool isBill) : this()
        {
            _fullFileName = fullFileName;
            _fileName = fileName;
            _isBill = isBill;
            // The display name, not the full path, is passed, so the icon comes from the name's
            // extension and Tag receives the name.
            InitializeUI(fileName);
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void InitializeUI(string fullFileName)
        {
            string filename = Path.GetFileName(fullFileName);
            string fileSuffix = Path.GetExtension(filename);
            this.pictureBoxIcon.Image = FileIconUtil.GetIconForFileExtension(fileSuffix, false, false).ToBitmap();
            if (_isBill)
            {
                // Bill attachments get a fixed prefix before the name. The label is capped at 140
                // px and cuts longer text off with an ellipsis.
                this.lblAnnexName.Text = "(清单)" + _fileName;
            }
            else
                this.lblAnnexName.Text = _fileName;

            string viewtext = "查看";
            // Starts from the built-in text, which the language helper may replace through the ref
            // parameter.
            Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingFileItem_lblView", ref viewtext);
            lblView.Text = viewtext;

            string savetext = "保存";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlAttachmentView_lblSave", ref savetext);
            lblSave.Text = savetext;

            // The links follow the name left to right, overlapping it by 6 px, and the row ends at
            // the save link. Example: a name at x 28 that is 93 px wide puts view at 115, save at
            // 152 and the row width at 189.
            lblView.Location = new System.Drawing.Point(this.lblAnnexName.Location.X + this.lblAnnexName.Width-6, lblView.Location.Y);
            lblSave.Location = new System.Drawing.Point(this.lblView.Location.X + this.lblView.Width, lblView.Location.Y);
            this.Width = lblSave.Location.X + lblSave.Width;
            this.Height = this.lblAnnexName.Height + 15;
            this.Tag = fullFileName;
        }

        /// <summary>
        /// 显示文件全名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAnnexName_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(lblAnnexName, lblAnnexName.Text);
        }

        /// <summary>
        /// 查看文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblView_Click(object sender, EventArgs e)
        {
            // When the file is missing, shows the localized download prompt and returns without
            // opening anything.
            if (!File.Exists(this._fullFileName))
            {
                string cueMessage = "未找到文件，请先下载！";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlAttachmentView_noFileFoundPleaseDownloadFirst", ref cueMessage);
                FrmMessage.Show(cueMessage, "", FrmMessageType.OkOnly);
                return;
            }
            Process.Start(this._fullFileName);
        }

        /// <summary>
        /// 另存为文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The dialog's default extension and filter come from the local file's extension.
            saveFileDialog.DefaultExt = Path.GetExtension(Path.GetExtension(this._fullFileName));    //设置文件类型
            saveFileDialog.Filter = saveFileDialog.DefaultExt + "|*." + saveFileDialog.DefaultExt;   //设置默认文件类型显示顺序

            string title = "请选择导出位置";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlAttachmentView_selectTheExportLocation", ref title);
            saveFileDialog.Title = title;
            saveFileDialog.FileName = this._fileName;  //默认文件名
            saveFileDialog.OverwritePrompt = true;       //是否覆盖之前选择的文件
            DialogResult tmpSaveFileDialoResult = saveFileDialog.ShowDialog(this);
            if (tmpSaveFileDialoResult == System.Windows.Forms.DialogResult.OK)
            {
                // Existence is checked only after the user has picked a target, so a missing file
                // is reported after the dialog closes.
                if (File.Exists(this._fullFileName))
                {
                    // Overwriting is allowed because the dialog's overwrite prompt has already
                    // asked the user.
                    File.Copy(this._fullFileName, saveFileDialog.FileName, true);
                    //提示导出完成,是否打开文件所在的文件夹
                    string tipText = "导出完成，是否打开所在文件夹？";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlAttachmentView_exportCompleteDoYouWantToOpenTheFolder", ref tipText);
                    if (FrmMessage.Show(tipText, FrmMessageType.YesNo) == DialogResult.Yes)
                    {
                        //打开文件所在文件夹
                        string dir = Path.GetDirectoryName(saveFileDialog.FileName);
                        // Explorer opens the target's folder only if the user answers Yes.
                        Process.Start("explorer.exe", dir);   
                    }
                }
                else
                {
                    string cueMessage = "未找到文件，请先下载！";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlAttachmentView_noFileFoundPleaseDownloadFirst", ref cueMessage);
                    FrmMessage.Show(cueMessage, "", FrmMessageType.OkOnly);
                }
            }
        }


    }
}
