using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManagerCommonInfo.Common.Explains;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Controllers;
using WELRITEC.QueryClarifyForPM.Views.Controls;
using WELRITEC.QueryClarifyService.Model;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.BidDocumentsClarify
{
    /// <summary>
    /// 去澄清：招标人的澄清要求（文件及附件）与回复。回复按澄清回复函模板填写（FrmInformationFillIn），或导入澄清文件
    /// 签章提交（CtrlSubmitClarify）；提交成功后DialogResult为OK。资格预审的投标环节只能查看。
    /// </summary>
    public class FrmToClarify : Form
    {
        private readonly ClarifyLetter _clarifyLetter;
        private Label lblToClarify;
        private Panel pnlTop;
        private Panel pnlMain;
        private CtrlSubmitClarify ctrlSubmitClarify;

        public FrmToClarify(ClarifyLetter clarifyLetter)
        {
            _clarifyLetter = clarifyLetter;
            InitializeComponent();
            ShowClarifyLetter();
        }

        private void InitializeComponent()
        {
            this.Text = _clarifyLetter.Title;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new Size(1080, Math.Min(800, Screen.PrimaryScreen.WorkingArea.Height));
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BackColor = Color.White;

            pnlTop = new Panel { Name = "pnlTop", Dock = DockStyle.Top, Height = 40 };
            pnlTop.Controls.Add(new Label { Name = "lblClarifyInfo", Text = Consts.GetLangHelperInstance().GetValueByKey("chengqingyaoqiu", "澄清要求"), Location = new Point(20, 10), AutoSize = true });
            lblToClarify = new Label { Name = "lblToClarify", Text = Consts.GetLangHelperInstance().GetValueByKey("huifu", "回复"), Location = new Point(960, 6), Size = new Size(80, 28), TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.FromArgb(18, 67, 133), ForeColor = Color.White, Cursor = Cursors.Hand };
            lblToClarify.Click += lblToClarify_Click;
            lblToClarify.Visible = !(StageTypeExplain.IsQualifition && StageTypeExplain.StageTypeBid);
            pnlTop.Controls.Add(lblToClarify);
            pnlMain = new Panel { Name = "pnlMain", Dock = DockStyle.Fill };
            this.Controls.Add(pnlMain);
            this.Controls.Add(pnlTop);
        }

        private void ShowClarifyLetter()
        {
            pnlTop.Visible = true;
            pnlMain.Controls.Clear();
            CtrlShowFileAndAttachment ctrlShowFileAndAttachment = new CtrlShowFileAndAttachment { Dock = DockStyle.Fill };
            ctrlShowFileAndAttachment.InitC(_clarifyLetter.ClarifyLetterAttachmentFileList ?? new System.Collections.Generic.List<AttachmentModels.AttachmentFile>(), "01", true);
            pnlMain.Controls.Add(ctrlShowFileAndAttachment);
        }

        private void lblToClarify_Click(object sender, EventArgs e)
        {
            FrmInformationFillIn frmInformationFillIn = null;
            // The two cases FrmInformationFillIn fills a template for: a pack with bids not to be made public (the answer
            // with the bidder's phone and e-mail), and a clarification of the template type (with the legal representative).
            if (ObjectionClarifyController.Instance.HasDarkBidClarifyFuction() == "01" && Consts._tenderProjectPacks.PackInfoList.Find(x => x.StageId == _clarifyLetter.StageId && x.IsIncludeNotPublicBid == "01") != null)
            {
                frmInformationFillIn = new FrmInformationFillIn(_clarifyLetter);
            }
            else if (ObjectionClarifyController.Instance.BidClarifyTemplateFuction() == "01" && _clarifyLetter.ClarificationType == "01")
            {
                frmInformationFillIn = new FrmInformationFillIn(_clarifyLetter, false, true);
            }
            if (frmInformationFillIn != null)
            {
                frmInformationFillIn.UploadOver = Submitted;
                frmInformationFillIn.ShowDialog(this);
                return;
            }
            ctrlSubmitClarify = new CtrlSubmitClarify(_clarifyLetter) { Dock = DockStyle.Fill };
            ctrlSubmitClarify.UploadOver = Submitted;
            ctrlSubmitClarify.Back = (s, args) => ShowClarifyLetter();
            pnlTop.Visible = false;
            pnlMain.Controls.Clear();
            pnlMain.Controls.Add(ctrlSubmitClarify);
            ctrlSubmitClarify.Init();
        }

        private void Submitted(string isCloseOrNot)
        {
            if (isCloseOrNot == "01")
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ctrlSubmitClarify?.ClosePdfCtrl();
            base.OnFormClosed(e);
        }
    }
}
