using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.XML;
using WELRITEC.CountryPublicBiddingInfo.Common.Functions;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.CountryPublicBiddingInfo.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.PublicBiddingInfoService.Model;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    /// <summary>
    /// 发布公告的第二步：公告所含的各标段（包）及其投标人资格要求（第一步选中的标段，
    /// 当前公告的 BidSectionInfoList）。离开时资格要求不能为空，写回公告。
    /// </summary>
    public class FrmAddPackInfo : Form, ICheckAndSaveNoticeInfo
    {
        private readonly bool _isNew;
        private readonly List<KeyValuePair<CountryBidSectionInfo, TextBox>> _packs = new List<KeyValuePair<CountryBidSectionInfo, TextBox>>();
        private Label lblTitle;
        private Panel panelPacks;

        public FrmAddPackInfo(bool isNew)
        {
            _isNew = isNew;
            InitializeComponent();
            InitUI();
        }

        /// <summary>
        /// 按当前公告的标段（包）重建资格要求的输入框
        /// </summary>
        public void InitUI()
        {
            panelPacks.Controls.Clear();
            _packs.Clear();
            List<CountryBidSectionInfo> sections = GlobalVariable.Manager.CurrentCountryNoticeInfo == null ? null : GlobalVariable.Manager.CurrentCountryNoticeInfo.BidSectionInfoList;
            if (sections == null)
            {
                return;
            }
            int top = 8;
            foreach (CountryBidSectionInfo section in sections)
            {
                Label name = new Label();
                name.Font = new Font("Microsoft YaHei", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
                name.Location = new Point(12, top);
                name.Size = new Size(900, 22);
                name.Text = string.Format("[{0}]{1}", section.BidSectionCode, section.BidSectionName);
                Label caption = new Label();
                caption.Location = new Point(12, top + 30);
                caption.Size = new Size(150, 20);
                caption.Text = "投标人资格要求";
                TextBox qualification = new TextBox();
                qualification.Location = new Point(170, top + 28);
                qualification.Multiline = true;
                qualification.Name = "txtTenderQualification" + _packs.Count;
                qualification.ScrollBars = ScrollBars.Vertical;
                qualification.Size = new Size(740, 60);
                qualification.Text = (string)section.TenderQualification;
                qualification.ReadOnly = Consts.ClientIsRead;
                panelPacks.Controls.AddRange(new Control[] { name, caption, qualification });
                _packs.Add(new KeyValuePair<CountryBidSectionInfo, TextBox>(section, qualification));
                top += 100;
            }
        }

        public bool CheckIsChanged()
        {
            foreach (var pack in _packs)
            {
                if ((string)pack.Key.TenderQualification != pack.Value.Text.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        public bool CheckAndSaveData()
        {
            IllegalCharacter.DeleteTextBoxIllegalCharacter(this);
            foreach (var pack in _packs)
            {
                if (string.IsNullOrEmpty(pack.Value.Text.Trim()))
                {
                    FrmMessage.ShowModal(string.Format("标段（包）[{0}]的投标人资格要求不能为空，请填写。", pack.Key.BidSectionName));
                    pack.Value.Focus();
                    return false;
                }
            }
            foreach (var pack in _packs)
            {
                pack.Key.TenderQualification = (CData)pack.Value.Text.Trim();
            }
            return true;
        }

        /// <summary>
        /// 离开前加载值
        /// </summary>
        public bool LoadingModelDataBeforeLeave(object sender, EventArgs e)
        {
            return CheckAndSaveData();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.panelPacks = new Panel();
            this.SuspendLayout();
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(940, 36);
            this.lblTitle.Text = "  标段（包）信息";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.panelPacks.AutoScroll = true;
            this.panelPacks.Dock = DockStyle.Fill;
            this.panelPacks.Name = "panelPacks";
            this.BackColor = Color.White;
            this.ClientSize = new Size(940, 560);
            this.Controls.Add(this.panelPacks);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmAddPackInfo";
            this.ResumeLayout(false);
        }
    }
}
