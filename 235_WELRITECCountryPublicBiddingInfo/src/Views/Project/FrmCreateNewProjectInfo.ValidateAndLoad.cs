/*
 * Validates the new-project form and copies it into
 * GlobalVariable.Manager.CurrentCountryTenderProject, and fills the form back from that same
 * object. LoadingModelDataBeforeLeave runs its checks in a fixed order: platform, project code,
 * organize form, required fields, fund sources, fund formats, then each section control. Only
 * after every check passes does it overwrite the shared project. ShowViewData does the reverse
 * mapping and builds one CtrlTenderer per stored section. The project code comes from
 * _asynchLoader under pool TenderNo: AsyncLoadData fetches it and AsynchLoadDataComplete routes it
 * into txtTenderProjectCode, which the leave check later requires to be non-empty.
 */
using Comm.Library.Asynchronous;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.CountryPublicBiddingInfo.Common.Functions;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.CountryPublicBiddingInfo.Views.Bulletins;
using WELRITEC.JsonHelper;
using WELRITEC.PublicBiddingInfoService.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Project
{
    public partial class FrmCreateNewProjectInfo : Form
    {
        #region Common Functions
        /// <summary>
        /// Returns true when the form may be left and the shared project has been updated. Returns
        /// false after focusing the offending control, and in that case the shared project is left
        /// untouched.
        /// </summary>
        public bool LoadingModelDataBeforeLeave(Object sender, EventArgs e)
        {
            //清空文本框中的非法字符
            IllegalCharacter.DeleteTextBoxIllegalCharacter(this);

            // A read-only form skips every check and the write-back and reports success, so the
            // shared project keeps whatever it already held.
            if(_isReadOnly)
            {
                return true;
            }

            DateTime startTime = DateTime.Now;

            // If ShouldChangePlatform reports true for the chosen area name, leaving is refused
            // before any field is checked or saved.
            if (FrmMainControl.Manager.ShouldChangePlatform(this.txtProjectAreaName.Text))
            {
                return false;
            }

            // The code is filled by the TenderNo pool, whose failures are only logged. An empty
            // box here is how a failed fetch is caught.
            if (string.IsNullOrEmpty(this.txtTenderProjectCode.Text.Trim()))
            {
                FrmMessage.ShowModal("招标项目编号生成失败");
                this.txtTenderProjectCode.Focus();
                return false;
            }

            // Rejects both an empty choice and the placeholder entry, which contains 请选择. The
            // message reuses label10's caption as the field name.
            if (cbbTenderOrg.Text == "" || cbbTenderOrg.Text.Contains("请选择"))
            {
                FrmMessage.ShowModal("请选择" + label10.Text);
                this.cbbTenderOrg.Focus();
                return false;
            }

            // Each key is the field caption used in the message. Each value is the box that is
            // checked. The first empty box in enumeration order gets focus and stops the loop.
            foreach (KeyValuePair<string, TextBox> item in _fieldsNeedCheck)
            {
                // Under 自行招标 the six agency boxes have been cleared and locked by
                // cbbTenderOrg_SelectedIndexChanged, so they are exempt from the required-field
                // check.
                if (cbbTenderOrg.Text == "自行招标")
                {
                    if (item.Value == txtTenderAgencyName
                        || item.Value == txtTenderAgencyCode
                        || item.Value == txtTenderAgencyAddress
                        || item.Value == txtTenderAgencyContactor
                        || item.Value == txtTenderAgencyPhoneNumber
                        || item.Value == txtTenderAgencyEmail)
                    {
                        continue;
                    }
                }

                if (string.IsNullOrEmpty(item.Value.Text.Trim()))
                {
                    FrmMessage.ShowModal(string.Format("{0}内容不能为空，请填写。", item.Key));
                    item.Value.Focus();
                    return false;
                }
            }

            bool f1 = !string.IsNullOrEmpty(txtStateFunds.Text.Trim()); //国有
            bool f2 = !string.IsNullOrEmpty(txtPrivateFunds.Text.Trim()); //私有
            bool f3 = !string.IsNullOrEmpty(txtForeignFunds.Text.Trim()); //境外
            bool f4 = !string.IsNullOrEmpty(txtSelfFunds.Text.Trim()); //自筹
            bool f5 = !string.IsNullOrEmpty(txtForeignGovAndBussFunds.Text.Trim()); //外国政府及企业投资
            bool f6 = !string.IsNullOrEmpty(txtOtherFunds.Text.Trim());
            // At least one of the six fund boxes must be non-blank after trimming. For example,
            // only txtSelfFunds = "50" gives f4 true, so isNotFill is false.
            bool isNotFill = !(f1 || f2 || f3 || f4||f5||f6);
            if (isNotFill)
            {
                FrmMessage.ShowModal("资金来源中必须填写一项");
                this.txtStateFunds.Focus();
                return false;
            }

            // Accepted forms are: an integer of 1 to 18 digits with no leading zero and an
            // optional fraction of 1 to 6 digits; "0" alone; a single digit followed by a fraction
            // of 1 to 6 digits; or the empty string. For example, "1200.5" and "0.25" pass, while
            // "012", "1." and "0.1234567" fail. Empty passes, so unused fund boxes are allowed.
            string regExpNum = "(^[1-9](\\d{0,17})?(\\.\\d{1,6})?$)|(^(0){1}$)|(^\\d\\.\\d{1,6}?$)|(^$)";

            if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtStateFunds.Text, regExpNum))
            {
                FrmMessage.ShowModal("国有资金内容不正确，请重新填写");
                this.txtStateFunds.Focus();
                return false;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtPrivateFunds.Text, regExpNum))
            {
                FrmMessage.ShowModal("私有资金内容不正确，请重新填写");
                this.txtPrivateFunds.Focus();
                return false;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtForeignFunds.Text, regExpNum))
            {
                FrmMessage.ShowModal("境外资金内容不正确，请重新填写");
                this.txtForeignFunds.Focus();
                return false;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtSelfFunds.Text, regExpNum))
            {
                FrmMessage.ShowModal("自筹资金内容不正确，请重新填写");
                this.txtSelfFunds.Focus();
                return false;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtForeignGovAndBussFunds.Text, regExpNum))
            {
                FrmMessage.ShowModal("外国政府及企业投资内容不正确，请重新填写");
                this.txtForeignGovAndBussFunds.Focus();
                return false;
            }

            // Each section control validates itself. The first failure stops the save, and no
            // message is shown from here.
            foreach (var t in _countryTenderInfos)
            {
                if (!t.CheckData())
                {
                    return false;
                }
            }

            #region 显示对象数据

            // Codes are taken from Tag or SelectedValue and display names from Text. ShowViewData
            // writes them back the same way.
            GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectCode = this.txtTenderProjectCode.Text;
            GlobalVariable.Manager.CurrentCountryTenderProject.InvestProjectCode = this.txtInvestProjectCode.Text;
            GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectName = this.txtProjectName.Text;
            GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectIndustriesType = (string)this.txtIndustryCategory.Tag;
            GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectIndustriesName = this.txtIndustryCategory.Text;

            GlobalVariable.Manager.CurrentCountryTenderProject.RegionCode = (string)this.txtProjectAreaName.Tag;
            GlobalVariable.Manager.CurrentCountryTenderProject.RegionName = this.txtProjectAreaName.Text;

            GlobalVariable.Manager.CurrentCountryTenderProject.TenderMode   = (string)cbbTenderType.SelectedValue;
            GlobalVariable.Manager.CurrentCountryTenderProject.TenderModeName = cbbTenderType.Text;

            GlobalVariable.Manager.CurrentCountryTenderProject.TenderOrganizeForm  = (string)cbbTenderOrg.SelectedValue;
            GlobalVariable.Manager.CurrentCountryTenderProject.TenderOrganizeFormName = cbbTenderOrg.Text;

            GlobalVariable.Manager.CurrentCountryTenderProject.TenderContent = (CData)this.textTenderContent.Text;
            GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectScale = this.txtTenderProjectScale.Text;
            GlobalVariable.Manager.CurrentCountryTenderProject.CreateTime = this.txtProjectCreateTime.Text;

            // Stored as "1" or "0", and ShowViewData tests for "1".
            GlobalVariable.Manager.CurrentCountryTenderProject.Isunion = this.rbIsUnionBidding.Checked ? "1" : "0";

            GlobalVariable.Manager.CurrentCountryTenderProject.StateFunds = this.txtStateFunds.Text;
            GlobalVariable.Manager.CurrentCountryTenderProject.PrivateFunds = this.txtPrivateFunds.Text;
            GlobalVariable.Manager.CurrentCountryTenderProject.ForeignFunds = this.txtForeignFunds.Text;
            GlobalVariable.Manager.CurrentCountryTenderProject.SelfFunds = this.txtSelfFunds.Text;
            GlobalVariable.Manager.CurrentCountryTenderProject.ForeignGovAndBussFunds = this.txtForeignGovAndBussFunds.Text;

            GlobalVariable.Manager.CurrentCountryTenderProject.OtherFunds = this.txtOtherFunds.Text;

            #region 标段

            // The list is reused or created, then rebuilt from the controls in panel order.
            // Clearing it first keeps repeated leaves from adding the same sections again.
            if (GlobalVariable.Manager.CurrentCountryTenderProject.TenderInfoList == null)
            {
                GlobalVariable.Manager.CurrentCountryTenderProject.TenderInfoList = new List<CountryTenderInfo>();
            }
            else
            {
                GlobalVariable.Manager.CurrentCountryTenderProject.TenderInfoList.Clear();
            }

            foreach (CtrlTenderer t in _countryTenderInfos)
            {
                GlobalVariable.Manager.CurrentCountryTenderProject.TenderInfoList.Add(t.GetCountryTenderInfo());
            }

            #endregion

            #region 招标人/拥有者/采购人

            // A new agency object replaces the previous one on every successful leave, even under
            // 自行招标, where the boxes hold empty strings.
            GlobalVariable.Manager.CurrentCountryTenderProject.TenderAgencyInfo = new CountryTenderAgencyInfo();
            GlobalVariable.Manager.CurrentCountryTenderProject.TenderAgencyInfo.TenderAgencyName = this.txtTenderAgencyName.Text;
            GlobalVariable.Manager.CurrentCountryTenderProject.TenderAgencyInfo.TenderAgencyCode = this.txtTenderAgencyCode.Text;
            GlobalVariable.Manager.CurrentCountryTenderProject.TenderAgencyInfo.TenderAgencyAddress = this.txtTenderAgencyAddress.Text;
            GlobalVariable.Manager.CurrentCountryTenderProject.TenderAgencyInfo.TenderAgencyContactor = this.txtTenderAgencyContactor.Text;
            GlobalVariable.Manager.CurrentCountryTenderProject.TenderAgencyInfo.TenderAgencyPhoneNumber = this.txtTenderAgencyPhoneNumber.Text;
            GlobalVariable.Manager.CurrentCountryTenderProject.TenderAgencyInfo.TenderAgencyEmail = this.txtTenderAgencyEmail.Text;

            #endregion

            GlobalVariable.Manager.CurrentCountryTenderProject.SuperviseDeptCode = txtSuperviseDeptCode.Text;
            GlobalVariable.Manager.CurrentCountryTenderProject.SuperviseDeptName = txtSuperviseDeptName.Text;

            #endregion

            return true;
        }

        /// <summary>
        /// Fills the controls from the shared project. TenderInfoList and TenderAgencyInfo must be
        /// non-null here, because both are dereferenced without checks.
        /// </summary>
        private void ShowViewData()
        {
            this.txtTenderProjectCode.Text = GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectCode;
            this.txtInvestProjectCode.Text = GlobalVariable.Manager.CurrentCountryTenderProject.InvestProjectCode;
            this.txtProjectName.Text = GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectName;
            this.txtIndustryCategory.Tag = GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectIndustriesType;
            this.txtIndustryCategory.Text = GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectIndustriesName;

            this.txtProjectAreaName.Tag = GlobalVariable.Manager.CurrentCountryTenderProject.RegionCode;
            this.txtProjectAreaName.Text = GlobalVariable.Manager.CurrentCountryTenderProject.RegionName;
            // SelectedValue is set first to pick the item by code, then Text is set to the stored
            // name.
            this.cbbTenderType.SelectedValue = GlobalVariable.Manager.CurrentCountryTenderProject.TenderMode;
            this.cbbTenderType.Text = GlobalVariable.Manager.CurrentCountryTenderProject.TenderModeName;

            this.cbbTenderOrg.SelectedValue = GlobalVariable.Manager.CurrentCountryTenderProject.TenderOrganizeForm;
            this.cbbTenderOrg.Text = GlobalVariable.Manager.CurrentCountryTenderProject.TenderOrganizeFormName;

            this.textTenderContent.Text = (string)GlobalVariable.Manager.CurrentCountryTenderProject.TenderContent;
            this.txtTenderProjectScale.Text = GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectScale;
            this.txtProjectCreateTime.Text = GlobalVariable.Manager.CurrentCountryTenderProject.CreateTime;

            // Any value other than "1", including null, leaves the radio button unchecked.
            this.rbIsUnionBidding.Checked = GlobalVariable.Manager.CurrentCountryTenderProject.Isunion == "1" ? true : false;

            this.txtStateFunds.Text = GlobalVariable.Manager.CurrentCountryTenderProject.StateFunds;
            this.txtPrivateFunds.Text = GlobalVariable.Manager.CurrentCountryTenderProject.PrivateFunds;
            this.txtForeignFunds.Text = GlobalVariable.Manager.CurrentCountryTenderProject.ForeignFunds;
            this.txtSelfFunds.Text = GlobalVariable.Manager.CurrentCountryTenderProject.SelfFunds;
            this.txtForeignGovAndBussFunds.Text = GlobalVariable.Manager.CurrentCountryTenderProject.ForeignGovAndBussFunds;

            this.txtOtherFunds.Text = GlobalVariable.Manager.CurrentCountryTenderProject.OtherFunds;

            //标段
            for (int i = 0; i < GlobalVariable.Manager.CurrentCountryTenderProject.TenderInfoList.Count; i++)
            {
                // One CtrlTenderer is created per stored section, in list order. Controls are
                // appended rather than replaced, so this expects _countryTenderInfos and
                // pnlTenderList to start empty.
                var tIndex = new CtrlTenderer(false,GlobalVariable.Manager.CurrentCountryTenderProject.TenderInfoList[i]);
                tIndex.ChangeNameCreateProject();
                tIndex.Dock = DockStyle.Top;
                _countryTenderInfos.Add(tIndex);
                this.pnlTenderList.Controls.Add(tIndex);
                // With DockStyle.Top the controls stack. The panel grows by each control's height
                // so that all of them stay visible. For example, three 120-pixel sections add 360
                // pixels.
                this.pnlTenderList.Height += tIndex.Height;
            }

            txtTenderAgencyName.Text = GlobalVariable.Manager.CurrentCountryTenderProject.TenderAgencyInfo.TenderAgencyName;
            txtTenderAgencyCode.Text = GlobalVariable.Manager.CurrentCountryTenderProject.TenderAgencyInfo.TenderAgencyCode;
            txtTenderAgencyAddress.Text = GlobalVariable.Manager.CurrentCountryTenderProject.TenderAgencyInfo.TenderAgencyAddress;
            txtTenderAgencyContactor.Text = GlobalVariable.Manager.CurrentCountryTenderProject.TenderAgencyInfo.TenderAgencyContactor;
            txtTenderAgencyPhoneNumber.Text = GlobalVariable.Manager.CurrentCountryTenderProject.TenderAgencyInfo.TenderAgencyPhoneNumber;
            txtTenderAgencyEmail.Text = GlobalVariable.Manager.CurrentCountryTenderProject.TenderAgencyInfo.TenderAgencyEmail;

            txtSuperviseDeptCode.Text = GlobalVariable.Manager.CurrentCountryTenderProject.SuperviseDeptCode;
            txtSuperviseDeptName.Text = GlobalVariable.Manager.CurrentCountryTenderProject.SuperviseDeptName;
        }
        #endregion

        #region 异步加载数据

        /// <summary>
        /// Requests a project code through pool TenderNo. A failure to start is only logged, which
        /// leaves txtTenderProjectCode empty.
        /// </summary>
        private void AsynchGetTenderNo()
        {
            try
            {
                LoaderObject loaderObject = new LoaderObject
                {
                    Pool = LoaderPool.TenderNo
                };
                this._asynchLoader.Start(loaderObject);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Writes the fetched code into txtTenderProjectCode. A null loader object leaves the box
        /// as it was. A non-string Data makes the cast throw, and that exception is logged.
        /// </summary>
        private void AsynchGetTenderNoComplete(ref LoaderObject loaderObject)
        {
            try
            {
                if (loaderObject == null)
                    return;
                //获得结果数据
                string data = (string)loaderObject.Data;
                this.txtTenderProjectCode.Text = data;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Fills loaderObject.Data according to its pool. Only TenderNo produces a value. DataFour
        /// and DataFive leave Data unset. An exception is logged and leaves Data as it was, so the
        /// form's project code stays empty.
        /// </summary>
        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            try
            {
                //根据Pool分池处理
                switch (loaderObject.Pool)
                {
                    case LoaderPool.TenderNo:
                        loaderObject.Data = FrmMainControl.Manager.GetTenderProjectCode();
                        break;
                    case LoaderPool.DataFour:
                        break;
                    case LoaderPool.DataFive:
                        break;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Routes a finished load by pool. Only TenderNo has a handler, and every other pool is
        /// ignored.
        /// </summary>
        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            //根据Pool分池处理
            switch (loaderObject.Pool)
            {
                case LoaderPool.TenderNo:
                    this.AsynchGetTenderNoComplete(ref loaderObject);
                    break;
                default:
                    return;
            }
        }

        #endregion

        #region 页面事件

        /// <summary>
        /// Opens the selector with member type "01". The six agency boxes are overwritten only when
        /// the dialog returns OK; any other result leaves them unchanged.
        /// </summary>
        private void btnTender_Click(object sender, EventArgs e)
        {
            try
            {
                string memberType = "01";

                var frm = new FrmSelectPurchaserOrAgent(memberType);
                DialogResult dialog = frm.ShowDialog();
                if (dialog == DialogResult.OK)
                {
                    this.txtTenderAgencyName.Text = frm.PurchaserOrOrgName;
                    this.txtTenderAgencyCode.Text = frm.PurchaserOrOrgCode;

                    this.txtTenderAgencyAddress.Text = frm.LinkerAddress;
                    this.txtTenderAgencyEmail.Text = frm.LinkerEmail;
                    this.txtTenderAgencyContactor.Text = frm.LinkerName;
                    this.txtTenderAgencyPhoneNumber.Text = frm.LinkerTel;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Focus starts on the project name. SetDouble is applied to the same five fund boxes that
        /// the regex checks on leave.
        /// </summary>
        private void FrmCreateNewProjectInfo_Shown(object sender, EventArgs e)
        {
            this.txtProjectName.Focus();

            txtStateFunds.SetDouble();
            txtPrivateFunds.SetDouble();
            txtForeignFunds.SetDouble();
            txtSelfFunds.SetDouble();
            txtForeignGovAndBussFunds.SetDouble();
        }
        #endregion

        /// <summary>
        /// Choosing 自行招标 stashes the agency values and then clears and locks the boxes. Leaving
        /// 自行招标 for any other option restores the stash, so switching back and forth keeps what was entered.
        /// The stash is overwritten each time 自行招标 is chosen.
        /// </summary>
        private void cbbTenderOrg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler reads the text from the sender rather than from cbbTenderOrg directly.
            ComboBox cb = sender as ComboBox;
            if (cb.Text == "自行招标")
            {
                TenderAgencyName = this.txtTenderAgencyName.Text;
                TenderAgencyCode = this.txtTenderAgencyCode.Text;
                TenderAgencyAddress = this.txtTenderAgencyAddress.Text;
                TenderAgencyContactor = this.txtTenderAgencyContactor.Text;
                TenderAgencyPhoneNumber = this.txtTenderAgencyPhoneNumber.Text;
                TenderAgencyEmail = this.txtTenderAgencyEmail.Text;


                this.txtTenderAgencyName.Text = "";
                this.txtTenderAgencyCode.Text = "";
                this.txtTenderAgencyAddress.Text = "";
                this.txtTenderAgencyContactor.Text = "";
                this.txtTenderAgencyPhoneNumber.Text = "";
                this.txtTenderAgencyEmail.Text = "";

                // Locks the agency panel so that nothing can be typed into boxes the leave check
                // skips under 自行招标.
                SetReadOnlyStyle(panelPartFourBody, true); 
                _wasSelfTendering = true;
            }
            else
            {
                // Restores only when the previous choice was 自行招标. Moving between two other
                // options keeps the current entries instead of reapplying an old stash.
                if (_wasSelfTendering)
                {
                    this.txtTenderAgencyName.Text =TenderAgencyName;
                    this.txtTenderAgencyCode.Text = TenderAgencyCode;
                    this.txtTenderAgencyAddress.Text = TenderAgencyAddress;
                    this.txtTenderAgencyContactor.Text = TenderAgencyContactor;
                    this.txtTenderAgencyPhoneNumber.Text = TenderAgencyPhoneNumber;
                    this.txtTenderAgencyEmail.Text = TenderAgencyEmail;
                    _wasSelfTendering = false;
                }

                // Any option other than 自行招标 unlocks the agency panel, whether or not a restore
                // happened.
                SetReadOnlyStyle(panelPartFourBody, false);
            }
        }

        /// <summary>
        /// Starts false. It is set when 自行招标 is chosen and cleared after the stash is restored, so
        /// each stash is restored at most once.
        /// </summary>
        private bool _wasSelfTendering;

        /// <summary>
        /// Designer components are released only on an explicit dispose, and the base Form cleanup
        /// always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
