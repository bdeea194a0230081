using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.AttachmentModels;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Views.Controls;
using WELRITEC.QueryClarifyService.Model;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.BidDocumentsClarify
{
    /// <summary>
    /// 查看投标文件澄清：招标人的澄清要求与我的澄清回复（各为文件及附件），Init给出文件的显示类型
    /// </summary>
    public class FrmBidLookClarify : Form
    {
        private readonly ClarifyLetter _clarifyLetter;
        private string _pdfShowType = "01";
        private Label lblClarifyInfo;
        private Label lblReply;
        private Panel pnlMain;

        public FrmBidLookClarify(ClarifyLetter clarifyLetter)
        {
            _clarifyLetter = clarifyLetter;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Text = _clarifyLetter.Title;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new Size(1080, Math.Min(800, Screen.PrimaryScreen.WorkingArea.Height));
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BackColor = Color.White;

            Panel pnlTop = new Panel { Name = "pnlTop", Dock = DockStyle.Top, Height = 40 };
            lblClarifyInfo = TabLabel("lblClarifyInfo", Consts.GetLangHelperInstance().GetValueByKey("chengqingyaoqiu", "澄清要求"), 20);
            lblClarifyInfo.Click += (s, e) => ShowFiles(lblClarifyInfo, _clarifyLetter.ClarifyLetterAttachmentFileList);
            lblReply = TabLabel("lblReply", Consts.GetLangHelperInstance().GetValueByKey("chengqinghuifu", "澄清回复"), 130);
            lblReply.Click += (s, e) => ShowFiles(lblReply, _clarifyLetter.ReplyAttachmentFileList);
            pnlTop.Controls.AddRange(new Control[] { lblClarifyInfo, lblReply });
            pnlMain = new Panel { Name = "pnlMain", Dock = DockStyle.Fill };
            this.Controls.Add(pnlMain);
            this.Controls.Add(pnlTop);
        }

        private static Label TabLabel(string name, string text, int x)
        {
            return new Label { Name = name, Text = text, Location = new Point(x, 10), AutoSize = true, Cursor = Cursors.Hand };
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="pdfShowType">文件显示类型：00 可签章，01 只预览</param>
        public void Init(string pdfShowType)
        {
            _pdfShowType = pdfShowType;
            ShowFiles(lblClarifyInfo, _clarifyLetter.ClarifyLetterAttachmentFileList);
        }

        private void ShowFiles(Label tab, List<AttachmentFile> files)
        {
            foreach (Label label in new[] { lblClarifyInfo, lblReply })
            {
                label.Font = new Font(label.Font, label == tab ? FontStyle.Bold : FontStyle.Regular);
                label.ForeColor = label == tab ? Color.FromArgb(18, 67, 133) : Color.FromArgb(51, 51, 51);
            }
            pnlMain.Controls.Clear();
            CtrlShowFileAndAttachment ctrlShowFileAndAttachment = new CtrlShowFileAndAttachment { Dock = DockStyle.Fill };
            ctrlShowFileAndAttachment.InitC(files ?? new List<AttachmentFile>(), _pdfShowType, true);
            pnlMain.Controls.Add(ctrlShowFileAndAttachment);
        }
    }
}
