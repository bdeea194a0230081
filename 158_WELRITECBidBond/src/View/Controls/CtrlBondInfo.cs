/*
 * Collects, validates and returns the refund bank and contact details for a bid deposit. The
 * constructor builds the list of checked text boxes, and the Load event may refill them from an
 * XML file after asking the user. Assigning BindDataSource stores the model and calls LoadData,
 * which shows the department name and, unless frmStatus is true, swaps every input for a read-only
 * label. CheckValue validates the inputs, and GetParam copies them back into the bound model and
 * builds an "&key=value" string. BindDataSource must be set to a non-null model before GetParam
 * runs, because GetParam writes into that model.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Comm.Library.Log;
using System.Drawing;
using Comm.Library.XML;
using WELRITEC.FormBase.Controls;
using WELRITEC.BidBond.Common;
using WELRITEC.BidBondPayService.Model;
using WELRITEC.FormBase.Controls.RegularExpressionTxtBox;
using System.Linq;
using Comm.Controls.VCL;
using WELRITEC.FormBase.Controls.TextBoxEx;
using WELRITEC.FormBase.Controls.LabelEx;

namespace WELRITEC.BidBond.View.Controls
{
    public partial class CtrlBondInfo : UserControl
    {


        #region 字段

        /// <summary>
        /// Holds the seven validated text boxes; the list order is the order CheckValue checks
        /// them, so the first bad box in this order is the one that gets focus. The hidden
        /// txtDepartName1 is not in the list.
        /// </summary>
        List<RegularTxtBox> RegularTxtBoxList;

        private BidCashDepositInfo bidCashDepositInfo;

        /// <summary>
        /// When true, LoadData stops after setting the department name, so the inputs stay
        /// editable; the default false turns bound data into read-only labels.
        /// </summary>
        public bool frmStatus = false;

        #endregion



        #region 属性


        /// <summary>
        /// Read by LoadTxtContactInfo during Load, so it must be set before the control loads; an
        /// empty or missing path makes File.Exists false and nothing is restored.
        /// </summary>
        public string _bondInfoFilePath = "";

        #endregion

        #region 初始化

        public CtrlBondInfo()
        {
            InitializeComponent();
            InitializeLanguage();
            // InitializeComponent must run first: before it the text box fields are null, and both
            // InitializeLanguage and this list would use them.
            RegularTxtBoxList = new List<RegularTxtBox>() { txtBankName, txtBankAccount, txtBankLineNumber, txtEmail, txtConnectPerson, txtConnectTel,txtDepartAddress };
        }
        #endregion

        #region 控件方法

        /// <summary>
        /// 校验数据
        /// </summary>
        public bool CheckValue(ref string errMsg)
        {
            // For each box, the empty-required check comes before the format check, and the first
            // failure returns at once.
            foreach (var control in RegularTxtBoxList)
            {
                if (control.IsRequired)
                {
                    if (control.CheckValueIsNullOrEmpty(false))
                    {
                        // The watermark prompt doubles as the error text for an empty required
                        // box.
                        errMsg = control.WaterMarkText;
                        control.Focus();
                        return false;
                    }
                }
                // Runs the box's own rule check, which refreshes IsCheckOK before it is read.
                control.ImmediatelyCheckData();
                if (!control.IsCheckOK)
                {
                    control.Focus();
                    // Strips the localized "please enter" prefix from the watermark and appends
                    // the "incorrect" suffix, so "请输入银行账号" becomes "银行账号不正确，请重新输入！".
                    errMsg = control.WaterMarkText.Replace(Consts.GetLangHelperInstance().GetValueByKey("qingshuru", "请输入"), "") + Consts.GetLangHelperInstance().GetValueByKey("buzhengqueqingchongxinshuru", "不正确，请重新输入！");
                    return false;
                }
            }
            // The region selector is checked only after all text boxes pass; a failure here
            // returns false and leaves errMsg unchanged.
            if (!ctrlProvincesCities1.CheckData(false))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 校验数据
        /// </summary>
        public bool CheckValue()
        {
            // Same checks as the overload above, but the message goes to a CtrlNetWarn popup on
            // this control; an empty required box gets the same "incorrect, please re-enter" text
            // as a bad format.
            foreach (var control in RegularTxtBoxList)
            {
                if (control.IsRequired)
                {
                    if (control.CheckValueIsNullOrEmpty(false))
                    {
                        CtrlNetWarn.NewInstance(this, control.WaterMarkText.Replace(Consts.GetLangHelperInstance().GetValueByKey("qingshuru", "请输入"), "") + Consts.GetLangHelperInstance().GetValueByKey("buzhengqueqingchongxinshuru", "不正确，请重新输入！"), false, null);
                        control.Focus();
                        return false;
                    }
                }
                control.ImmediatelyCheckData();
                if (!control.IsCheckOK)
                {
                    control.Focus();
                    CtrlNetWarn.NewInstance(this, control.WaterMarkText.Replace(Consts.GetLangHelperInstance().GetValueByKey("qingshuru", "请输入"), "") + Consts.GetLangHelperInstance().GetValueByKey("buzhengqueqingchongxinshuru", "不正确，请重新输入！"), false, null);
                    return false;
                }
            }
            if (!ctrlProvincesCities1.CheckData(false))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a new model from six text values only; email and the region selector are not
        /// read, and the bound model is left untouched.
        /// </summary>
        public BidCashDepositInfo StorageTemporaryData()
        {
            try
            {
                BidCashDepositInfo bidCash = new BidCashDepositInfo();
                bidCash.ConnectTel = txtConnectTel.CtrlRegularTxtBoxText;
                bidCash.ConnectPerson = txtConnectPerson.CtrlRegularTxtBoxText;
                bidCash.DepartAddress = txtDepartAddress.CtrlRegularTxtBoxText;
                bidCash.BankLineNumber = txtBankLineNumber.CtrlRegularTxtBoxText;
                bidCash.BankName = txtBankName.CtrlRegularTxtBoxText;
                bidCash.Account = txtBankAccount.CtrlRegularTxtBoxText;

                return bidCash;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("暂存数据发生错误", ex);
                // Any exception is logged and the caller receives null, so callers must handle a
                // null result.
                return null;
            }
        }

        /// <summary>
        /// 上传信息
        /// </summary>
        public string GetParam()
        {
            // Writes the current inputs back into the bound model, so the model and the returned
            // string hold the same values.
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
            StringBuilder strParam = new StringBuilder();
            // Each pair begins with "&", so the result also starts with "&", for example
            // "&bankName=X&bankAccount=123…".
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
            // payTimeZT is added only when the setting returns "01", and its value comes from the
            // bound model rather than from any input.
            if (Consts.Instance.IsNeedPayTimeInfoFuction()=="01")
            {
                strParam.Append("&payTimeZT=" + bidCashDepositInfo.PayTimeZT);
            }
            return strParam.ToString();
        }

        #endregion

        #region 属性

        /// <summary>
        /// The setter stores null too, but only a non-null value triggers LoadData; assigning null
        /// leaves the display as it was.
        /// </summary>
        public BidCashDepositInfo BindDataSource
        {
            get
            {
                return bidCashDepositInfo;
            }
            set
            {
                bidCashDepositInfo = value;
                if (value != null)
                {
                    LoadData(value);
                }
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="data"></param>
        private void LoadData(BidCashDepositInfo data)
        {
            try
            {
                // A setting chooses whether the department name comes from the logged-in account's
                // organization or from the bound data.
                if (Consts.Instance.GetIsShowOrgDepartName())
                {
                    this.lblDepartName.Text = WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.OrganizationName;
                }
                else
                {
                    this.lblDepartName.Text = data?.DepartName;
                }

                // In editable mode, everything below (labels replacing inputs, required marks
                // removed) is skipped.
                if (this.frmStatus)
                    return;
                //DepartName1 放到一个控件中显示，只是控件的背景色与父容器的背景色不同了
                this.pnlDepartName.BackColor = Color.Transparent;
                // A chained assignment sets all four borders off, so the name reads like plain
                // text.
                this.pnlDepartName.BorderRenderStyle.ShowTopLine = pnlDepartName.BorderRenderStyle.ShowBottomLine = this.pnlDepartName.BorderRenderStyle.ShowLeftLine = this.pnlDepartName.BorderRenderStyle.ShowRightLine = false;
                // For each field, the label inside the same panel shows the bound value and the
                // input box is hidden.
                this.lblBankName.Text = data?.BankName;
                this.lblBankName.Visible = true;
                this.txtBankName.Visible = false;
                this.lblBankAccount.Text = data?.Account;
                this.lblBankAccount.Visible = true;
                this.txtBankAccount.Visible = false;
                this.lblBankLineNumber.Text = data?.BankLineNumber;
                this.lblBankLineNumber.Visible = true;
                this.txtBankLineNumber.Visible = false;
                this.lblEmail.Text = data?.Email;
                this.lblEmail.Visible = true;
                this.txtEmail.Visible = false;
                this.lblConnectPerson.Text = data?.ConnectPerson;
                this.lblConnectPerson.Visible = true;
                this.txtConnectPerson.Visible = false;
                this.lblConnectTel.Text = data?.ConnectTel;
                this.lblConnectTel.Visible = true;
                this.txtConnectTel.Visible = false;
                // Province, city and area are joined with no separator; null parts add nothing,
                // because string concatenation treats null as empty.
                this.lblProvince.Text = data?.Province + data?.City + data?.Area;
                this.lblProvince.Visible = true;
                this.ctrlProvincesCities1.Visible = false;
                this.lblDepartAddress.Text = data?.DepartAddress;
                this.lblDepartAddress.Visible = true;
                this.txtDepartAddress.Visible = false;

                    // Read-only fields need no required markers, so the asterisks are cleared
                    // after the swap.
                    SetRequiredCancel();
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// 取消校验与取消label内容上的（*）
        /// </summary>
        public void SetRequiredCancel()
        {
            try
            {
                // Scans only the direct children of the table, which are the nine field captions;
                // label1 sits in another panel and is not touched. The text boxes keep their own
                // IsRequired, so CheckValue still checks them.
                foreach (var control in this.tableLayoutPanel1.Controls)
                {
                    if (control is LabelRequired)
                    {
                        ((LabelRequired)control).IsRequired = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Each caption is looked up by key, with the designer's Chinese text as the fallback.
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
        /// <summary>
        /// 控件加载
        /// </summary>
        private void CtrlBondInfo_Load(object sender, EventArgs e)
        {
            // Previous input is offered for reuse only when this setting returns "01".
            if (Consts.Instance.GetIsRecoverSubmitInfo() == "01")
            {
                LoadTxtContactInfo();
            }
        }

        /// <summary>
        /// 加载保保证金信息
        /// </summary>
        private void LoadTxtContactInfo()
        {
            try
            {
                var modelContact = new BidCashDepositInfo();
                if (File.Exists(_bondInfoFilePath))
                {
                    if (File.Exists(_bondInfoFilePath))
                    {
                        FileInfo fileInfo = new FileInfo(_bondInfoFilePath);
                        // Reads the model from the XML file under the "bondInfo" root; a null
                        // result skips the prompt.
                        modelContact = XmlSerializerHelper.DeserializerFromFile<BidCashDepositInfo>(_bondInfoFilePath, "bondInfo");
                        if (modelContact != null)
                        {
                            string str = Consts.GetLangHelperInstance().GetValueByKey("shifoushiyongshangyicideneirong","是否使用上一次的内容？");
                            string str2 = Consts.GetLangHelperInstance().GetValueByKey("xiaoxi","消息");
                            // The saved values are applied only if the user answers Yes; No keeps
                            // the boxes as they are.
                            var result = MessageBox.Show(this,str, str2, MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {

                                this.txtBankName.CtrlRegularTxtBoxText = modelContact?.BankName;
                                this.txtBankAccount.CtrlRegularTxtBoxText = modelContact?.Account;
                                this.txtBankLineNumber.CtrlRegularTxtBoxText = modelContact?.BankLineNumber;
                                this.txtEmail.CtrlRegularTxtBoxText = modelContact?.Email;
                                this.txtConnectPerson.CtrlRegularTxtBoxText = modelContact?.ConnectPerson;
                                this.txtConnectTel.CtrlRegularTxtBoxText = modelContact?.ConnectTel;
                                // The region is restored by writing the selector's display labels
                                // directly, in city, area, province order.
                                this.ctrlProvincesCities1.lblCity.Text = modelContact?.City;
                                this.ctrlProvincesCities1.lblCountry.Text = modelContact?.Area;
                                this.ctrlProvincesCities1.lblProvince.Text = modelContact?.Province;
                                this.txtDepartAddress.CtrlRegularTxtBoxText = modelContact?.DepartAddress;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // A read or parse failure is logged, and the form keeps whatever it showed before.
                LogHelper.WriteLog("加载保证金信息失败", err);
            }
        }

        #endregion
    }
}
