/*
 * Lets the user edit the bid sections (packs) of the project in
 * GlobalVariable.Manager.CurrentCountryTenderProject. Each section is a CtrlPackInfo control
 * docked into panelExBody. _packList keeps those controls in order, and _sectionCodeList holds
 * their generated codes at matching positions. The constructor loads the stored sections when not
 * creating, and Load adds one blank section when creating. Add, copy and delete keep the codes and
 * the count label in step, and LoadingModelDataBeforeLeave checks every section before writing
 * them back to the project.
 */
using Comm.Controls;
using Comm.Library;
using WELRITEC.CountryPublicBiddingInfo.Common;
using WELRITEC.CountryPublicBiddingInfo.Common.Functions;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.PublicBiddingInfoService.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.XML;
using Newtonsoft.Json;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Project
{
    /// <summary>
    /// 创建新标段
    /// </summary>
    public class FrmCreateNewPack : Form
    {
        /// <summary>
        /// Pack controls in display order; DelPackHandle and ReSortSectionCode index it in parallel
        /// with _sectionCodeList.
        /// </summary>
        List<CtrlPackInfo> _packList;
        bool _isNewCreate = false;
        Comm.Controls.VCL.PanelEx panelExHeader;
        System.Windows.Forms.Label lblPackNum;
        System.Windows.Forms.Button btnAddPack;
        Comm.Controls.VCL.PanelEx panelExBody;
        /// <summary>
        /// Codes handed out by GetNextSectionCode, plus those of loaded sections; entry i is the
        /// code shown on _packList[i].
        /// </summary>
        List<string> _sectionCodeList = new List<string>();
        bool _isReadOnly = false;
        List<string> _allSectionCode = new List<string>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ShowViewData must run after InitializeComponent because it adds controls to panelExBody,
        /// and the read-only style is applied last so the loaded packs are locked too.
        /// </summary>
        public FrmCreateNewPack(bool isNewCreate, bool isReadOnly)
        {
            InitializeComponent();
            _packList = new List<CtrlPackInfo>();
            _isNewCreate = isNewCreate;
            _isReadOnly = isReadOnly;
            if (!isNewCreate)
            {
                ShowViewData();
            }
            if (_isReadOnly)
            {
                SetReadOnlyStyle(this);
            }
        }

        /// <summary>
        /// Walks the control tree. Text boxes become read-only grey, labels are left alone, and
        /// buttons, combo boxes and radio buttons are disabled. Any other control, such as a panel
        /// or a pack control, is searched recursively.
        /// </summary>
        private void SetReadOnlyStyle(Control ctrl)
        {
            foreach (Control c in ctrl.Controls)
            {
                if (c is TextBox)
                {
                    (c as TextBox).ReadOnly = true;
                    c.ForeColor = Color.FromArgb(85, 85, 85);
                    c.BackColor = SystemColors.Control;
                    // The parent's background is greyed as well, so the container around the box
                    // matches it.
                    c.Parent.BackColor = SystemColors.Control;
                }
                else if (c is Label)
                {
                    continue;
                }
                else if (c is Button || c is ComboBox || c is RadioButton)
                {
                    c.Enabled = false;
                }
                else
                {
                    SetReadOnlyStyle(c);
                }
            }
        }

        /// <summary>
        /// 展示数据
        /// </summary>
        private void ShowViewData()
        {
            // Builds one CtrlPackInfo per stored section, copying every stored field into it.
            for (int i = 0; i < GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Count; i++)
            {
                Consts.ClientIsRead = _isReadOnly;
                CtrlPackInfo packInfo = new CtrlPackInfo(_isNewCreate);
                packInfo.ContractReckonPrice = GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList[i].ContractReckonPrice;
                packInfo.CreateTime = GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList[i].CreateTime;
                packInfo.BidSectionIndustriesCodeName = GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList[i].BidSectionIndustriesName;
                packInfo.BidSectionIndustriesCode = GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList[i].BidSectionIndustriesType;
                packInfo.BidSectionName = GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList[i].BidSectionName;
                packInfo.BidSectionCode = GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList[i].BidSectionCode;
                packInfo.BidSectionContent = (string)GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList[i].BidSectionContent;
                packInfo.TenderMode = GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList[i].TenderMode;
                packInfo.TenderModeName = GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList[i].TenderModeName;
                packInfo.RegionCode = GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList[i].RegionCode;
                packInfo.RegionCodeName = GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList[i].RegionName;
                packInfo.TenderCompetency = (string)GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList[i].TenderCompetency;
                // Assigning null before += leaves each callback wired to exactly one handler of
                // this form.
                packInfo.RefreshPanelBody = null;
                packInfo.CopyPackEvent = null;
                packInfo.DelPackHandle = null;
                packInfo.RefreshPanelBody += RefreshPanelBodyHandle;
                packInfo.CopyPackEvent += CopyPackHandel;
                packInfo.DelPackHandle += DelPackHandle;
                packInfo.Dock = DockStyle.Top;

                panelExBody.Controls.Add(packInfo);
                _packList.Add(packInfo);
                // Seeds the code list from each loaded pack's number box, so the next
                // GetNextSectionCode continues after the last loaded code.
                _sectionCodeList.Add(packInfo.txtPackNo.Text);
                lblPackNum.Text = string.Format("共 {0} 个标段（包）", _packList.Count);
            }
        }

        private void FrmCreateNewPack_Load(object sender, EventArgs e)
        {
            // A new project starts with one pack numbered with the first code.
            if (_isNewCreate)
            {
                CtrlPackInfo ctrlPack = addPackControl();
                ctrlPack.txtPackNo.Text = GetNextSectionCode();
            }
        }

        /// <summary>
        /// Every call reserves the code by appending it to _sectionCodeList. With an empty list it
        /// returns the project code plus "001". Otherwise it takes the last code's final three
        /// characters as an integer, adds one and zero-pads the result back to three digits, so
        /// "ABC007" becomes "ABC008". "ABC999" gives "ABC1000", because PadLeft never shortens.
        /// Convert.ToInt32 throws if those three characters are not digits.
        /// </summary>
        private string GetNextSectionCode()
        {
            if(_sectionCodeList.Count == 0)
            {
                _sectionCodeList.Add(GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectCode + "001");
                return GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectCode + "001";
            }
            int bitCount = 3;
            string lastCode = _sectionCodeList[_sectionCodeList.Count - 1];
            string newCode = lastCode.Substring(0, lastCode.Length - bitCount) + (Convert.ToInt32((lastCode.Substring(lastCode.Length - bitCount, bitCount))) + 1).ToString().PadLeft(bitCount, '0');
            _sectionCodeList.Add(newCode);
            return newCode;
        }

        /// <summary>
        /// Must be called right after one pack has been removed, while _sectionCodeList still has
        /// one more entry than _packList. It drops the last code and renumbers the packs in order.
        /// For example, deleting the second of 001, 002 and 003 leaves the remaining two packs as
        /// 001 and 002.
        /// </summary>
        private void ReSortSectionCode()
        {
            _sectionCodeList.RemoveAt(_sectionCodeList.Count - 1);
            for (int i = 0; i < _packList.Count; i++)
            {
                _packList[i].txtPackNo.Text = _sectionCodeList[i];
            }
        }

        /// <summary>
        /// The copy gets a fresh code instead of the source pack's number. Any failure while
        /// cloning or adding is only logged, and no pack is added.
        /// </summary>
        private void CopyPackHandel(CtrlPackInfo thisPack)
        {
            string tempNewPackNo = GetNextSectionCode();
            try
            {
                CtrlPackInfo CopyPackInfo = (CtrlPackInfo)thisPack.Clone();
                CopyPackInfo.RefreshPanelBody = null;
                CopyPackInfo.CopyPackEvent = null;
                CopyPackInfo.DelPackHandle = null;
                CopyPackInfo.RefreshPanelBody += RefreshPanelBodyHandle;
                CopyPackInfo.CopyPackEvent += CopyPackHandel;
                CopyPackInfo.DelPackHandle += DelPackHandle;
                CopyPackInfo.txtPackNo.Text = tempNewPackNo;
                addPackControl(CopyPackInfo);
                // Focus moves to the copy's number box, so the user starts editing the new pack.
                CopyPackInfo.txtPackNo.Focus();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Ignored when only one pack remains, so the form always keeps at least one section.
        /// </summary>
        private void DelPackHandle(CtrlPackInfo thisPack)
        {
            if (_packList != null && _packList.Count > 1)
            {
                // The index is captured before removal, so focus can go to the pack that slides
                // into that slot. For example, after deleting index 2 of three packs only indices
                // 0 and 1 remain, so the else branch focuses index 1.
                int index = _packList.IndexOf(thisPack);
                _packList.Remove(thisPack);
                panelExBody.Controls.Remove(thisPack);
                lblPackNum.Text = string.Format("共 {0} 个标段（包）", _packList.Count);
                // Renumbers the remaining packs before focus is set, so the focused box already
                // shows its new code.
                ReSortSectionCode();
                if (_packList.Count > index)
                {
                    _packList[index].txtPackNo.Focus();
                }
                else
                {
                    _packList[_packList.Count - 1].txtPackNo.Focus();
                }
            }
        }

        private void RefreshPanelBodyHandle(object sender, EventArgs e)
        {
            // Repaints the body when a pack raises RefreshPanelBody.
            this.panelExBody.Refresh();
        }

        private void btnAddPack_Click(object sender, EventArgs e)
        {
            // addPackControl does not number the pack, so the code is assigned here.
            CtrlPackInfo ctrlPack = addPackControl();
            ctrlPack.txtPackNo.Text = GetNextSectionCode();
            ctrlPack.txtPackNo.Focus();
        }

        /// <summary>
        /// Without an argument it creates a new pack whose region and tender mode default to the
        /// project's values. A passed-in pack, as in the copy path, keeps its own values. Either
        /// way it wires the callbacks, adds the pack to the panel and the list, and updates the
        /// count label.
        /// </summary>
        private CtrlPackInfo addPackControl(CtrlPackInfo ctrlPackInfo = null)
        {
            if (ctrlPackInfo == null)
            {
                ctrlPackInfo = new CtrlPackInfo(true);
                ctrlPackInfo.RegionCodeName = GlobalVariable.Manager.CurrentCountryTenderProject.RegionName;
                ctrlPackInfo.RegionCode = GlobalVariable.Manager.CurrentCountryTenderProject.RegionCode;
                ctrlPackInfo.TenderModeName = GlobalVariable.Manager.CurrentCountryTenderProject.TenderModeName;
                ctrlPackInfo.TenderMode = GlobalVariable.Manager.CurrentCountryTenderProject.TenderMode;
            }
            ctrlPackInfo.RefreshPanelBody = null;
            ctrlPackInfo.CopyPackEvent = null;
            ctrlPackInfo.DelPackHandle = null;
            ctrlPackInfo.RefreshPanelBody += RefreshPanelBodyHandle;
            ctrlPackInfo.CopyPackEvent += CopyPackHandel;
            ctrlPackInfo.DelPackHandle += DelPackHandle;
            ctrlPackInfo.Dock = DockStyle.Top;

            panelExBody.Controls.Add(ctrlPackInfo);
            _packList.Add(ctrlPackInfo);
            lblPackNum.Text = string.Format("共 {0} 个标段（包）", _packList.Count);

            return ctrlPackInfo;
        }
        
        /// <summary>
        /// 离开前加载值
        /// </summary>
        internal bool LoadingModelDataBeforeLeave(object sender, System.EventArgs e)
        {
            // Strips illegal characters from the form's text boxes before any values are read. A
            // false result means the stored sections must not be treated as saved.
            IllegalCharacter.DeleteTextBoxIllegalCharacter(this);
            try
            {
                if (_packList.Count > 0)
                {
                    // IsPack records whether the project has sections: "01" when at least one pack
                    // exists and "00" otherwise.
                    GlobalVariable.Manager.CurrentCountryTenderProject.IsPack = "01";
                }
                else
                {
                    GlobalVariable.Manager.CurrentCountryTenderProject.IsPack = "00";
                }
                if (_packList.Count == 0) GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Clear();
                if (_packList.Count > 0)
                {
                    foreach (CtrlPackInfo ctrlPack in _packList)
                    {
                        // If ShouldChangePlatform returns true for any pack's area name, the
                        // method stops before validating or writing anything.
                        if (FrmMainControl.Manager.ShouldChangePlatform(ctrlPack.txtProjectAreaName.Text))
                        {
                            return false;
                        }
                    }
                    // Every pack is validated before the stored list is cleared, so a failed check
                    // leaves the project's previous sections untouched.
                    foreach (CtrlPackInfo ctrlPack in _packList)
                    {
                        if (!ctrlPack.CheckData())
                        {
                            return false;
                        }
                    }
                    // The list is rebuilt in _packList order. Every section is marked selected and
                    // priced in the fixed unit "万元".
                    GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Clear();
                    foreach (CtrlPackInfo ctrlPack in _packList)
                    {
                        CountryBidSectionInfo data = new CountryBidSectionInfo() 
                        {
                            BidSectionCode = ctrlPack.BidSectionCode,
                            BidSectionContent = (CData)ctrlPack.BidSectionContent,
                            BidSectionName = ctrlPack.BidSectionName,
                            TenderCompetency = (CData)ctrlPack.TenderCompetency,
                            ContractReckonPrice = ctrlPack.ContractReckonPrice,
                            CreateTime = ctrlPack.CreateTime,
                            RegionCode=ctrlPack.RegionCode,
                            RegionName=ctrlPack.RegionCodeName,
                            TenderMode=ctrlPack.TenderMode,
                            TenderModeName=ctrlPack.TenderModeName,
                            BidSectionIndustriesName=ctrlPack.BidSectionIndustriesCodeName,
                            BidSectionIndustriesType=ctrlPack.BidSectionIndustriesCode,
                            IsSelected=true,
                            PriceUnit="万元"
                        };
                        GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Add(data);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as a failed save.
                LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header is docked at the top and holds the count label and the add button, which is
        /// anchored to the top-right corner. The body fills the rest of the form and scrolls when
        /// the packs overflow it.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle bodyBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle headerBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelExBody = new Comm.Controls.VCL.PanelEx();
            this.panelExHeader = new Comm.Controls.VCL.PanelEx();
            this.btnAddPack = new System.Windows.Forms.Button();
            this.lblPackNum = new System.Windows.Forms.Label();
            this.panelExHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelExBody
            // 
            this.panelExBody.AutoScroll = true;
            bodyBorderStyle.LineColor = System.Drawing.Color.LightGray;
            bodyBorderStyle.LineWidth = 0.5F;
            this.panelExBody.BorderRenderStyle = bodyBorderStyle;
            this.panelExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBody.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelExBody.Location = new System.Drawing.Point(0, 39);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Size = new System.Drawing.Size(940, 623);
            this.panelExBody.TabIndex = 0;
            // 
            // panelExHeader
            // 
            headerBorderStyle.LineColor = System.Drawing.Color.LightGray;
            headerBorderStyle.LineWidth = 0.5F;
            this.panelExHeader.BorderRenderStyle = headerBorderStyle;
            this.panelExHeader.Controls.Add(this.btnAddPack);
            this.panelExHeader.Controls.Add(this.lblPackNum);
            this.panelExHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExHeader.Location = new System.Drawing.Point(0, 0);
            this.panelExHeader.Name = "panelExHeader";
            this.panelExHeader.Size = new System.Drawing.Size(940, 39);
            this.panelExHeader.TabIndex = 0;
            // 
            // btnAddPack
            // 
            this.btnAddPack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddPack.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 138, 226);
            this.btnAddPack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPack.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAddPack.Location = new System.Drawing.Point(853, 7);
            this.btnAddPack.Name = "btnAddPack";
            this.btnAddPack.Size = new System.Drawing.Size(75, 25);
            this.btnAddPack.TabIndex = 1;
            this.btnAddPack.Text = "新建标段";
            this.btnAddPack.UseVisualStyleBackColor = true;
            this.btnAddPack.Click += new System.EventHandler(this.btnAddPack_Click);
            // 
            // lblPackNum
            // 
            this.lblPackNum.AutoSize = true;
            this.lblPackNum.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPackNum.Location = new System.Drawing.Point(13, 11);
            this.lblPackNum.Name = "lblPackNum";
            this.lblPackNum.Size = new System.Drawing.Size(107, 17);
            this.lblPackNum.TabIndex = 0;
            this.lblPackNum.Text = "共 0 个标段（包）";
            // 
            // FrmCreateNewPack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 662);
            this.Controls.Add(this.panelExBody);
            this.Controls.Add(this.panelExHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCreateNewPack";
            this.Text = "FrmCreateNewPack";
            this.Load += new System.EventHandler(this.FrmCreateNewPack_Load);
            this.panelExHeader.ResumeLayout(false);
            this.panelExHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
