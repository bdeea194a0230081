using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.PublicBiddingInfoService.Model;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    /// <summary>
    /// 一块输入区：标题行下面按两列排的“说明 + 输入框”格。
    /// </summary>
    public class CtrBlock : UserControl
    {
        private int _top = 40;
        private int _column;

        public CtrBlock()
        {
            this.BackColor = Color.White;
            this.Width = 1000;
            this.Height = 80;
        }

        protected void AddTitle(Label title)
        {
            title.AutoSize = true;
            title.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            title.Location = new Point(16, 10);
            this.Controls.Add(title);
        }

        /// <summary>
        /// 加一格（两格一行）；wide 的格独占一行
        /// </summary>
        protected T Field<T>(T control, string name, string caption, bool wide = false) where T : Control
        {
            if (wide && _column == 1) NewLine(34);
            int left = _column == 0 ? 16 : 500;
            this.Controls.Add(new Label { Text = caption, AutoSize = true, Location = new Point(left, _top + 5) });
            control.Name = name;
            control.Location = new Point(left + 140, _top);
            control.Size = new Size(wide ? 800 : 320, control is TextBox && wide ? 54 : 25);
            if (control is TextBox && wide) ((TextBox)(Control)control).Multiline = true;
            this.Controls.Add(control);
            if (wide) NewLine(62);
            else if (_column == 1) NewLine(34);
            else _column = 1;
            this.Height = _top + (_column == 1 ? 78 : 44);
            return control;
        }

        private void NewLine(int height)
        {
            _column = 0;
            _top += height;
        }

        protected static string Number(NumericUpDown num)
        {
            return num.Value > 0 ? num.Value.ToString("0") : "";
        }

        protected static void SetNumber(NumericUpDown num, string value)
        {
            decimal d;
            num.Value = decimal.TryParse(value, out d) && d >= num.Minimum && d <= num.Maximum ? d : 0;
        }
    }

    /// <summary>
    /// 中标候选人及项目负责人信息（一个候选人）：SetValue 显示，GetCountryWinCandidateInfo 写回，CheckData 查必填项。
    /// </summary>
    public class CtrCandidateOrProj : CtrBlock
    {
        public Label lblCondidateOrProjName = new Label { Name = "lblCondidateOrProjName", Text = "中标候选人及项目负责人信息" };
        public TextBox txtWinCandidateCode = new TextBox();
        public TextBox txtWinCandidateName = new TextBox();
        public NumericUpDown numWinCandidateOrder = new NumericUpDown { Maximum = 99 };
        public TextBox txtBidPrice = new TextBox();
        public TextBox txtRate = new TextBox();
        public TextBox txtOtherBidPrice = new TextBox();
        public TextBox txtActualOffer = new TextBox();
        public TextBox txtBidEvaluationPrice = new TextBox();
        public TextBox txtTimeLimit = new TextBox();
        public TextBox txtQuality = new TextBox();
        public TextBox txtPmName = new TextBox();
        public TextBox txtPmCode = new TextBox();
        public TextBox txtRefusalReason = new TextBox();

        public CtrCandidateOrProj() : this(null)
        {
        }

        public CtrCandidateOrProj(CountryWinCandidateInfo candidate)
        {
            this.Name = "CtrCandidateOrProj";
            AddTitle(lblCondidateOrProjName);
            Field(txtWinCandidateCode, "txtWinCandidateCode", "中标候选人代码");
            Field(txtWinCandidateName, "txtWinCandidateName", "中标候选人名称");
            Field(numWinCandidateOrder, "numWinCandidateOrder", "中标候选人排名");
            Field(txtTimeLimit, "txtTimeLimit", "工期/交货期/服务期");
            Field(txtBidPrice, "txtBidPrice", "投标报价金额（元）");
            Field(txtRate, "txtRate", "费率（%）");
            Field(txtOtherBidPrice, "txtOtherBidPrice", "其他类型投标报价");
            Field(txtActualOffer, "txtActualOffer", "实际报价");
            Field(txtBidEvaluationPrice, "txtBidEvaluationPrice", "评标价");
            Field(txtQuality, "txtQuality", "质量");
            Field(txtPmName, "txtPmName", "项目负责人姓名");
            Field(txtPmCode, "txtPmCode", "项目负责人证件号码");
            Field(txtRefusalReason, "txtRefusalReason", "未中标原因", true);
            if (candidate != null) SetValue(candidate);
        }

        public void SetValue(CountryWinCandidateInfo candidate)
        {
            txtWinCandidateCode.Text = candidate.WinCandidateCode;
            txtWinCandidateName.Text = candidate.WinCandidateName;
            SetNumber(numWinCandidateOrder, candidate.WinCandidateOrder);
            txtTimeLimit.Text = candidate.TimeLimit;
            txtBidPrice.Text = candidate.BidPrice;
            txtRate.Text = candidate.Rate;
            txtOtherBidPrice.Text = candidate.OtherBidPrice;
            txtActualOffer.Text = candidate.ActualOffer;
            txtBidEvaluationPrice.Text = candidate.BidEvaluationPrice;
            txtQuality.Text = candidate.Quality;
            txtPmName.Text = candidate.PmName;
            txtPmCode.Text = candidate.PmCode;
            txtRefusalReason.Text = candidate.RefusalReason;
        }

        public void GetCountryWinCandidateInfo(CountryWinCandidateInfo candidate)
        {
            if (candidate == null) return;
            candidate.WinCandidateCode = txtWinCandidateCode.Text.Trim();
            candidate.WinCandidateName = txtWinCandidateName.Text.Trim();
            candidate.WinCandidateOrder = Number(numWinCandidateOrder);
            candidate.TimeLimit = txtTimeLimit.Text.Trim();
            candidate.BidPrice = txtBidPrice.Text.Trim();
            candidate.Rate = txtRate.Text.Trim();
            candidate.OtherBidPrice = txtOtherBidPrice.Text.Trim();
            candidate.ActualOffer = txtActualOffer.Text.Trim();
            candidate.BidEvaluationPrice = txtBidEvaluationPrice.Text.Trim();
            candidate.Quality = txtQuality.Text.Trim();
            candidate.PmName = txtPmName.Text.Trim();
            candidate.PmCode = txtPmCode.Text.Trim();
            candidate.RefusalReason = txtRefusalReason.Text.Trim();
        }

        /// <summary>
        /// 必填项：代码、名称、排名、工期，报价（金额、费率、其他类型报价填其一）。msg 为第一处缺项。
        /// </summary>
        public bool CheckData(out string msg)
        {
            msg = null;
            Control missing = null;
            if (txtWinCandidateCode.Text.Trim() == "") { msg = "中标候选人代码不能为空！"; missing = txtWinCandidateCode; }
            else if (txtWinCandidateName.Text.Trim() == "") { msg = "中标候选人名称不能为空！"; missing = txtWinCandidateName; }
            else if (numWinCandidateOrder.Value <= 0) { msg = "中标候选人排名不能为空！"; missing = numWinCandidateOrder; }
            else if (txtTimeLimit.Text.Trim() == "") { msg = "工期/交货期/服务期不能为空！"; missing = txtTimeLimit; }
            else if (txtBidPrice.Text.Trim() == "" && txtRate.Text.Trim() == "" && txtOtherBidPrice.Text.Trim() == "")
            {
                msg = "请填写“投标报价金额”与“费率”、“其他类型投标报价”其中一项"; missing = txtBidPrice;
            }
            if (missing == null) return true;
            msg = lblCondidateOrProjName.Text + "：" + msg;
            WELRITEC.FrmMessageBox.FrmMessage.ShowModal(msg);
            missing.Focus();
            return false;
        }
    }

    /// <summary>
    /// 投标人（中标候选人）信息：与候选人编辑区相同，另有名称变化、跳到其中标人信息的事件。
    /// </summary>
    public class CtrBidderInfo : CtrCandidateOrProj
    {
        public event Action<string> CandidateNameChangedEvent;
        public event EventHandler RefreshTreeListEvent;
        public event EventHandler JumpToWinBidderEvent;

        private readonly LinkLabel lnkWinBidder = new LinkLabel { Name = "lnkWinBidder", Text = "查看中标人信息", AutoSize = true, Visible = false };
        private CountryWinCandidateInfo _candidate;

        public CtrBidderInfo()
        {
            this.Name = "CtrBidderInfo";
            lnkWinBidder.Location = new Point(500, 12);
            this.Controls.Add(lnkWinBidder);
            lnkWinBidder.LinkClicked += (s, e) =>
            {
                GetCountryWinCandidateInfo(_candidate);
                if (JumpToWinBidderEvent != null) JumpToWinBidderEvent(_candidate, EventArgs.Empty);
            };
            txtWinCandidateName.TextChanged += (s, e) =>
            {
                if (CandidateNameChangedEvent != null) CandidateNameChangedEvent(txtWinCandidateName.Text.Trim());
            };
            txtWinCandidateCode.Leave += (s, e) =>
            {
                GetCountryWinCandidateInfo(_candidate);
                if (RefreshTreeListEvent != null) RefreshTreeListEvent(_candidate, EventArgs.Empty);
            };
        }

        public new void SetValue(CountryWinCandidateInfo candidate)
        {
            _candidate = candidate;
            base.SetValue(candidate);
        }

        /// <summary>
        /// 此候选人已是中标人时可跳到其中标人信息，且无须填未中标原因
        /// </summary>
        public void SetIsRelationWinBidder(bool isWinBidder)
        {
            lnkWinBidder.Visible = isWinBidder;
            txtRefusalReason.Enabled = !isWinBidder;
        }
    }

    /// <summary>
    /// 中标人（中标结果）信息
    /// </summary>
    public class CtrResultInfo : CtrBlock
    {
        public event Action<string> WinerNameChangedEvent;
        public event EventHandler JumpToWinBidderEvent;

        public Label lblBiddingResultName = new Label { Name = "lblBiddingResultName", Text = "中标人信息" };
        public TextBox txtBidderCode = new TextBox();
        public TextBox txtBidderName = new TextBox();
        public TextBox txtWinPirce = new TextBox();
        public TextBox txtRate = new TextBox();
        public TextBox txtOtherWinPrice = new TextBox();
        public TextBox txtContractDuration = new TextBox();
        public ComboBox cmbBusinessType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public TextBox txtwinnerNationality = new TextBox();
        public TextBox txtwinnerAddress = new TextBox();
        public TextBox txtperformanceBond = new TextBox();
        public TextBox txtPmName = new TextBox();
        public TextBox txtScopeContract = new TextBox();
        private readonly LinkLabel lnkCandidate = new LinkLabel { Name = "lnkCandidate", Text = "查看投标人信息", AutoSize = true };
        private CountryWinBidInfo _winBid;

        public CtrResultInfo()
        {
            this.Name = "CtrResultInfo";
            AddTitle(lblBiddingResultName);
            lnkCandidate.Location = new Point(500, 12);
            this.Controls.Add(lnkCandidate);
            cmbBusinessType.Items.AddRange(new object[] { "--请选择--", "工程", "货物", "服务" });
            cmbBusinessType.SelectedIndex = 0;
            Field(txtBidderCode, "txtBidderCode", "中标人代码");
            Field(txtBidderName, "txtBidderName", "中标人名称");
            Field(txtWinPirce, "txtWinPirce", "合同价格（元）");
            Field(txtRate, "txtRate", "中标费率（%）");
            Field(txtOtherWinPrice, "txtOtherWinPrice", "其他类型中标价");
            Field(txtContractDuration, "txtContractDuration", "合同工期");
            Field(cmbBusinessType, "cmbBusinessType", "业务类型");
            Field(txtwinnerNationality, "txtwinnerNationality", "中标人国籍");
            Field(txtwinnerAddress, "txtwinnerAddress", "中标人地址");
            Field(txtperformanceBond, "txtperformanceBond", "履约保证金");
            Field(txtPmName, "txtPmName", "项目负责人");
            Field(txtScopeContract, "txtScopeContract", "合同主要内容", true);
            txtBidderName.TextChanged += (s, e) =>
            {
                if (WinerNameChangedEvent != null) WinerNameChangedEvent(txtBidderName.Text.Trim());
            };
            lnkCandidate.LinkClicked += (s, e) =>
            {
                GetWinBidTenderInfo(_winBid);
                if (JumpToWinBidderEvent != null) JumpToWinBidderEvent(_winBid, EventArgs.Empty);
            };
        }

        public void SetValue(CountryWinBidInfo winBid)
        {
            _winBid = winBid;
            txtBidderCode.Text = winBid.BidderCode;
            txtBidderName.Text = winBid.BidderName;
            txtWinPirce.Text = winBid.WinPrice;
            txtRate.Text = winBid.Rate;
            txtOtherWinPrice.Text = winBid.OtherWinPrice;
            txtContractDuration.Text = winBid.ContractDuration;
            cmbBusinessType.SelectedIndex = Math.Max(0, cmbBusinessType.Items.IndexOf(winBid.BusinessType ?? ""));
            txtwinnerNationality.Text = winBid.WinnerNationality;
            txtwinnerAddress.Text = winBid.WinnerAddress;
            txtperformanceBond.Text = winBid.PerformanceBond;
            txtPmName.Text = winBid.PmName;
            txtScopeContract.Text = winBid.ScopeContract;
        }

        public void GetWinBidTenderInfo(CountryWinBidInfo winBid)
        {
            if (winBid == null) return;
            winBid.BidderCode = txtBidderCode.Text.Trim();
            winBid.BidderName = txtBidderName.Text.Trim();
            winBid.WinPrice = txtWinPirce.Text.Trim();
            winBid.Rate = txtRate.Text.Trim();
            winBid.OtherWinPrice = txtOtherWinPrice.Text.Trim();
            winBid.ContractDuration = txtContractDuration.Text.Trim();
            winBid.BusinessType = cmbBusinessType.Text;
            winBid.WinnerNationality = txtwinnerNationality.Text.Trim();
            winBid.WinnerAddress = txtwinnerAddress.Text.Trim();
            winBid.PerformanceBond = txtperformanceBond.Text.Trim();
            winBid.PmName = txtPmName.Text.Trim();
            winBid.ScopeContract = txtScopeContract.Text.Trim();
        }
    }
}
