using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BidBond.Common;
using WELRITEC.BidBondPayService.Model;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.LabelEx;
using WELRITEC.FormBase.Controls.RegularExpressionTxtBox;
using WELRITEC.FormBase.Controls.TextBoxEx;
using WELRITEC.Membership;
using WELRITEC.ProjectService;


namespace WELRITEC.BidBond.View.Controls
{
    public partial class CtrlBondInfo : UserControl
    {
        /// <summary>
        /// List order is the validation order. The first box that fails gets focus and supplies the
        /// message.
        /// </summary>
        List<RegularTxtBox> RegularTxtBoxList;
        private BidCashDepositInfo bidCashDepositInfo;
        /// <summary>
        /// 参数
        /// </summary>
        public bool frmStatus = false;

        public string _bondInfoFilePath;

        /// <summary>
        /// InitializeLanguage must follow InitializeComponent because it writes to the labels
        /// created there.
        /// </summary>
        public CtrlBondInfo()
        {
            InitializeComponent();
            InitializeLanguage();
            RegularTxtBoxList = new List<RegularTxtBox>() { this.txtBankName, this.txtBankAccount, this.txtBankLineNumber, this.txtEmail, this.txtConnectPerson, this.txtConnectTel, this.txtDepartAddress };
        }

        /// <summary>
        /// 检查输入类是否正确
        /// </summary>
        public bool CheckValue(ref string errMsg)
        {
            foreach (RegularTxtBox ctrTextBox in RegularTxtBoxList)
            {
                if (ctrTextBox.IsRequired)
                {
                    if (ctrTextBox.CheckValueIsNullOrEmpty(false))
                    {
                        // For an empty required box, errMsg is that box's raw watermark prompt.
                        errMsg = ctrTextBox.WaterMarkText;
                        ctrTextBox.Focus();
                        return false;
                    }
                }
                // This runs before IsCheckOK is read, so the flag reflects the text now in the
                // box.
                ctrTextBox.ImmediatelyCheckData();

                if (!ctrTextBox.IsCheckOK)
                {
                    ctrTextBox.Focus();
                    // Strips the "请输入" prompt from the watermark and appends the error suffix. For
                    // example, "请输入联系电话" becomes "联系电话不正确，请重新输入！".
                    errMsg = ctrTextBox.WaterMarkText.Replace(Consts.GetLangHelperInstance().GetValueByKey("qingshuru", "请输入"), "") + Consts.GetLangHelperInstance().GetValueByKey("buzhengqueqingchongxinshuru", "不正确，请重新输入！");
                    return false;
                }
            }
            // The region picker is checked only after every text box passes. A failure here leaves
            // errMsg unchanged.
            if (!this.ctrlProvincesCities1.CheckData(false))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查输入类是否正确
        /// </summary>
        public bool CheckValue()
        {
            // Same rules as the ref overload, but this one shows the warning itself. An empty
            // required box gets the same "incorrect" message as a malformed one.
            foreach (RegularTxtBox ctrTextBox in RegularTxtBoxList)
            {
                if (ctrTextBox.IsRequired)
                {
                    if (ctrTextBox.CheckValueIsNullOrEmpty(false))
                    {
                        FormBase.Controls.CtrlNetWarn.NewInstance(this, ctrTextBox.WaterMarkText.Replace(Consts.GetLangHelperInstance().GetValueByKey("qingshuru","请输入"), "") + Consts.GetLangHelperInstance().GetValueByKey("buzhengqueqingchongxinshuru", "不正确，请重新输入！"), false, null);
                        ctrTextBox.Focus();
                        return false;
                    }
                }
                ctrTextBox.ImmediatelyCheckData();

                if (!ctrTextBox.IsCheckOK)
                {
                    ctrTextBox.Focus();
                    FormBase.Controls.CtrlNetWarn.NewInstance(this, ctrTextBox.WaterMarkText.Replace(Consts.GetLangHelperInstance().GetValueByKey("qingshuru", "请输入"), "") + Consts.GetLangHelperInstance().GetValueByKey("buzhengqueqingchongxinshuru", "不正确，请重新输入！"), false, null);                    
                    return false;
                }
            }
            if (!this.ctrlProvincesCities1.CheckData(false))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 上传信息
        /// </summary>
        public string GetParam()
        {
            // The bound object is updated before the string is built, so BindDataSource returns
            // the edited values. BindDataSource must already hold a non-null object.
            bidCashDepositInfo.BankName = txtBankName.CtrlRegularTxtBoxText;
            bidCashDepositInfo.Account = txtBankAccount.CtrlRegularTxtBoxText;
            bidCashDepositInfo.BankLineNumber = txtBankLineNumber.CtrlRegularTxtBoxText;
            bidCashDepositInfo.Email = txtEmail.CtrlRegularTxtBoxText;
            bidCashDepositInfo.ConnectPerson = txtConnectPerson.CtrlRegularTxtBoxText;
            bidCashDepositInfo.ConnectTel = txtConnectTel.CtrlRegularTxtBoxText;
            bidCashDepositInfo.Province = ctrlProvincesCities1.ProvinceValue;
            bidCashDepositInfo.City = ctrlProvincesCities1.CityValue;
            bidCashDepositInfo.Area = ctrlProvincesCities1.CountryValue;
            bidCashDepositInfo.DepartAddress = txtDepartAddress.CtrlRegularTxtBoxText;
            // Every pair starts with "&", so the result is appended to an existing query, e.g.
            // "&bankName=X&bankAccount=Y…". Values go in exactly as typed.
            StringBuilder strParam = new StringBuilder();
            strParam.Append("&bankName=" + txtBankName.CtrlRegularTxtBoxText);
            strParam.Append("&bankAccount=" + txtBankAccount.CtrlRegularTxtBoxText);
            strParam.Append("&bankLineNumber=" + txtBankLineNumber.CtrlRegularTxtBoxText);
            strParam.Append("&email=" + txtEmail.CtrlRegularTxtBoxText);
            strParam.Append("&connectPerson=" + txtConnectPerson.CtrlRegularTxtBoxText);
            strParam.Append("&connectTel=" + txtConnectTel.CtrlRegularTxtBoxText);
            strParam.Append("&province=" + ctrlProvincesCities1.ProvinceValue);
            strParam.Append("&city=" + ctrlProvincesCities1.CityValue);
            strParam.Append("&area=" + ctrlProvincesCities1.CountryValue);
            strParam.Append("&departAddress=" + txtDepartAddress.CtrlRegularTxtBoxText);
            // payTimeZT is added only when the setting returns "01". Its value comes from the
            // bound object, not from any box on this panel.
            if (Consts.Instance.IsNeedPayTimeInfoFuction()=="01")
            {
                strParam.Append("&payTimeZT=" + bidCashDepositInfo.PayTimeZT);
            }
            return strParam.ToString();
        }

        /// <summary>
        /// Assigning null stores null but leaves the displayed fields as they were.
        /// </summary>
        public BidCashDepositInfo BindDataSource
        {
            get { return bidCashDepositInfo; }
            set
            {
                bidCashDepositInfo = value;
                if (value != null)
                {
                    LoadData(value);
                }
            }
        }
        private void LoadData(BidCashDepositInfo data)

        {
            try
            {
                // The unit name is filled in before the frmStatus check, so it shows in both
                // modes.
                if (Consts.Instance.GetIsShowOrgDepartName())
                {
                    this.lblDepartName.Text = Membership.Membership.GetIMemberShip().LoginAccount.OrganizationName;
                }
                else
                {
                    this.lblDepartName.Text = data?.DepartName;
                }
                // When frmStatus is true, the fields stay editable and the required markers stay
                // on.
                if (frmStatus)
                {
                    return;
                }
                pnlDepartName.BackColor = Color.Transparent;
                pnlDepartName.BorderRenderStyle.ShowBottomLine = pnlDepartName.BorderRenderStyle.ShowTopLine = pnlDepartName.BorderRenderStyle.ShowLeftLine = pnlDepartName.BorderRenderStyle.ShowRightLine = false;
                txtBankName.CtrlRegularTxtBoxText = data?.BankName;
                this.txtBankName.Enabled = false;
                txtBankAccount.CtrlRegularTxtBoxText = data?.Account;
                this.txtBankAccount.Enabled = false;
                txtBankLineNumber.CtrlRegularTxtBoxText = data?.BankLineNumber;
                this.txtBankLineNumber.Enabled = false;
                txtEmail.CtrlRegularTxtBoxText = data?.Email;                
                this.txtEmail.Enabled = false;
                txtConnectPerson.CtrlRegularTxtBoxText = data?.ConnectPerson;
                this.txtConnectPerson.Enabled = false;
                txtConnectTel.CtrlRegularTxtBoxText = data?.ConnectTel;
                this.txtConnectTel.Enabled = false;
                // Province, city and area are joined with no separator.
                this.ctrlProvincesCities1.SetAddressValue( data?.Province+ data?.City+data?.Area);
                this.ctrlProvincesCities1.Enabled = false;
                this.txtDepartAddress.Text = data?.DepartAddress;
                this.txtDepartAddress.Enabled = false;
                // The fields are now read-only, so the required markers are cleared.
                SetRequiredCancel();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reaches only LabelRequired controls placed directly in tableLayoutPanel1. label1 sits in
        /// panelEx5 and keeps its setting.
        /// </summary>
        public void SetRequiredCancel()
        {
            try
            {
                foreach (object control in this.tableLayoutPanel1.Controls)
                {
                    LabelRequired labRequired = control as LabelRequired;
                    if (labRequired != null)
                    {
                        labRequired.IsRequired = false;
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// The second argument to GetValueByKey is the fallback text, the same as the designer
        /// text.
        /// </summary>
        private void InitializeLanguage()
        {
            this.label1.Text = Consts.GetLangHelperInstance().GetValueByKey("tuitoubiaobaozhengjinxiangguanxinxi", "退投标保证金相关信息");
            this.label2.Text = Consts.GetLangHelperInstance().GetValueByKey("danweimingcheng", "单位名称：");
            this.label7.Text = Consts.GetLangHelperInstance().GetValueByKey("yinhanglianhanghao", " 银行联行号：");
            this.label9.Text = Consts.GetLangHelperInstance().GetValueByKey("lianxidianhua", " 联系电话：");
            this.label10.Text = Consts.GetLangHelperInstance().GetValueByKey("xiangxidizhi", " 详细地址：");
            this.label6.Text = Consts.GetLangHelperInstance().GetValueByKey("yinhangmingcheng", " 银行名称：");
            this.label4.Text = Consts.GetLangHelperInstance().GetValueByKey("youxiangdizhi", " 邮箱地址：");
            this.label5.Text = Consts.GetLangHelperInstance().GetValueByKey("danweidizhi", " 单位地址：");
            this.label3.Text = Consts.GetLangHelperInstance().GetValueByKey("yinhangzhanghao", " 银行账号：");
            this.label8.Text = Consts.GetLangHelperInstance().GetValueByKey("lianxiren", " 联系人：");
        }

        private void CtrlBondInfo_Load(object sender, EventArgs e)
        {
            // Restoring saved entries happens only when the setting returns "01".
            // _bondInfoFilePath must be set before the control loads.
            if (Consts.Instance.GetIsRecoverSubmitInfo()=="01")
            {
                LoadTxtContactInfo();
            }
        }
        /// <summary>
        /// 加载保证金信息
        /// </summary>
        private void LoadTxtContactInfo()
        {
            try
            {
                BidCashDepositInfo info = new BidCashDepositInfo();
                if (File.Exists(this._bondInfoFilePath))
                {
                    if (File.Exists(this._bondInfoFilePath))
                    {
                        FileInfo finfo = new FileInfo(this._bondInfoFilePath);
                        // The file is read with "bondInfo" as its root element name.
                        info = XmlSerializerHelper.DeserializerFromFile<BidCashDepositInfo>(this._bondInfoFilePath, "bondInfo");
                        if (info != null)
                        {
                            string text = Consts.GetLangHelperInstance().GetValueByKey("shifoushiyongshangyicideneirong", "是否使用上一次的内容？");
                            string caption = Consts.GetLangHelperInstance().GetValueByKey("xiaoxi", "消息");
                            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                            // Choosing No leaves the fields empty.
                            DialogResult dr = MessageBox.Show(this, text, caption, buttons);
                            if (dr == DialogResult.Yes)
                            {
                                txtBankName.CtrlRegularTxtBoxText = info?.BankName;
                                txtBankAccount.CtrlRegularTxtBoxText = info?.Account;
                                txtBankLineNumber.CtrlRegularTxtBoxText = info?.BankLineNumber;
                                txtEmail.CtrlRegularTxtBoxText = info?.Email;
                                txtConnectPerson.CtrlRegularTxtBoxText = info?.ConnectPerson;
                                txtConnectTel.CtrlRegularTxtBoxText = info?.ConnectTel;
                                // The region is written straight into the picker's labels, in
                                // city, area, province order.
                                this.ctrlProvincesCities1.lblCity.Text = info?.City;
                                this.ctrlProvincesCities1.lblCountry.Text = info?.Area;
                                this.ctrlProvincesCities1.lblProvince.Text = info?.Province;
                                txtDepartAddress.CtrlRegularTxtBoxText = info?.DepartAddress;
                            }                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("加载保证金信息失败", ex);
            }
        }
    }
}
