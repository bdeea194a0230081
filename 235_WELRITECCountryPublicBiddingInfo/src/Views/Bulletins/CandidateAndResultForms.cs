using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.CountryPublicBiddingInfo.Common.Functions;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.CountryPublicBiddingInfo.Model;
using WELRITEC.CountryPublicBiddingInfo.Views.Project;
using WELRITEC.FrmMessageBox;
using WELRITEC.JsonHelper;
using WELRITEC.PublicBiddingInfoService.Model;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    /// <summary>
    /// 中标候选人公示、中标结果公示、更正公告的第一步（基本信息）：招标项目与标段、公告名称与内容、发布信息、
    /// 招标人与代理机构。各公告把这些写进自己的公告对象（SaveNotice）。
    /// </summary>
    public abstract class FrmNoticeInfoBase : Form
    {
        public delegate void RefreshForm(object sender, string type, List<string> updateNodes);
        public event RefreshForm RefreshFormInPanel;

        protected readonly TextBox txtTenderName = new TextBox { ReadOnly = true };
        protected readonly Button btnSelectProject = new Button { Text = "选择" };
        protected readonly TextBox txtTenderCode = new TextBox();
        protected readonly FlowLayoutPanel flowLayoutPanelPack = new FlowLayoutPanel();
        protected readonly TextBox txtNoticeName = new TextBox();
        protected readonly TextBox txtNoticeContent = new TextBox();
        protected readonly DevControl.DateEditEx deStartTime = new DevControl.DateEditEx();
        protected readonly DevControl.DateEditEx deEndTime = new DevControl.DateEditEx();
        protected readonly TextBox txtNoticeSendTime = new TextBox { ReadOnly = true };
        protected readonly TextBox txtNoticeMedia = new TextBox();
        protected readonly TextBox txtNoticeDuty = new TextBox();
        protected readonly TextBox txtExaminerName = new TextBox();
        protected readonly DevControl.DateEditEx deReleaseDate = new DevControl.DateEditEx();
        protected readonly TextBox txtObjectionMethod = new TextBox();
        protected readonly TextBox txtComplaintAddress = new TextBox();
        protected readonly TextBox txtComplaintValidity = new TextBox();
        protected readonly TextBox txtComplaintContact = new TextBox();
        protected readonly TextBox txtOtherContent = new TextBox();
        protected readonly Panel panelExtra = new Panel();
        protected CtrlTenderer _ctrlTenderer;
        protected CtrlAgency _ctrlAgency;
        protected readonly bool _isNewBulletin;
        private readonly Dictionary<string, Control> _fieldsNeedCheck = new Dictionary<string, Control>();
        private int _top = 10;
        private string _projectAndPacks;
        private string _isPersonalBid = "";

        /// <summary>
        /// 换了项目或标段（第二步据此重新录入）
        /// </summary>
        public bool IsChangedTender { get; private set; }

        protected FrmNoticeInfoBase(bool isNew, bool hasPublicityTime, bool hasComplaint)
        {
            _isNewBulletin = isNew;
            this.SuspendLayout();
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ClientSize = new Size(1100, 700);
            Row("招标项目名称", txtTenderName, "txtTenderName", 500, true);
            btnSelectProject.Name = "btnSelectProject";
            btnSelectProject.Location = new Point(txtTenderName.Right + 8, txtTenderName.Top - 1);
            btnSelectProject.Size = new Size(60, 27);
            btnSelectProject.Click += btnSelectProject_Click;
            this.Controls.Add(btnSelectProject);
            Row("招标编号", txtTenderCode, "txtTenderCode", 300, true);
            Row("相关标段（包）", flowLayoutPanelPack, "flowLayoutPanelPack", 800, false, 50);
            Row("公告名称", txtNoticeName, "txtNoticeName", 700, true);
            Row("公告内容", txtNoticeContent, "txtNoticeContent", 800, true, 80);
            txtNoticeContent.Multiline = true;
            if (hasPublicityTime)
            {
                Row("公示开始时间", deStartTime, "deStartTime", 200, true);
                Row("公示结束时间", deEndTime, "deEndTime", 200, true);
            }
            Row("公告建立时间", txtNoticeSendTime, "txtNoticeSendTime", 260, true);
            Row("公告发布媒介", txtNoticeMedia, "txtNoticeMedia", 400, true);
            Row("公告发布责任人", txtNoticeDuty, "txtNoticeDuty", 260, true);
            Row("数据提交人", txtExaminerName, "txtExaminerName", 260, true);
            Row("发布日期", deReleaseDate, "deReleaseDate", 200, true);
            if (hasComplaint)
            {
                Row("提出异议的渠道和方式", txtObjectionMethod, "txtObjectionMethod", 700, false, 54);
                txtObjectionMethod.Multiline = true;
                Row("投诉地址", txtComplaintAddress, "txtComplaintAddress", 600, true);
                Row("投诉有效期", txtComplaintValidity, "txtComplaintValidity", 260, true);
                Row("联系方式", txtComplaintContact, "txtComplaintContact", 400, true);
            }
            Row("其他内容", txtOtherContent, "txtOtherContent", 700, false, 54);
            txtOtherContent.Multiline = true;
            panelExtra.Name = "panelExtra";
            panelExtra.Location = new Point(0, _top);
            panelExtra.Size = new Size(1080, 0);
            this.Controls.Add(panelExtra);
            txtNoticeSendTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            txtNoticeMedia.Text = Consts.PlatfromName;
            this.Load += FrmNoticeInfoBase_Load;
            this.ResumeLayout(false);
        }

        private void Row(string caption, Control control, string name, int width, bool required, int height = 27)
        {
            this.Controls.Add(new Label { Text = (required ? "* " : "") + caption, AutoSize = true, Location = new Point(16, _top + 5) });
            control.Name = name;
            control.Location = new Point(190, _top);
            control.Size = new Size(width, height);
            this.Controls.Add(control);
            if (required && control != txtTenderName) _fieldsNeedCheck.Add(caption, control);
            _top += height + 8;
        }

        /// <summary>
        /// 在基本信息下加一块（更正内容等）
        /// </summary>
        protected void AddExtra(Control control, int height)
        {
            control.Location = new Point(0, panelExtra.Height);
            control.Width = 1080;
            panelExtra.Controls.Add(control);
            panelExtra.Height += height;
        }

        private void FrmNoticeInfoBase_Load(object sender, EventArgs e)
        {
            INoticeParty parties = GetParties();
            _ctrlTenderer = new CtrlTenderer(_isNewBulletin, parties.Tenderer);
            _ctrlTenderer.ChangeName();
            _ctrlAgency = new CtrlAgency(_isNewBulletin, parties.Agency);
            int top = panelExtra.Bottom + 10;
            foreach (Control party in new Control[] { _ctrlTenderer, _ctrlAgency })
            {
                party.Location = new Point(0, top);
                this.Controls.Add(party);
                top += party.Height + 10;
            }
            if (!_isNewBulletin)
            {
                ShowNotice();
                _projectAndPacks = PackKey();
            }
            else
            {
                txtExaminerName.Text = Consts.MembershipApp.LoginAccount.RealName;
            }
        }

        /// <summary>
        /// 招标人与代理机构（已有公告的，新建时为空）
        /// </summary>
        protected class INoticeParty
        {
            public CountryTenderInfo Tenderer;
            public CountryTenderAgencyInfo Agency;
        }

        protected abstract INoticeParty GetParties();

        /// <summary>
        /// 项目列表的公告类型（FrmProjectList 按它列出可发布的项目与标段）
        /// </summary>
        protected abstract NoticeType ListNoticeType { get; }

        protected abstract void ShowNotice();

        /// <summary>
        /// 校验通过后把界面写入公告对象
        /// </summary>
        protected abstract void SaveNotice(List<CountryBidSectionInfo> packs, List<CountryTenderInfo> tenderers, CountryTenderAgencyInfo agency);

        /// <summary>
        /// 本公告额外的校验（在必填项之后）
        /// </summary>
        protected virtual bool CheckExtra()
        {
            return true;
        }

        protected void ShowPacks(IEnumerable<CountryBidSectionInfo> packs)
        {
            flowLayoutPanelPack.Controls.Clear();
            if (packs == null) return;
            foreach (CountryBidSectionInfo pack in packs)
            {
                flowLayoutPanelPack.Controls.Add(new CheckBox { Text = pack.BidSectionName, Tag = pack, Checked = true, AutoSize = true });
            }
        }

        private string PackKey()
        {
            string key = txtTenderCode.Text + "|";
            foreach (CheckBox cbx in flowLayoutPanelPack.Controls)
                if (cbx.Checked) key += ((CountryBidSectionInfo)cbx.Tag).BidSectionCode + ",";
            return key;
        }

        private void btnSelectProject_Click(object sender, EventArgs e)
        {
            FrmProjectList list = new FrmProjectList(((int)ListNoticeType).ToString());
            if (list.ShowDialog(this) != DialogResult.OK || list.SelectedPrjSections == null) return;
            try
            {
                if (GlobalVariable.Manager.CurrentCountryTenderProject == null)
                    GlobalVariable.Manager.CurrentCountryTenderProject = new CountryTenderProjectBidSections();
                foreach (PropertyInfo prop in typeof(CountryTenderProject).GetProperties())
                {
                    if (prop.CanRead && prop.CanWrite)
                        prop.SetValue(GlobalVariable.Manager.CurrentCountryTenderProject, prop.GetValue(list.SelectedPrjSections, null), null);
                }
                CountryTenderProject project = list.SelectedPrjSections;
                _isPersonalBid = project.TenderOrganizeFormName;
                txtTenderName.Text = project.TenderProjectName;
                var packs = list.SelectedPacks.FindAll(p => p.IsSelected);
                GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList = packs;
                ShowPacks(packs);
                if (project.TenderInfoList != null && project.TenderInfoList.Count > 0)
                    _ctrlTenderer.ShowViewData(project.TenderInfoList[0]);
                _ctrlAgency.ShowViewData(_isPersonalBid == "自行招标" ? new CountryTenderAgencyInfo() : project.TenderAgencyInfo);
                _ctrlAgency.SetIsEnabled(_isPersonalBid != "自行招标");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("公告的项目信息赋值出错......", ex);
            }
        }

        public bool LoadingModelDataBeforeLeave(object sender, EventArgs e)
        {
            if (Consts.ClientIsRead) return true;
            IllegalCharacter.DeleteTextBoxIllegalCharacter(this);
            if (string.IsNullOrEmpty(txtTenderName.Text))
            {
                FrmMessage.ShowModal("请选择招标项目");
                btnSelectProject.Focus();
                return false;
            }
            foreach (var field in _fieldsNeedCheck)
            {
                if (field.Value.Visible && string.IsNullOrEmpty(field.Value.Text.Trim()))
                {
                    FrmMessage.ShowModal(string.Format("{0}内容不能为空，请填写。", field.Key));
                    field.Value.Focus();
                    return false;
                }
            }
            if (deStartTime.Parent != null && string.CompareOrdinal(deEndTime.Text, deStartTime.Text) <= 0)
            {
                FrmMessage.ShowModal("公示结束时间应大于公示开始时间！");
                deEndTime.Focus();
                return false;
            }
            var packs = new List<CountryBidSectionInfo>();
            foreach (CheckBox cbx in flowLayoutPanelPack.Controls)
                if (cbx.Checked) packs.Add((CountryBidSectionInfo)cbx.Tag);
            if (packs.Count == 0)
            {
                FrmMessage.ShowModal("请选择可以发布公告的标段");
                btnSelectProject.Focus();
                return false;
            }
            if (!CheckExtra()) return false;
            if (!_ctrlTenderer.CheckData()) return false;
            if (_isPersonalBid != "自行招标" && !_ctrlAgency.CheckData()) return false;
            string key = PackKey();
            IsChangedTender = key != _projectAndPacks;
            _projectAndPacks = key;
            SaveNotice(packs, new List<CountryTenderInfo> { _ctrlTenderer.GetCountryTenderInfo() },
                _isPersonalBid == "自行招标" ? new CountryTenderAgencyInfo() : _ctrlAgency.GetCountryTenderAgencyInfo());
            return true;
        }

        protected void RefreshEmbedSubForm(object sender, string formType, List<string> updateNodes)
        {
            if (RefreshFormInPanel != null) RefreshFormInPanel(sender, formType, updateNodes);
        }

        protected static string CodesOf(List<CountryBidSectionInfo> packs)
        {
            string codes = "";
            foreach (var pack in packs) codes += pack.BidSectionCode + ",";
            return codes;
        }

        protected static string TenderProjectCode()
        {
            return GlobalVariable.Manager.CurrentCountryTenderProject == null ? "" : GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectCode;
        }
    }

    /// <summary>
    /// 中标候选人公示：基本信息
    /// </summary>
    public class FrmCreateCandidateBulletin : FrmNoticeInfoBase
    {
        private readonly CountryWinCandidateNoticeInfo _model;

        public FrmCreateCandidateBulletin() : base(true, true, true)
        {
            this.Name = "FrmCreateCandidateBulletin";
        }

        public FrmCreateCandidateBulletin(CountryWinCandidateNoticeInfo model) : base(false, true, true)
        {
            this.Name = "FrmCreateCandidateBulletin";
            _model = model;
        }

        protected override NoticeType ListNoticeType { get { return NoticeType.CandidateBulletin; } }

        protected override INoticeParty GetParties()
        {
            return new INoticeParty
            {
                Tenderer = _model != null && _model.TenderInfoList != null && _model.TenderInfoList.Count > 0 ? _model.TenderInfoList[0] : null,
                Agency = _model == null ? null : _model.TenderAgencyInfo
            };
        }

        protected override void ShowNotice()
        {
            txtTenderName.Text = _model.TenderName;
            txtTenderCode.Text = _model.TenderCode;
            ShowPacks(_model.BidSectionInfoList);
            txtNoticeName.Text = _model.PublicityName;
            txtNoticeContent.Text = _model.PublicityContent;
            deStartTime.Text = _model.PublicityStartTime;
            deEndTime.Text = _model.PublicityEndTime;
            txtNoticeSendTime.Text = _model.NoticeSendTime;
            txtNoticeMedia.Text = _model.NoticeMedia;
            txtNoticeDuty.Text = _model.NoticeDuty;
            txtExaminerName.Text = _model.ExaminerName;
            deReleaseDate.Text = _model.ReleaseDate;
            txtObjectionMethod.Text = _model.ObjectionMethod;
            txtComplaintAddress.Text = _model.ComplaintAddress;
            txtComplaintValidity.Text = _model.ComplaintValidity;
            txtComplaintContact.Text = _model.ComplaintContact;
            txtOtherContent.Text = _model.OtherContent;
        }

        protected override void SaveNotice(List<CountryBidSectionInfo> packs, List<CountryTenderInfo> tenderers, CountryTenderAgencyInfo agency)
        {
            CountryWinCandidateNoticeInfo notice = GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo;
            notice.TenderProjectCode = TenderProjectCode();
            notice.TenderName = txtTenderName.Text;
            notice.TenderCode = txtTenderCode.Text;
            notice.BidSectionInfoList = packs;
            notice.BidSectionCodes = CodesOf(packs);
            notice.PublicityName = txtNoticeName.Text;
            notice.PublicityContent = (CData)txtNoticeContent.Text;
            notice.PublicityStartTime = deStartTime.Text;
            notice.PublicityEndTime = deEndTime.Text;
            notice.NoticeSendTime = txtNoticeSendTime.Text;
            notice.NoticeMedia = txtNoticeMedia.Text;
            notice.NoticeDuty = txtNoticeDuty.Text;
            notice.ExaminerName = txtExaminerName.Text;
            notice.ReleaseDate = deReleaseDate.Text;
            notice.ObjectionMethod = (CData)txtObjectionMethod.Text;
            notice.ComplaintAddress = txtComplaintAddress.Text;
            notice.ComplaintValidity = txtComplaintValidity.Text;
            notice.ComplaintContact = txtComplaintContact.Text;
            notice.OtherContent = txtOtherContent.Text;
            notice.TenderInfoList = tenderers;
            notice.TenderAgencyInfo = agency;
            if (IsChangedTender) notice.CountryWinCandidateInfoList = null;
        }
    }

    /// <summary>
    /// 中标结果公示：基本信息
    /// </summary>
    public class FrmCreateBiddingResult : FrmNoticeInfoBase
    {
        private readonly CountryWinBidNoticeInfo _model;

        public FrmCreateBiddingResult() : base(true, false, true)
        {
            this.Name = "FrmCreateBiddingResult";
        }

        public FrmCreateBiddingResult(CountryWinBidNoticeInfo model) : base(false, false, true)
        {
            this.Name = "FrmCreateBiddingResult";
            _model = model;
        }

        protected override NoticeType ListNoticeType { get { return NoticeType.BiddingResult; } }

        protected override INoticeParty GetParties()
        {
            return new INoticeParty
            {
                Tenderer = _model != null && _model.TenderInfoList != null && _model.TenderInfoList.Count > 0 ? _model.TenderInfoList[0] : null,
                Agency = _model == null ? null : _model.TenderAgencyInfo
            };
        }

        protected override void ShowNotice()
        {
            txtTenderName.Text = _model.TenderName;
            txtTenderCode.Text = _model.TenderCode;
            ShowPacks(_model.BidSectionInfoList);
            txtNoticeName.Text = _model.NoticeName;
            txtNoticeContent.Text = _model.NoticeContent;
            txtNoticeSendTime.Text = _model.NoticeSendTime;
            txtNoticeMedia.Text = _model.NoticeMedia;
            txtNoticeDuty.Text = _model.NoticeDuty;
            txtExaminerName.Text = _model.ExaminerName;
            deReleaseDate.Text = _model.ReleaseDate;
            txtComplaintAddress.Text = _model.ComplaintAddress;
            txtComplaintValidity.Text = _model.ComplaintValidity;
            txtComplaintContact.Text = _model.ComplaintContact;
            txtOtherContent.Text = _model.OtherContent;
        }

        protected override void SaveNotice(List<CountryBidSectionInfo> packs, List<CountryTenderInfo> tenderers, CountryTenderAgencyInfo agency)
        {
            CountryWinBidNoticeInfo notice = GlobalVariable.Manager.CountryWinBidNoticeInfo;
            notice.TenderProjectCode = TenderProjectCode();
            notice.TenderName = txtTenderName.Text;
            notice.TenderCode = txtTenderCode.Text;
            notice.BidSectionInfoList = packs;
            notice.BidSectionCodes = CodesOf(packs);
            notice.NoticeName = txtNoticeName.Text;
            notice.NoticeContent = (CData)txtNoticeContent.Text;
            notice.NoticeSendTime = txtNoticeSendTime.Text;
            notice.NoticeMedia = txtNoticeMedia.Text;
            notice.NoticeDuty = txtNoticeDuty.Text;
            notice.ExaminerName = txtExaminerName.Text;
            notice.ReleaseDate = deReleaseDate.Text;
            notice.ComplaintAddress = txtComplaintAddress.Text;
            notice.ComplaintValidity = txtComplaintValidity.Text;
            notice.ComplaintContact = txtComplaintContact.Text;
            notice.OtherContent = txtOtherContent.Text;
            notice.TenderInfoList = tenderers;
            notice.TenderAgencyInfo = agency;
            if (IsChangedTender) notice.CountryWinBidInfoList = null;
        }
    }

    /// <summary>
    /// 更正公告：基本信息、被更正的原公告（选自平台上该类已发布的公告）与更正内容（条款号、原内容、更正后内容）。
    /// </summary>
    public class FrmCreatePublishAlterBulletinInfo : FrmNoticeInfoBase, ICheckAndSaveNoticeInfo
    {
        protected readonly AlterNoticeType _alterNoticeType;
        protected readonly CountryChangeNoticeInfo _model;
        protected readonly ComboBox cmbOriginalNotice = new ComboBox { Name = "cmbOriginalNotice", DropDownStyle = ComboBoxStyle.DropDownList };
        protected readonly DataGridView dgvAlterContent = new DataGridView { Name = "dgvAlterContent" };
        private string _savedJson;

        public FrmCreatePublishAlterBulletinInfo(AlterNoticeType alterNoticeType) : this(alterNoticeType, null)
        {
        }

        public FrmCreatePublishAlterBulletinInfo(CountryChangeNoticeInfo model)
            : this((AlterNoticeType)ParseInt(model.OriginalNoticeType), model)
        {
        }

        protected FrmCreatePublishAlterBulletinInfo(AlterNoticeType alterNoticeType, CountryChangeNoticeInfo model) : base(model == null, false, false)
        {
            this.Name = GetType().Name;
            _alterNoticeType = alterNoticeType;
            _model = model;
            Panel original = new Panel { Height = 40 };
            original.Controls.Add(new Label { Text = "* 原公告", AutoSize = true, Location = new Point(16, 8) });
            cmbOriginalNotice.Location = new Point(190, 4);
            cmbOriginalNotice.Size = new Size(600, 25);
            cmbOriginalNotice.DisplayMember = "NoticeName";
            original.Controls.Add(cmbOriginalNotice);
            if (alterNoticeType != AlterNoticeType.Project) AddExtra(original, 40);
            dgvAlterContent.Size = new Size(1000, 160);
            dgvAlterContent.Location = new Point(16, 0);
            dgvAlterContent.Columns.Add("BiddingFileClauseNumber", "条款号");
            dgvAlterContent.Columns.Add("OldContent", "原内容");
            dgvAlterContent.Columns.Add("AlteredContent", "更正后内容");
            foreach (DataGridViewColumn column in dgvAlterContent.Columns) column.Width = 320;
            Panel alter = new Panel { Height = 170 };
            alter.Controls.Add(dgvAlterContent);
            AddExtra(alter, 170);
            this.Load += (s, e) => LoadOriginalNotices();
        }

        private static int ParseInt(string value)
        {
            int i;
            return int.TryParse(value, out i) ? i : 0;
        }

        protected override NoticeType ListNoticeType { get { return NoticeType.ChangeNoticeInfo; } }

        /// <summary>
        /// 原公告列表：平台上本项目该类型的公告
        /// </summary>
        private void LoadOriginalNotices()
        {
            if (_alterNoticeType == AlterNoticeType.Project) return;
            string lInfo = "", totalCount;
            var notices = FrmMainControl.Manager.GetCountryNoticeInfoList("", ((int)_alterNoticeType).ToString(), "", "", "", "1", "100", out totalCount, ref lInfo)
                          ?? new List<CountryNotice>();
            cmbOriginalNotice.DataSource = notices;
            if (_model != null)
                cmbOriginalNotice.SelectedIndex = notices.FindIndex(n => n.NoticeId == _model.OriginalNoticeId);
            _savedJson = JsonResolveTool.Serialize(GlobalVariable.Manager.CurrentCountryChangeNoticeInfo);
        }

        protected override INoticeParty GetParties()
        {
            return new INoticeParty
            {
                Tenderer = _model != null && _model.TenderInfoList != null && _model.TenderInfoList.Count > 0 ? _model.TenderInfoList[0] : null,
                Agency = _model == null ? null : _model.TenderAgencyInfo
            };
        }

        protected override void ShowNotice()
        {
            txtTenderName.Text = _model.TenderName;
            txtTenderCode.Text = _model.TenderCode;
            ShowPacks(_model.BidSectionInfoList);
            txtNoticeName.Text = _model.NoticeName;
            txtNoticeContent.Text = _model.NoticeContent;
            txtNoticeSendTime.Text = _model.NoticeSendTime;
            txtNoticeMedia.Text = _model.NoticeMedia;
            txtNoticeDuty.Text = _model.NoticeDuty;
            txtExaminerName.Text = _model.ExaminerName;
            deReleaseDate.Text = _model.ReleaseDate;
            if (_model.AlterContentList != null)
            {
                foreach (AlterContent alter in _model.AlterContentList)
                    dgvAlterContent.Rows.Add(alter.BiddingFileClauseNumber, alter.OldContent, alter.AlteredContent);
            }
        }

        protected override bool CheckExtra()
        {
            if (_alterNoticeType != AlterNoticeType.Project && cmbOriginalNotice.SelectedItem == null)
            {
                FrmMessage.ShowModal("请选择要更正的原公告");
                cmbOriginalNotice.Focus();
                return false;
            }
            return true;
        }

        protected override void SaveNotice(List<CountryBidSectionInfo> packs, List<CountryTenderInfo> tenderers, CountryTenderAgencyInfo agency)
        {
            CountryChangeNoticeInfo notice = GlobalVariable.Manager.CurrentCountryChangeNoticeInfo;
            notice.TenderProjectCode = TenderProjectCode();
            notice.TenderName = txtTenderName.Text;
            notice.TenderCode = txtTenderCode.Text;
            notice.BidSectionInfoList = packs;
            notice.BidSectionCodes = CodesOf(packs);
            notice.NoticeType = ((int)NoticeType.ChangeNoticeInfo).ToString();
            notice.OriginalNoticeType = ((int)_alterNoticeType).ToString();
            CountryNotice original = cmbOriginalNotice.SelectedItem as CountryNotice;
            if (original != null)
            {
                notice.OriginalNoticeId = original.NoticeId;
                notice.OriginalNoticeName = original.NoticeName;
            }
            notice.NoticeName = txtNoticeName.Text;
            notice.NoticeContent = (CData)txtNoticeContent.Text;
            notice.NoticeSendTime = txtNoticeSendTime.Text;
            notice.NoticeMedia = txtNoticeMedia.Text;
            notice.NoticeDuty = txtNoticeDuty.Text;
            notice.ExaminerName = txtExaminerName.Text;
            notice.ReleaseDate = deReleaseDate.Text;
            notice.TenderInfoList = tenderers;
            notice.TenderAgencyInfo = agency;
            notice.AlterContentList = new List<AlterContent>();
            foreach (DataGridViewRow row in dgvAlterContent.Rows)
            {
                if (row.IsNewRow) continue;
                notice.AlterContentList.Add(new AlterContent
                {
                    BiddingFileClauseNumber = Convert.ToString(row.Cells[0].Value),
                    OldContent = Convert.ToString(row.Cells[1].Value),
                    AlteredContent = Convert.ToString(row.Cells[2].Value)
                });
            }
        }

        public bool CheckIsChanged()
        {
            return _savedJson != JsonResolveTool.Serialize(GlobalVariable.Manager.CurrentCountryChangeNoticeInfo);
        }

        public bool CheckAndSaveData()
        {
            return LoadingModelDataBeforeLeave(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 更正招标项目的公告（更正对象为项目本身，无原公告可选）
    /// </summary>
    public class FrmCreatePublishAlterBulletinInfoByProject : FrmCreatePublishAlterBulletinInfo
    {
        public FrmCreatePublishAlterBulletinInfoByProject() : base(AlterNoticeType.Project, null)
        {
        }

        public FrmCreatePublishAlterBulletinInfoByProject(CountryChangeNoticeInfo model) : base(AlterNoticeType.Project, model)
        {
        }
    }

    /// <summary>
    /// 第二步：按标段录入（中标候选人或中标人），每个标段一组编辑块，可增删。
    /// </summary>
    public abstract class FrmPackageEntries<TItem, TEditor> : Form, ICheckAndSaveNoticeInfo
        where TItem : class, new()
        where TEditor : Control
    {
        private readonly FlowLayoutPanel pnlContent = new FlowLayoutPanel();
        private readonly List<KeyValuePair<TItem, TEditor>> _editors = new List<KeyValuePair<TItem, TEditor>>();
        private string _savedJson;

        protected FrmPackageEntries(bool isChangedTender, string addText)
        {
            this.BackColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ClientSize = new Size(1100, 700);
            pnlContent.Name = "pnlContent";
            pnlContent.Dock = DockStyle.Fill;
            pnlContent.FlowDirection = FlowDirection.TopDown;
            pnlContent.WrapContents = false;
            pnlContent.AutoScroll = true;
            this.Controls.Add(pnlContent);
            List<TItem> items = isChangedTender ? null : Items;
            foreach (CountryBidSectionInfo pack in Packs ?? new List<CountryBidSectionInfo>())
            {
                pnlContent.Controls.Add(new Label { Text = string.Format("【{0}】{1}", pack.BidSectionCode, pack.BidSectionName), AutoSize = true, Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel) });
                List<TItem> ofPack = items == null ? new List<TItem>() : items.FindAll(i => SectionOf(i) == pack.BidSectionCode);
                if (ofPack.Count == 0) ofPack.Add(NewItem(pack));
                foreach (TItem item in ofPack) AddEditor(item);
                Button add = new Button { Text = addText, Size = new Size(140, 28), Tag = pack };
                add.Click += (s, e) =>
                {
                    int index = pnlContent.Controls.IndexOf((Control)s);
                    AddEditor(NewItem((CountryBidSectionInfo)((Control)s).Tag));
                    pnlContent.Controls.SetChildIndex(_editors[_editors.Count - 1].Value, index);
                };
                pnlContent.Controls.Add(add);
            }
            GetCountryWinCandidateInfo();
            _savedJson = JsonResolveTool.Serialize(Items);
        }

        private void AddEditor(TItem item)
        {
            TEditor editor = CreateEditor(item);
            _editors.Add(new KeyValuePair<TItem, TEditor>(item, editor));
            pnlContent.Controls.Add(editor);
        }

        protected abstract List<CountryBidSectionInfo> Packs { get; }
        protected abstract List<TItem> Items { get; set; }
        protected abstract string SectionOf(TItem item);
        protected abstract TItem NewItem(CountryBidSectionInfo pack);
        protected abstract TEditor CreateEditor(TItem item);
        protected abstract void ReadEditor(TEditor editor, TItem item);
        protected abstract bool CheckEditor(TEditor editor);

        /// <summary>
        /// 把各编辑块写回公告的列表
        /// </summary>
        public void GetCountryWinCandidateInfo()
        {
            var items = new List<TItem>();
            foreach (var pair in _editors)
            {
                ReadEditor(pair.Value, pair.Key);
                items.Add(pair.Key);
            }
            Items = items;
        }

        public bool LoadingModelDataBeforeLeave(object sender, EventArgs e)
        {
            if (Consts.ClientIsRead) return true;
            GetCountryWinCandidateInfo();
            foreach (var pair in _editors)
            {
                if (!CheckEditor(pair.Value)) return false;
            }
            return true;
        }

        public bool CheckIsChanged()
        {
            GetCountryWinCandidateInfo();
            return _savedJson != JsonResolveTool.Serialize(Items);
        }

        public bool CheckAndSaveData()
        {
            return LoadingModelDataBeforeLeave(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 中标候选人公示第二步：各标段的中标候选人及项目负责人
    /// </summary>
    public class FrmCreateCandidateForPackage : FrmPackageEntries<CountryWinCandidateInfo, CtrCandidateOrProj>
    {
        public FrmCreateCandidateForPackage(bool isChangedTender) : base(isChangedTender, "添加中标候选人")
        {
            this.Name = "FrmCreateCandidateForPackage";
        }

        private static CountryWinCandidateNoticeInfo Notice { get { return GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo; } }
        protected override List<CountryBidSectionInfo> Packs { get { return Notice.BidSectionInfoList; } }
        protected override List<CountryWinCandidateInfo> Items
        {
            get { return Notice.CountryWinCandidateInfoList; }
            set { Notice.CountryWinCandidateInfoList = value; }
        }
        protected override string SectionOf(CountryWinCandidateInfo item) { return item.BidSectionCode; }
        protected override CountryWinCandidateInfo NewItem(CountryBidSectionInfo pack)
        {
            return new CountryWinCandidateInfo { BidSectionCode = pack.BidSectionCode, BidSectionName = pack.BidSectionName };
        }
        protected override CtrCandidateOrProj CreateEditor(CountryWinCandidateInfo item) { return new CtrCandidateOrProj(item); }
        protected override void ReadEditor(CtrCandidateOrProj editor, CountryWinCandidateInfo item) { editor.GetCountryWinCandidateInfo(item); }
        protected override bool CheckEditor(CtrCandidateOrProj editor)
        {
            string msg;
            return editor.CheckData(out msg);
        }
    }

    /// <summary>
    /// 中标结果公示第二步：各标段的中标人
    /// </summary>
    public class FrmCreateResultForPackage : FrmPackageEntries<CountryWinBidInfo, CtrResultInfo>
    {
        public FrmCreateResultForPackage(bool isChangedTender) : base(isChangedTender, "添加中标人")
        {
            this.Name = "FrmCreateResultForPackage";
        }

        private static CountryWinBidNoticeInfo Notice { get { return GlobalVariable.Manager.CountryWinBidNoticeInfo; } }
        protected override List<CountryBidSectionInfo> Packs { get { return Notice.BidSectionInfoList; } }
        protected override List<CountryWinBidInfo> Items
        {
            get { return Notice.CountryWinBidInfoList; }
            set { Notice.CountryWinBidInfoList = value; }
        }
        protected override string SectionOf(CountryWinBidInfo item) { return item.BidSectionCode; }
        protected override CountryWinBidInfo NewItem(CountryBidSectionInfo pack)
        {
            return new CountryWinBidInfo { BidSectionCode = pack.BidSectionCode, BidSectionName = pack.BidSectionName };
        }
        protected override CtrResultInfo CreateEditor(CountryWinBidInfo item)
        {
            CtrResultInfo editor = new CtrResultInfo();
            editor.SetValue(item);
            return editor;
        }
        protected override void ReadEditor(CtrResultInfo editor, CountryWinBidInfo item) { editor.GetWinBidTenderInfo(item); }
        protected override bool CheckEditor(CtrResultInfo editor)
        {
            Control missing = null;
            string msg = null;
            if (editor.txtBidderCode.Text.Trim() == "") { missing = editor.txtBidderCode; msg = "中标人代码不能为空！"; }
            else if (editor.txtBidderName.Text.Trim() == "") { missing = editor.txtBidderName; msg = "中标人名称不能为空！"; }
            else if (editor.txtContractDuration.Text.Trim() == "") { missing = editor.txtContractDuration; msg = "合同工期不能为空！"; }
            else if (editor.txtScopeContract.Text.Trim() == "") { missing = editor.txtScopeContract; msg = "合同主要内容不能为空！"; }
            else if (editor.cmbBusinessType.SelectedIndex <= 0) { missing = editor.cmbBusinessType; msg = "请选择业务类型！"; }
            if (missing == null) return true;
            FrmMessage.ShowModal(msg);
            missing.Focus();
            return false;
        }
    }
}
