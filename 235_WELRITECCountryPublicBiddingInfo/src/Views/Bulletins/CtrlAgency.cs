/*
 * A user control for editing a tender agency's name, credit code, address, contact, phone, email
 * and fax. When editing, the constructor copies a record into the text boxes through ShowViewData,
 * and GetCountryTenderAgencyInfo later builds a new record from them. CheckData checks the
 * required boxes, and the query button fills every box from a selection dialog. The layout methods
 * resize the docked panels for the two bulletin styles. ChangeToSelectionBulletin shows the fax
 * row, which the designer hides, and CheckIsChanged compares fax only while that row is visible.
 */
using WELRITEC.CountryPublicBiddingInfo.Views.Project;
using WELRITEC.PublicBiddingInfoService.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public partial class CtrlAgency : UserControl
    {
        /// <summary>
        /// Set only in edit mode; it stays null when the control is created as new.
        /// </summary>
        CountryTenderAgencyInfo _countryTenderAgencyInfo;
        bool _isNewCreate = false;
        /// <summary>
        /// InitializeComponent has to run first because ShowViewData writes into the text boxes it
        /// creates. When isNewCreate is true, the record argument is ignored and the boxes stay
        /// empty.
        /// </summary>
        public CtrlAgency(bool isNewCreate, CountryTenderAgencyInfo countryTenderAgencyInfo = null)
        {
            InitializeComponent();

            _isNewCreate = isNewCreate;

            if (!isNewCreate)
            {
                _countryTenderAgencyInfo = countryTenderAgencyInfo;
                ShowViewData(_countryTenderAgencyInfo);
            }
        }

        /// <summary>
        /// 数据显示
        /// </summary>
        /// <param name="countryTenderAgencyInfo"></param>
        public void ShowViewData(CountryTenderAgencyInfo countryTenderAgencyInfo)
        {
            // A null record is swapped for a fresh one, so the boxes show that record's default
            // values instead of throwing.
            if (countryTenderAgencyInfo == null)
            {
                countryTenderAgencyInfo = new CountryTenderAgencyInfo();
            }

            txtTenderAgencyName.Text = countryTenderAgencyInfo.TenderAgencyName;
            txtTenderAgencyCode.Text = countryTenderAgencyInfo.TenderAgencyCode;
            txtTenderAgencyAddress.Text = countryTenderAgencyInfo.TenderAgencyAddress;
            txtTenderAgencyContactor.Text = countryTenderAgencyInfo.TenderAgencyContactor;
            txtTenderAgencyPhoneNumber.Text = countryTenderAgencyInfo.TenderAgencyPhoneNumber;
            txtTenderAgencyEmail.Text = countryTenderAgencyInfo.TenderAgencyEmail;
            txtFax.Text = countryTenderAgencyInfo.Fax;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public CountryTenderAgencyInfo GetCountryTenderAgencyInfo()
        {
            // Each property is copied straight from its box with no trimming. Fax is included even
            // while its row is hidden.
            var countryTenderAgencyInfo = new CountryTenderAgencyInfo()
            {
                TenderAgencyName = txtTenderAgencyName.Text,
                TenderAgencyCode = txtTenderAgencyCode.Text,
                TenderAgencyAddress = txtTenderAgencyAddress.Text,
                TenderAgencyContactor = txtTenderAgencyContactor.Text,
                TenderAgencyPhoneNumber = txtTenderAgencyPhoneNumber.Text,
                TenderAgencyEmail = txtTenderAgencyEmail.Text,
                Fax = txtFax.Text
            };

            return countryTenderAgencyInfo;
        }

        #region 校验
        /// <summary>
        /// Fields are checked in screen order: name, code, address, contact, phone, email. The
        /// first empty one shows a message built from its label's text, gets focus, and stops the
        /// check. Fax is never checked, and whitespace-only text passes because only null or empty
        /// is rejected.
        /// </summary>
        internal bool CheckData()
        {
            if (String.IsNullOrEmpty(txtTenderAgencyName.Text))
            {
                FrmMessage.ShowModal(string.Format(lblAgencyName.Text + "不能为空，请填写。"));
                txtTenderAgencyName.Focus();
                return false;
            }
            else if (String.IsNullOrEmpty(txtTenderAgencyCode.Text))
            {
                FrmMessage.ShowModal(string.Format(lblAgencyCode.Text + "不能为空，请填写。"));
                txtTenderAgencyCode.Focus();
                return false;
            }
            else if (String.IsNullOrEmpty(txtTenderAgencyAddress.Text))
            {
                FrmMessage.ShowModal(string.Format(lblAgencyAddress.Text + "不能为空，请填写。"));
                txtTenderAgencyAddress.Focus();
                return false;
            }
            else if (String.IsNullOrEmpty(txtTenderAgencyContactor.Text))
            {
                FrmMessage.ShowModal(string.Format(lblAgencyContactor.Text + "不能为空，请填写。"));
                txtTenderAgencyContactor.Focus();
                return false;
            }
            else if (String.IsNullOrEmpty(txtTenderAgencyPhoneNumber.Text))
            {
                FrmMessage.ShowModal(string.Format(lblAgencyPhoneNumber.Text + "不能为空，请填写。"));
                txtTenderAgencyPhoneNumber.Focus();
                return false;
            }
            else if (String.IsNullOrEmpty(txtTenderAgencyEmail.Text))
            {
                FrmMessage.ShowModal(string.Format(lblAgencyEmail.Text + "不能为空，请填写。"));
                txtTenderAgencyEmail.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 快速查询采购人或代理机构信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTender_Click(object sender, EventArgs e)
        {
            try
            {
                string orgtype = "01";//01公共资源交易中心(非电子化),02政府采购代理机构（非电子化），03采购人（非电子化）

                var frmPurchaserOrAgent = new FrmSelectPurchaserOrAgent(orgtype);
                // The dialog is modal. Only an OK result overwrites all seven boxes, including fax
                // while it is hidden; any other result leaves them as they were.
                var result = frmPurchaserOrAgent.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    txtTenderAgencyName.Text = frmPurchaserOrAgent.PurchaserOrOrgName;
                    txtTenderAgencyCode.Text = frmPurchaserOrAgent.PurchaserOrOrgCode;
                    txtTenderAgencyAddress.Text = frmPurchaserOrAgent.LinkerAddress;
                    txtTenderAgencyEmail.Text = frmPurchaserOrAgent.LinkerEmail;
                    txtTenderAgencyContactor.Text = frmPurchaserOrAgent.LinkerName;
                    txtTenderAgencyPhoneNumber.Text = frmPurchaserOrAgent.LinkerTel;
                    txtFax.Text = frmPurchaserOrAgent.Fax;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged by message only and swallowed, so the boxes keep whatever
                // had been copied before the failure.
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 切换到中选公告5块显示
        /// </summary>
        public void ChangeToSelectionBulletin()
        {
            // The fax label panel and the fax input panel start hidden in the designer and must be
            // shown together. Showing them also makes CheckIsChanged compare fax.
            this.panelEx5.Visible = true;//传真
            this.panelEx4.Visible = true;//传真
        }

        /// <summary>
        /// 切换到招标公告中4个block的宽度
        /// </summary>
        public void ChangeBlocksWidthBidding()
        {
            // All four title panels and the second-column panels are docked Left, so widening them
            // pushes the Fill panel on each row to the right. In row two, for example: 202 code
            // title + 269 input + 171 address title leaves 869 − 642 = 227 for the address box
            // panel. That assumes the designer width of 869.
            Size blockTitle = new Size(202, 36);
            Size blockInput = new Size(269, 36);
            Size blockInput2 = new Size(256, 30);

            this.pnlAgencyName.Size = blockTitle;
            this.pnlAgencyCode.Size = blockTitle;
            this.pnlAgencyContactor.Size = blockTitle;
            this.pnlAgencyEmail.Size = blockTitle;

            this.panelPartEigBody22.Size = blockInput;
            this.panelPartEigBody32.Size = blockInput;
            this.panelEx3.Size = blockInput;


            this.panelEx106.Size = blockInput2;
            this.panelEx108.Size = blockInput2;
            this.panelEx6.Size = blockInput2;

        }

        /// <summary>
        /// 切换到中选公告中风格模块5个block的宽度
        /// </summary>
        public void ChangeBlocksWidthResult()
        {
            // The title width goes back to the designer's 165 while the second column widens to
            // 271. In row two: 869 − 165 − 271 − 171 = 262 remains for the address box panel.
            Size blockTitle = new Size(165, 36);
            Size blockInput = new Size(257, 30);
            Size blockValue2 = new Size(271, 36);
            Size blockValue4 = new Size(251, 30);

            this.pnlAgencyName.Size = blockTitle;
            this.pnlAgencyCode.Size = blockTitle;
            this.pnlAgencyContactor.Size = blockTitle;
            this.pnlAgencyEmail.Size = blockTitle;

            this.panelPartEigBody11.Size = blockInput;
            this.panelPartEigBody42.Size = blockInput;
            this.panelEx101.Size = blockInput;
            this.panelEx48.Size = blockInput;


            this.panelPartEigBody22.Size = blockValue2;
            this.panelPartEigBody32.Size = blockValue2;
            this.panelEx3.Size = blockValue2;

            this.panelEx106.Size = blockValue4;
            this.panelEx108.Size = blockValue4;
            this.panelEx6.Size = blockValue4;
        }

        /// <summary>
        /// 设置控件是否启用
        /// </summary>
        /// <param name="isEnabled"></param>
        /// <param name="control"></param>
        public void SetIsEnabled(bool isEnabled, Control control = null)
        {
            // A null argument starts the walk at this control; recursive calls pass each child
            // container in turn.
            if (control == null)
            {
                control = this;
            }
            foreach (Control item in control.Controls)
            {
                // Text boxes are made read-only rather than disabled, and their direct parent
                // panel is recoloured so the field looks white when editable and grey when locked.
                if (item is TextBox)
                {
                    if (isEnabled)
                    {
                        (item as TextBox).ReadOnly = false;
                        (item as TextBox).Parent.BackColor = Color.White;
                    }
                    else
                    {
                        (item as TextBox).ReadOnly = true;
                        (item as TextBox).Parent.BackColor = SystemColors.Control;
                    }
                }
                else
                {
                    // Buttons are hidden rather than disabled. Every non-text-box control,
                    // including buttons and labels, is then searched for nested children.
                    if (item is Button)
                    {
                        item.Visible = isEnabled;
                    }
                    SetIsEnabled(isEnabled, item);
                }
            }
        }

        /// <summary>
        /// 清空textbox
        /// </summary>
        /// <param name="control"></param>
        public void ClearTextBox(Control control = null)
        {
            // The same recursive walk as SetIsEnabled, starting from this control when no control
            // is passed. It empties every text box, hidden fax included.
            if (control == null)
            {
                control = this;
            }
            foreach (Control item in control.Controls)
            {
                if (item is TextBox)
                {
                    (item as TextBox).Text = "";
                }
                else
                {
                    ClearTextBox(item);
                }
            }
        }

        /// <summary>
        /// 检查数据是否修改
        /// </summary>
        /// <param name="countryTenderAgencyInfo"></param>
        /// <returns></returns>
        public bool CheckIsChanged(CountryTenderAgencyInfo countryTenderAgencyInfo)
        {
            // A null reference is reported as unchanged. Later checks use ordinal string
            // inequality, and TextBox.Text is never null, so a null model property against an
            // empty box counts as a change.
            if (countryTenderAgencyInfo == null)
            {
                return false;
            }
            if (countryTenderAgencyInfo.TenderAgencyName != txtTenderAgencyName.Text)
            {
                return true;
            }
            if (countryTenderAgencyInfo.TenderAgencyCode != txtTenderAgencyCode.Text)
            {
                return true;
            }
            if (countryTenderAgencyInfo.TenderAgencyAddress != txtTenderAgencyAddress.Text)
            {
                return true;
            }
            if (countryTenderAgencyInfo.TenderAgencyContactor != txtTenderAgencyContactor.Text)
            {
                return true;
            }
            if (countryTenderAgencyInfo.TenderAgencyPhoneNumber != txtTenderAgencyPhoneNumber.Text)
            {
                return true;
            }
            if (countryTenderAgencyInfo.TenderAgencyEmail != txtTenderAgencyEmail.Text)
            {
                return true;
            }
            // Fax counts only while panelEx5 is visible, which happens after
            // ChangeToSelectionBulletin. Otherwise a different fax value is ignored.
            if (panelEx5.Visible && countryTenderAgencyInfo.Fax != txtFax.Text)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
