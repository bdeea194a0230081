/*
 * Drives the pack selection and submission part of a registration form. InitiaPackInfoUI compares
 * the bulletin's packs with earlier applications and adds one checkbox control for each pack that
 * is still open, then fills the contact fields and attachments from an earlier application. The
 * checkbox handlers and GetPackList keep _packCodeList and _packStageIdList matched to the
 * checked, enabled packs, and cbSelectAll follows the pack boxes. btnApply_Click checks packs,
 * contact fields, attachments, combo partners and, if required, the CA certificate, then starts a
 * worker thread that zips and uploads attachments and ends in SubmitResult or the combo upload.
 * ChangeApplyStatusForm switches between the apply view and the view of existing applications and
 * marks btnApply.Tag as "Update" or "Submit".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using Comm.Controls;
using System.IO;
using ObjectListViewEx;
using WELRITEC.ApplyV2.Common;
using System.Text.RegularExpressions;
using WELRITEC.ApplyV2.Controls;
using Comm.Library;
using WELRITEC.BaseModel;
using WELRITEC.ApplyV2.Model;
using Comm.Library.Zip;
using WELRITEC.ApplyService;
using WELRITEC.BiddingInfoService;
using Comm.Library.FileTransfer;
using CA.Helper;
using WELRITEC.HttpWebRequestUtils;
using System.Threading;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.ApplyService.Model;
using System.Media;
using WELRITEC.Res;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ApplyV2
{
    public partial class FrmPRIRILORApply : FrmTemplate
    {
        /// <summary>
        /// Rebuilds the pack list from _bulletinInfo.PackInfoList and _applyInfoList and sets
        /// _packInfoList, the select-all box and the pack count label. It then fills the contact
        /// fields and attachments from earlier applications. When CheckIsAllPacksApplyed is true,
        /// it locks the form into the view of existing applications.
        /// </summary>
        private void InitiaPackInfoUI()
        {
            this.cbSelectAll.Checked = false;
            this.pnlPackList.Visible = true;
            // Without combo apply, the combo panel is hidden and the form shrinks by that panel's
            // height, so the layout below moves up.
            if (!this.isComboApply)
            {
                this.panel2.Visible = false;
                this.Height -= this.panel2.Height;
            }
            // Works on a copy, so removing packs that already have an application leaves the
            // bulletin's own PackInfoList unchanged.
            List<PackBaseInfo> packInfoListTemp = new List<PackBaseInfo>();

            foreach (var item in this._bulletinInfo.PackInfoList)
            {
                PackBaseInfo pg = item;
                packInfoListTemp.Add(pg);
            }
            if (this._bulletinInfo != null && packInfoListTemp.Count > 0)
            {
                this.pnlPackList.Controls.Clear();

                // Collects the applications with status "00" or "02". Their packs stay in
                // _packInfoList but get no checkbox control below.
                List<ApplyInfo> notAuditPassList = new List<ApplyInfo>();

                if (this._applyInfoList != null)
                {
                    foreach (ApplyInfo info in this._applyInfoList)
                    {
                        ApplyInfo tempApply = info;

                        // Packs of an application with status "01" are removed from the working
                        // list altogether, matched by PackCode, so they get no control and are not
                        // counted in _packInfoList.
                        if (tempApply.AuditStatus == "01")
                        {
                            if (tempApply.PackInfoList != null && tempApply.PackInfoList.Count > 0)
                            {
                                foreach (PackBaseInfo pg in tempApply.PackInfoList)
                                {
                                    PackBaseInfo pgTemp = pg;
                                    for (int i = 0; i < packInfoListTemp.Count; i++)
                                    {
                                        PackBaseInfo pg1 = packInfoListTemp[i];
                                        if (pg1.PackCode == pgTemp.PackCode)
                                            packInfoListTemp.Remove(pg1);
                                    }
                                }
                            }

                        }
                        else if (tempApply.AuditStatus == "00" || tempApply.AuditStatus == "02")
                        {
                            notAuditPassList.Add(tempApply);
                        }                                          
                    }
                }

                // _packInfoList holds every pack not taken by a "01" application, including packs
                // that are skipped further down.
                _packInfoList = packInfoListTemp;

                // checkedAll stays true when every created control starts checked, and also when
                // no control is created at all. isNotApply is reset after each skipped pack so the
                // next pack starts clear.
                bool checkedAll = true;
                bool isNotApply = false;
                foreach (var item in packInfoListTemp)
                {
                    var pg = item;
                    // Example: if a "00" application covers pack P2, the inner loops find P2 and
                    // set isNotApply, and continue skips creating its control.
                    if (notAuditPassList != null && notAuditPassList.Count > 0)
                    {
                        //在联合体报名待审核或者审核通过情况下，已报名的改包件不显示
                        foreach (ApplyInfo applyInfo in notAuditPassList)
                        {
                            foreach (PackBaseInfo packBaseInfo in applyInfo.PackInfoList)
                            {
                                if (packBaseInfo.PackCode == pg.PackCode)
                                {
                                    isNotApply = true;
                                    break;
                                }

                            }
                            if (isNotApply)
                            {
                                break;
                            }
                        }
                        if (isNotApply)
                        {
                            isNotApply = false;
                            continue;
                        }
                    }

                    // Each pack control gets an empty ApplyInfo, and its checkbox is wired to
                    // cbPackInfo_CheckedChanged so the select-all box follows it.
                    ApplyInfo apply = new ApplyInfo();
                    CtrlPackInfo pi = new CtrlPackInfo(this._bulletinInfo, pg, apply);
                    pi.cbPackInfo.CheckedChanged += new EventHandler(cbPackInfo_CheckedChanged);

                    if (!pi.cbPackInfo.Checked)
                    {
                        checkedAll = false;
                    }

                    this.pnlPackList.Controls.Add(pi);
                    this.pnlPackList.Visible = true;
                    pnlPackInfo.Visible = true;
                }

                // The handler is detached while the select-all box is set from the packs, so
                // setting it does not run cbSelectAll_CheckedChanged.
                cbSelectAll.CheckedChanged -= new EventHandler(cbSelectAll_CheckedChanged);
                cbSelectAll.Checked = checkedAll;
                cbSelectAll.CheckedChanged += new EventHandler(cbSelectAll_CheckedChanged);
                // The label counts the created controls, not _packInfoList. Example: with 5
                // bulletin packs, one taken by a "01" application and one skipped for a "00" one,
                // _packInfoList has 4, which is more than 3, so the label appears and shows 3.
                if (this._packInfoList.Count > 3)
                {
                    string NotApply = "未报名"; Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_notApply", ref NotApply);

                    this.lblPackCount.Visible = true;
                    this.lblPackCount.Text = "（"+ NotApply + this.pnlPackList.Controls.Count.ToString() + _packCallName + "）";
                }
                else
                {
                    this.lblPackCount.Visible = false;
                }
                // The grid of existing applications is offered only when there are any. This whole
                // block runs only when at least one pack is left after the removals.
                if (_applyInfoList != null && this._applyInfoList.Count > 0)
                {
                    this.lblShowApplyInfo.Visible = true;
                    InitionGridApplyInfo(_applyInfoList);
                }
                else
                {
                    this.lblShowApplyInfo.Visible = false;
                }
            }
            // Walks the applications in order. A "01" application fills the non-empty contact
            // fields and the loop goes on. The first "00" or "02" application fills them, loads
            // its attachments and ends the loop. Example: with a "01" entry followed by a "00"
            // entry, any non-empty values of the "00" entry win, and only its files are shown.
            if (_applyInfoList != null && this._applyInfoList.Count > 0)
            {
                foreach (ApplyInfo item in this._applyInfoList)
                {
                    ApplyInfo applyInfo = item;
                    if (applyInfo.AuditStatus == "00" || applyInfo.AuditStatus=="02")
                    {
                        if (!string.IsNullOrEmpty(applyInfo.Linker)) this.txtlink.Text = applyInfo.Linker;
                        if (!string.IsNullOrEmpty(applyInfo.Email)) this.txtMail.Text = applyInfo.Email;
                        if (!string.IsNullOrEmpty(applyInfo.LinkTel)) this.txtTel.Text = applyInfo.LinkTel;
                        if (!string.IsNullOrEmpty(applyInfo.IDcard)) this.txtID.Text = applyInfo.IDcard;

                        var apply = new ApplyDetailInfo();
                        // CopyValue reads the registration whose attachments are listed below.
                        apply.CopyValue(applyInfo, this._bulletinInfo);

                        // The attachment panel and both history id lists are rebuilt from this one
                        // application, so ids from earlier loads do not stay behind.
                        this.flowAttachment.Controls.Clear();
                        this._historyAttenchmentIdList.Clear();
                        this._historyComboAttenchmentIdList.Clear();
                        if (applyInfo.AttachmentFileList != null && applyInfo.AttachmentFileList.Count > 0)
                        {
                            foreach (AttachmentFile attachmentFile in applyInfo.AttachmentFileList)
                            {
                                AttachmentFile af = attachmentFile;
                                var ctrl = new CtrlAttachmentDown(af, apply, true);
                                ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                                this.flowAttachment.Controls.Add(ctrl);
                                // FileIds of the shown attachments go into
                                // _historyAttenchmentIdList. Ordinary files and combo files use
                                // separate delete handlers and separate id lists.
                                this._historyAttenchmentIdList.Add(af.FileId);
                            }
                        }
                        if (applyInfo.comboFileList != null && applyInfo.comboFileList.Count > 0)
                        {
                            foreach (AttachmentFile attachmentFile in applyInfo.comboFileList)
                            {
                                AttachmentFile af = attachmentFile;
                                var ctrl = new CtrlAttachmentDown(af, apply, true);
                                ctrl.delAttachmentEvent += new EventHandler(ctrl_delComboAttachmentEvent);
                                this.flowLayoutPanelComboFile.Controls.Add(ctrl);
                                this._historyComboAttenchmentIdList.Add(af.FileId);
                            }
                        }
                        break;
                    }
                    else if (applyInfo.AuditStatus == "01")
                    {
                        if (!string.IsNullOrEmpty(applyInfo.Linker)) this.txtlink.Text = applyInfo.Linker;
                        if (!string.IsNullOrEmpty(applyInfo.Email)) this.txtMail.Text = applyInfo.Email;
                        if (!string.IsNullOrEmpty(applyInfo.LinkTel)) this.txtTel.Text = applyInfo.LinkTel;
                        if (!string.IsNullOrEmpty(applyInfo.IDcard)) this.txtID.Text = applyInfo.IDcard;
                    }

                }
            }
            else
            {
                // With no earlier applications, the contact fields come from LoadApplyUser
                // instead.
                LoadApplyUser();
            }
            // When CheckIsAllPacksApplyed reports true, input controls are disabled, the cancel
            // button replaces close and the form switches to the application view. Setting
            // cbSelectAll here runs its handler, since the handler is attached at this point.
            if (CheckIsAllPacksApplyed())
            {
                SetCanApplyControlsStatus(false);
                cbSelectAll.Checked = true;
                btnCancel.Visible = true;
                btnClose.Visible = false;
                ChangeApplyStatusForm();
                this.lblShowApplyInfo.Visible = false;
            }

        }

        #region 事件处理

        /// <summary>
        /// Keeps cbSelectAll matched to the pack boxes. Unchecking a pack clears cbSelectAll with
        /// its handler detached, so the other packs stay checked. An unchecked box takes this first
        /// branch, so the lists are trimmed by GetPackList, which btnApply_Click runs first.
        /// </summary>
        private void cbPackInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox cb = sender as CheckBox;
                if (!cb.Checked)
                {
                    this.cbSelectAll.CheckedChanged -= new EventHandler(cbSelectAll_CheckedChanged);
                    this.cbSelectAll.Checked = false;
                    this.cbSelectAll.CheckedChanged += new EventHandler(cbSelectAll_CheckedChanged);
                }
                else
                {
                    // Every control in the panel is a CtrlPackInfo, as InitiaPackInfoUI adds only
                    // those. cbSelectAll becomes checked once every pack box is checked, and this
                    // assignment runs its handler.
                    bool b = true;
                    foreach (CtrlPackInfo item in this.pnlPackList.Controls)
                    {
                        if (!item.cbPackInfo.Checked)
                        {
                            b = false;
                            break;
                        }
                    }
                    this.cbSelectAll.Checked = b;
                    // The checkbox Tag is read as the pack's PackBaseInfo to get its code and
                    // stage id.
                    PackBaseInfo pkinfo = cb.Tag as PackBaseInfo;
                    string packCode = pkinfo.PackCode;
                    string stageId = pkinfo.StageId;
                    if (cb.Checked)
                    {
                        // Codes are added only when absent, so each code appears once in
                        // _packCodeList.
                        if (!this._packCodeList.Contains(packCode))
                        {
                            this._packCodeList.Add(packCode);
                        }

                        // Stage ids are kept once each.
                        if (!this._packStageIdList.Contains(stageId))
                        {
                            this._packStageIdList.Add(stageId);
                        }
                    }
                    else
                    {
                        if (this._packCodeList.Contains(packCode))
                        {
                            this._packCodeList.Remove(packCode);
                        }
                        if (_packStageIdList.Contains(stageId))
                        {
                            _packStageIdList.Remove(stageId);
                        }
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Checks the contact fields in a fixed order (contact, phone, mail, ID card) and stops at
        /// the first failure. On failure it shows that field's star and hint, focuses its text box
        /// and returns false. The empty checks use trimmed text, while the format checks match the
        /// untrimmed text against the tel, mail and id patterns.
        /// </summary>
        private bool CheckApplyInfo()
        {
            if (this.txtlink.Text.Trim() == "")
            {
                this.lblLinkStart.Visible = true;
                this.lblLinkHint.Visible = true;
                // The literal is the fallback text, passed by ref to the language lookup so a
                // localized text for the key can replace it. Every message in this file follows
                // the same pattern.
                string lblLinkHint = "联系人不能为空";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblLinkHint", ref lblLinkHint);
                this.lblLinkHint.Text = lblLinkHint;
                this.txtlink.Focus();
                return false;
            }
            else if (this.txtTel.Text.Trim() == "")
            {
                this.lblLinkTelStar.Visible = true;
                this.lblLinkTelHint.Visible = true;
                string hint = "手机号码不能为空";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblLinkTelHintNotNull", ref hint);
                this.lblLinkTelHint.Text = hint;
                this.txtTel.Focus();
                return false;
            }
            else if (!Regex.IsMatch(this.txtTel.Text, tel))
            {
                this.lblLinkTelStar.Visible = true;
                this.lblLinkTelHint.Visible = true;
                string lblLinkTelHint = "手机号码格式不正确";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblLinkTelHint", ref lblLinkTelHint);
                this.lblLinkTelHint.Text = lblLinkTelHint;
                this.txtTel.Focus();
                return false;
            }
            else if (this.txtMail.Text.Trim() == "")
            {
                this.lblMailStar.Visible = true;
                this.lblMailHint.Visible = true;
                string hint = "邮箱不能为空";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblMailHintNotNull", ref hint);
                this.lblMailHint.Text = hint;
                this.txtMail.Focus();
                return false;
            }
            else if (!Regex.IsMatch(this.txtMail.Text, mail))
            {
                this.lblMailStar.Visible = true;
                this.lblMailHint.Visible = true;
                string lblMailHint = "邮箱格式不正确";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblMailHint", ref lblMailHint);
                this.lblMailHint.Text = lblMailHint;
                this.txtMail.Focus();
                return false;
            }
            else if (this.txtID.Text.Trim() == "")
            {
                this.lblIDStar.Visible = true;
                this.lblIDHint.Visible = true;
                string hint = "身份证号不能为空";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblIDHintNotNull", ref hint);
                this.lblIDHint.Text = hint;
                this.txtID.Focus();
                return false;
            }
            else if (!Regex.IsMatch(this.txtID.Text, id))
            {
                this.lblIDStar.Visible = true;
                this.lblIDHint.Visible = true;
                string lblIDHint = "身份证格式不正确";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblIDHint", ref lblIDHint);
                this.lblIDHint.Text = lblIDHint;
                this.txtID.Focus();
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Returns true when at least one enabled pack box is checked. Disabled boxes do not count,
        /// so checked boxes that are all disabled fail the pack check in btnApply_Click.
        /// </summary>
        private bool CheckPackCheched()
        {
            foreach (CtrlPackInfo item in this.pnlPackList.Controls)
            {
                if (item.cbPackInfo.Enabled && item.cbPackInfo.Checked)
                {
                    return true;
                }
            }
            return false;
        }




        /// <summary>
        /// Runs only for combo apply with earlier applications. Applications with ComboApplyType
        /// "02" are collected and a FrmPrompt is shown. The form closes when the bulletin has no
        /// packs or when there are as many of these applications as bulletin packs; otherwise the
        /// prompt gets the list and the form stays open.
        /// </summary>
        private void FrmApply_Load(object sender, EventArgs e)
        {
            if (this._applyInfoList != null && this._applyInfoList.Count > 0)
            {
                List<ApplyInfo> comboApplyList = null;
                if (this.isComboApply)
                {
                    bool isComboPack = false;
                    comboApplyList = new List<ApplyInfo>();
                    foreach (var item in _applyInfoList)
                    {
                        if (item.ComboApplyType == "02")
                        {
                            comboApplyList.Add(item);
                            isComboPack = true;
                        }

                    }
                    if (isComboPack)
                    {
                        if (!_bulletinInfo.HasPack)
                        {
                            FrmPrompt pr = new FrmPrompt(false, null);
                            pr.ShowDialog(this);
                            this.Close();

                        }
                        else if (comboApplyList.Count == this._bulletinInfo.PackInfoList.Count)
                        {
                            FrmPrompt pr = new FrmPrompt(true, null);
                            pr.ShowDialog(this);
                            this.Close();
                        }
                        else
                        {
                            FrmPrompt pr = new FrmPrompt(true, comboApplyList);
                            pr.ShowDialog(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches between the apply view and the application view, then moves focus to
        /// pnlProjectName.
        /// </summary>
        private void lblShowApplyInfo_Click(object sender, EventArgs e)
        {
            ChangeApplyStatusForm();
            pnlProjectName.Focus();
        }

        /// <summary>
        /// The current mode is read from the label text. When it shows the localized "查看报名情况" text,
        /// the form switches to the application view; otherwise it returns to the apply view.
        /// btnApply.Tag becomes "Update" or "Submit", and btnApply_Click skips the pack check for
        /// "Update".
        /// </summary>
        private void ChangeApplyStatusForm()
        {
            string returnApply = "查看报名情况";
            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblShowApplyInfo", ref returnApply);
            if (this.lblShowApplyInfo.Text == returnApply)
            {
                this.UpdateTxtBox(false);
                string look = "返回报名"; Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_returnApply", ref look);

                this.lblShowApplyInfo.Text = look;
                this.pnlPackInfo.Visible = false;
                this.panelApplyInfo.Visible = true;
                // The first application is selected and the grid is moved into panel4. The detail
                // panel is hidden and pnlMain fills the form.
                this.olvApplyInfo.SelectedIndex = 0;
                this.panel4.Controls.Add(this.olvApplyInfo);
                this.panelApplyDetail.Visible = false;
                this.pnlMain.Dock = DockStyle.Fill;
                btnApply.Tag = "Update";
            }
            else
            {
                this.UpdateTxtBox(true);
                this.lblShowApplyInfo.Text = returnApply;
                this.pnlPackInfo.Visible = true;
                // Leaving the application view drops the selected object and clears the pending
                // attachment, combo and org code lists, so the next apply starts without them.
                this._currrentObj = null;
                this.olvApplyInfo.SelectedIndex = -1;
                this.flowAttachment.Controls.Clear();
                this._attachementList.Clear();
                flowLayoutPanelCombo.Controls.Clear();
                flowLayoutPanelComboFile.Controls.Clear();
                _ComboattachementList.Clear();
                _orgCodeList.Clear();

                btnApply.Tag = "Submit";
            }

        }

        /// <summary>
        /// With isEnable false, the contact fields and panels are locked, the required stars are
        /// hidden and lblPackCurrent is shown; true does the reverse. The agreement box is
        /// unchecked either way, so it must be checked again after each switch.
        /// </summary>
        private void UpdateTxtBox(bool isEnable)
        {
            this.lblPackCurrent.Visible = !isEnable;
            this.lblIDStar.Visible = isEnable;
            this.lblLinkStart.Visible = isEnable;
            this.lblLinkTelStar.Visible = isEnable;
            this.lblMailStar.Visible = isEnable;
            this.txtlink.Enabled = isEnable;
            this.txtID.Enabled = isEnable;
            this.txtMail.Enabled = isEnable;
            this.txtTel.Enabled = isEnable;
            this.cbAcceptAgreement.Enabled = isEnable;
            this.panelEx3.Enabled = isEnable;
            this.cbAcceptAgreement.Checked = false;
            this.panelEx5.Enabled = isEnable;
            // panelEx7 stays disabled while radioBtnComboNo is checked, whatever isEnable is.
            if (radioBtnComboNo.Checked)
            {
                this.panelEx7.Enabled = false;
            }
            else
            {
                this.panelEx7.Enabled = isEnable;
            }

        }

        #region 报名信息的检查，获取，上传




        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs its checks in order, and each failure returns, mostly after showing a message: pack
        /// selection, contact fields, required attachments, combo partners and files, then the CA
        /// certificate. Only when all pass does the upload start on a new thread, so zipping and
        /// transfer do not block the UI thread.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // GetPackList runs first so _packCodeList and _packStageIdList match the boxes before
            // anything is checked or sent.
            GetPackList();

            if (_bulletinInfo.HasPack)
            {
                // A pack selection is required only for bulletins with packs, and not in the
                // "Update" mode set by ChangeApplyStatusForm.
                if (btnApply.Tag.ToString() != "Update")
                {
                    if (!CheckPackCheched())
                    {
                        string msg3 = "请选择要报名的";
                        Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg3", ref msg3);
                        FrmMessage.ShowModal(msg3+ _packCallName);
                        return;
                    }
                }
            }
            if (!CheckApplyInfo())
            {
                string msg4 = "请完善报名信息";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg4", ref msg4);
                FrmMessage.ShowModal(msg4);
                return;
            }

            // The system config decides whether an attachment is mandatory. The count covers the
            // attachment controls shown, including ones loaded from an earlier application.
            if (SettingConfig.SystemConfigManager().GetApplyFileIsMust() && flowAttachment.Controls.Count == 0)
            {
                string msg5 = "请添加报名附件后再提交报名信息！";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg5", ref msg5);
                FrmMessage.ShowModal(msg5);
                return;
            }

            if (isComboApply)
            {
                // With the combo option set to yes, at least one combo partner control and one
                // combo agreement file control must be present.
                if (this.radioBtnComboYes.Checked)
                {
                    if (flowLayoutPanelCombo.Controls.Count < 1)
                    {
                        string msg6 = "请添加联合体";
                        Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg6", ref msg6);
                        FrmMessage.ShowModal(msg6);
                        return;
                    }

                    if (flowLayoutPanelComboFile.Controls.Count < 1)
                    {
                        string msg7 = "请添加联合体协议扫描件";
                        Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg7", ref msg7);
                        FrmMessage.ShowModal(msg7); return;
                    }
                }
            }



            if (_bulletinInfo.IsMustApplyByCA)
            {
                try
                {
                    // The setting is compared to "true" without regard to case. Any other value
                    // skips the certificate checks even though IsMustApplyByCA holds.
                    string canotUseCA = SettingConfig.SystemConfigManager().GetAppSettingsIsBidValidateCA().ToLower();
                    if (canotUseCA == "true")
                    {
                        var ca = this.GetCAHelperInstance(true);
                        if (ca == null)
                        {
                            string msg8 = "初始化CA库失败，请安装CA或修复CA驱动！";
                            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg8", ref msg8);
                            FrmMessage.ShowModal(msg8);
                            return;
                        }

                        // An empty certificate id, an expiry check of -1 or an empty signature of
                        // a fixed sample string each stop the apply, with no message shown here.
                        if (string.IsNullOrEmpty(ca.GetCurrentCertID()))
                        {
                            return;
                        }

                        if (ca.CheckCertExpire() == -1)
                        {
                            return;
                        }

                        if (string.IsNullOrEmpty(ca.SignData("123")))
                        {
                            return;
                        }

                        // The certificate's organisation name must contain the user's
                        // OrganizationName as a substring, so a longer name in the certificate
                        // still passes.
                        string org = ca.GetOrgName();
                        string org2 = _userInfo.OrganizationName;
                        if (!org.Contains(org2))
                        {
                            string sw = "CA证书机构名称与当前用户机构名称不一致，无法完成报名！";
                            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg9", ref sw);
                            FrmMessage.ShowModal(sw);
                            return;
                        }

                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception in the CA steps is logged and shown with its message, and the
                    // apply stops.
                    LogHelper.WriteLog(ex.Message, ex);
                    string msg = "CA证书验证失败，无法完成报名！";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg10", ref msg);
                    FrmMessage.ShowModal(msg + "\r\n" + ex.Message);
                    return;
                }
            }
            // The worker thread changes the UI only through Invoke.
            Thread te = new Thread(this.StartNewThreadUploadFileMethord);
            te.Start();
        }

        /// <summary>
        /// Builds a new CAHelper for the selected CA id on each call and returns null when its COM
        /// object fails to initialise. Otherwise it loads the certificate id if none is held yet.
        /// </summary>
        public CAHelper GetCAHelperInstance(bool isShowForm)
        {
            CAHelper ca = null;
            if (ca == null)
            {
                ca = new CAHelper(ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                if (!ca.CAComObjInitSuccess)
                {
                    return null;
                }
            }
            else
            {
                if (isShowForm || !ca.HasSelectCA())
                {
                    ca.InitCaObject(ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                }
            }
            if (!ca.HasCertId())
                ca.GetCertID();
            return ca;
        }
        #endregion

        /// <summary>
        /// Matches both lists to the enabled pack boxes. Disabled boxes are skipped, so their
        /// entries stay as they are. A checked box adds its code and stage id once, and an
        /// unchecked box removes its code.
        /// </summary>
        private void GetPackList()
        {
            foreach (CtrlPackInfo item in this.pnlPackList.Controls)
            {
                if (item.cbPackInfo.Enabled)
                {
                    PackBaseInfo pkinfo = item.cbPackInfo.Tag as PackBaseInfo;
                    string packCode = pkinfo.PackCode;
                    string stageId = pkinfo.StageId;
                    if (item.cbPackInfo.Checked)
                    {
                        if (!this._packCodeList.Contains(packCode))
                        {
                            this._packCodeList.Add(packCode);
                        }

                        if (!this._packStageIdList.Contains(stageId))
                        {
                            this._packStageIdList.Add(stageId);
                        }
                    }
                    else
                    {
                        if (this._packCodeList.Contains(packCode))
                        {
                            this._packCodeList.Remove(packCode);
                        }
                        // A stage id is removed only when no other enabled, checked box shares it.
                        // Example: if P1 and P2 are both in stage S, unchecking P1 while P2 stays
                        // checked keeps S in the list.
                        if (_packStageIdList.Contains(stageId) && !this.pnlPackList.Controls.OfType<CtrlPackInfo>().Any(p => p.cbPackInfo.Enabled && p.cbPackInfo.Checked && (p.cbPackInfo.Tag as PackBaseInfo).StageId == stageId))
                        {
                            _packStageIdList.Remove(stageId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the trimmed contact fields into _ApplyDetailInfo. It then joins the pack codes
        /// and stage ids of its PackInfoList with commas, in list order.
        /// </summary>
        private void GetUpDateinfo(out string PackCodestr, out string stageIdStr)
        {
            PackCodestr = "";
            stageIdStr = "";
            this._ApplyDetailInfo.Email = this.txtMail.Text.Trim();
            this._ApplyDetailInfo.IDcard = this.txtID.Text.Trim();
            this._ApplyDetailInfo.Linker = this.txtlink.Text.Trim();
            this._ApplyDetailInfo.LinkTel = this.txtTel.Text.Trim();
            StringBuilder pkstr = new StringBuilder();
            StringBuilder stageIdstr = new StringBuilder();
            foreach (PackBaseInfo item in this._ApplyDetailInfo.PackInfoList)
            {
                pkstr.Append(item.PackCode);
                pkstr.Append(",");

                stageIdstr.Append(item.StageId);
                stageIdstr.Append(",");
            }
            // The trailing comma is cut off, so packs A and B give "A,B". This expects at least
            // one pack, since the cut removes one character from the built string.
            PackCodestr = pkstr.ToString();
            PackCodestr = PackCodestr.Substring(0, PackCodestr.Length - 1);
            stageIdStr = stageIdstr.ToString();
            stageIdStr = stageIdStr.Substring(0, stageIdStr.Length - 1);
        }







        /// <summary>
        /// Runs on a worker thread. Through Invoke it first disables the form and, for CA
        /// bulletins, shows the progress panel at 0. With pending attachments it zips them and
        /// starts the upload, whose events carry on from there. Without attachments it goes
        /// straight to the combo upload or SubmitResult.
        /// </summary>
        private void StartNewThreadUploadFileMethord()
        {
            this.Invoke(new MethodInvoker(delegate ()
            {
                SetDoingOrDidUI(false);
                if (_bulletinInfo.IsMustApplyByCA)
                {
                    this.lblUploading.Refresh();
                    this.progressBarDownLoad.Value = 0;
                    this.pnlUpload.Visible = true;
                    this.pnlUpload.BringToFront();
                }

            }));
            if (_attachementList != null && _attachementList.Count != 0)
            {

               
               
                    // The progress prefix is kept in a field so uploadFile_ProgressChanged and
                    // FileUpload_FileTranOver can add the percentage to it.
                    this.lblPostProgressInfo = "正在上传附件，提交报名信息....";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_lblUploading", ref lblPostProgressInfo);
                this.Invoke(new MethodInvoker(delegate()
                {

                    this.lblUploading.Text = lblPostProgressInfo;
                    this.lblUploading.BringToFront();


                }));


               
              

                // The zip has a fixed name in the user's temp folder, and any file left there from
                // an earlier run is deleted first.
                var temppath = Path.GetTempPath();


                var zipfilepath = Path.Combine(temppath, "applyAttachmentFile.zip");


                if (Directory.Exists(temppath))
                {

                    try
                    {
                        if (File.Exists(zipfilepath))
                        {
                            File.Delete(zipfilepath);
                        }

                        ZipFile zippedfilehelper = new ZipFile();
                        zippedfilehelper.ZipFiles(this._attachementList, zipfilepath);

                        // A new relation id in "N" format (32 hex digits, no hyphens) ties this
                        // upload to the submission. FileUpload_FileTranOver starts the combo
                        // upload without making a new id, so both uploads share it.
                        _signUpRelationId = Guid.NewGuid().ToString("N");
                        uploadFile = _frmMainControl.UploadApplyAttachmentFile(zipfilepath, _userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword, _signUpRelationId, _bulletinInfo.TenderNo, _bulletinInfo.TenderNoNumber);
                        // The handlers are attached before UploadFile is called, so progress,
                        // completion and errors of this transfer all reach the form.
                        uploadFile.FileTransferException += new Comm.Library.FileTransfer.FileTransferException(FileUpload_FileTransferException);
                        uploadFile.FileTranOver += new FileTranOver(FileUpload_FileTranOver);
                        uploadFile.ProgressChanged += new ProgressChangedEventHandler(uploadFile_ProgressChanged);
                        uploadFile.UploadFile();
                    }
                    catch (Exception ex)
                    {
                        // Errors while zipping or starting the upload go through the same handler
                        // as transfer errors, which restores the form and shows the message.
                        bool abort = false;
                        FileUpload_FileTransferException(this, ex, ref abort);
                    }

                }


            }
            else
            {
                if (isComboApply)
                {

                    // Without attachments, the combo upload still gets a fresh relation id before
                    // its own thread starts.
                    _signUpRelationId = Guid.NewGuid().ToString("N");
                    Thread te = new Thread(this.StartNewThreadUploadComboFileMethord);
                    te.Start();
                }
                else
                {
                    // SubmitResult is called on this worker thread.
                    SubmitResult();
                }

            }
        }
        /// <summary>
        /// Progress text prefix, written by the worker thread and read by the progress and
        /// completion handlers.
        /// </summary>
        private string lblPostProgressInfo = "";
        /// <summary>
        /// Moves to the UI thread through Invoke. The percentage is cut to an integer, so 57.9
        /// shows as 57% on both the label and the progress bar.
        /// </summary>
        private void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.Invoke(new MethodInvoker(delegate()
            {
                this.lblUploading.Text = lblPostProgressInfo + ((int)progressPercentage).ToString() + "%";
                this.progressBarDownLoad.Value = (int)progressPercentage;
            }));
        }


        /// <summary>
        /// With false, the inputs are locked and the apply button is greyed for the upload. With
        /// true, they are unlocked and the button's colour is restored.
        /// </summary>
        private void SetDoingOrDidUI(bool b)
        {
            this.panelEx3.Enabled = b;
            this.btnApply.Enabled = b;
            if (b)
            {
                this.btnApply.BackColor = Color.FromArgb(0, 137, 229);
            }
            else
            {
                this.btnApply.BackColor = Color.DarkGray;
            }
            this.btnCancel.Enabled = b;
            this.panelEx3.Enabled = b;
            this.cbSelectAll.Enabled = b;
            this.pnlPackInfo.Enabled = b;
            this.pnlProjectName.Enabled = b;
            this.txtlink.Enabled = b;
            this.txtID.Enabled = b;
            this.txtMail.Enabled = b;
            this.txtTel.Enabled = b;
            this.cbAcceptAgreement.Enabled = b;
            this.flowAttachment.Enabled = b;
            this.lblAcceptAgreement.Enabled = b;
            this.panelEx5.Enabled = b;
            this.panelEx7.Enabled = b;
            this.flowLayoutPanelComboFile.Enabled = b;
        }


        /// <summary>
        /// Restores the form on the UI thread and shows the error. Invoke waits for that dialog to
        /// close before abort is set to true, which tells the transfer to stop.
        /// </summary>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            this.Invoke(new MethodInvoker(delegate ()
            {
                if (_bulletinInfo.IsMustApplyByCA)
                {
                    this.pnlUpload.Visible = false;
                }
                SetDoingOrDidUI(true);
                FrmMessage.ShowModal(exception.Message);
            }));
            abort = true;
        }

        /// <summary>
        /// Sets the label to 100% and holds the UI thread for one second. It then either starts the
        /// combo upload on a new thread or calls SubmitResult on the thread that raised this event.
        /// </summary>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            MethodInvoker dd = new MethodInvoker(() =>
            {
                lblUploading.Text = lblPostProgressInfo + "100%";
                Thread.Sleep(1000);
            });
            this.Invoke(dd);

            if (isComboApply)
            {
                Thread te = new Thread(this.StartNewThreadUploadComboFileMethord);
                te.Start();
            }
            else
            {
                SubmitResult();
            }
        }




    }
}
