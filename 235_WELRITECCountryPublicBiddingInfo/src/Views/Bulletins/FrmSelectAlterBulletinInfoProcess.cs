using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    /// <summary>
    /// 发布更正公告公示：先选更正的对象（项目或某类已发布的公告），下一步在同一面板打开更正公告的发布流程
    /// （FrmCreateCandidateBulletinProcess，公告类型为更正公告）。
    /// </summary>
    public class FrmSelectAlterBulletinInfoProcess : Form
    {
        public delegate void RefreshForm(object sender, string type, List<string> updateNodes);
        public event RefreshForm RefreshFormInPanel;

        public delegate void RefreshFromEvent();
        public event RefreshFromEvent CreateSuccess;

        private readonly Label lblTitle = new Label();
        private readonly FlowLayoutPanel pnlTypes = new FlowLayoutPanel();
        private readonly Button btnNext = new Button();

        /// <summary>
        /// 可更正的对象，按显示顺序
        /// </summary>
        private static readonly KeyValuePair<AlterNoticeType, string>[] AlterTypes =
        {
            new KeyValuePair<AlterNoticeType, string>(AlterNoticeType.Project, "招标项目"),
            new KeyValuePair<AlterNoticeType, string>(AlterNoticeType.BiddingBulletin, "招标公告（投标邀请书）"),
            new KeyValuePair<AlterNoticeType, string>(AlterNoticeType.PreQualificationBulletin, "资格预审公告"),
            new KeyValuePair<AlterNoticeType, string>(AlterNoticeType.SelectionBulletin, "咨询服务遴选公告"),
            new KeyValuePair<AlterNoticeType, string>(AlterNoticeType.CandidateBulletin, "中标候选人公示"),
            new KeyValuePair<AlterNoticeType, string>(AlterNoticeType.BiddingResult, "中标结果公示"),
        };

        public FrmCreateCandidateBulletinProcess _frmAlterProcess { get; private set; }

        public FrmSelectAlterBulletinInfoProcess()
        {
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.Location = new Point(40, 30);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "请选择要更正的内容";
            this.pnlTypes.FlowDirection = FlowDirection.TopDown;
            this.pnlTypes.Location = new Point(60, 70);
            this.pnlTypes.Name = "pnlTypes";
            this.pnlTypes.Size = new Size(400, 240);
            for (int i = 0; i < AlterTypes.Length; i++)
            {
                this.pnlTypes.Controls.Add(new RadioButton
                {
                    Name = "rb" + AlterTypes[i].Key,
                    Text = AlterTypes[i].Value,
                    Tag = AlterTypes[i].Key,
                    AutoSize = true,
                    Checked = i == 0
                });
            }
            this.btnNext.Location = new Point(60, 320);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(120, 32);
            this.btnNext.Text = "下一步";
            this.btnNext.Click += btnNext_Click;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlTypes);
            this.Controls.Add(this.btnNext);
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 400);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmSelectAlterBulletinInfoProcess";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 所选的更正对象
        /// </summary>
        public AlterNoticeType SelectedAlterType
        {
            get
            {
                foreach (RadioButton rb in pnlTypes.Controls)
                {
                    if (rb.Checked) return (AlterNoticeType)rb.Tag;
                }
                return AlterNoticeType.Project;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            _frmAlterProcess = new FrmCreateCandidateBulletinProcess(NoticeType.ChangeNoticeInfo, SelectedAlterType, true);
            _frmAlterProcess.RefreshFormInPanel += (s, type, nodes) =>
            {
                if (RefreshFormInPanel != null) RefreshFormInPanel(s, type, nodes);
            };
            _frmAlterProcess.CreateSuccess += () =>
            {
                if (CreateSuccess != null) CreateSuccess();
            };
            if (RefreshFormInPanel != null)
            {
                RefreshFormInPanel(_frmAlterProcess, "panelExMainDeep2", new List<string> { "发布更正公告公示" });
            }
        }
    }
}
