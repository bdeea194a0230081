/*
 * Loads the tenderer's and agency's contact details on a background thread, shows them in the text
 * boxes, then checks and saves what the user edits. Construction starts the load. The tender
 * method on Constants picks both the query and the save: "00" uses the bulletin calls and any
 * other value uses the invitation calls. When the loaded record is not an entrusted bidding, the
 * four agency panels are hidden, and that visibility then decides which boxes IsValid checks. Save
 * writes the edited text back into the loaded record, so it needs the load to have produced a
 * non-null _contactInfo.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManage.BusinessLogic.Interface;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;
using System.Text.RegularExpressions;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    //*********************************************************
    //联系方式
    //2016/07/13
    //**********************************************************
    public partial class CtrlContactInfo : UserControl, IOperate
    {
        /// <summary>
        /// Set by the loader thread, then read and changed on the UI thread. The same object is
        /// serialized on save, so fields this control never edits (such as BuyersName and
        /// AgentName) are sent back as loaded.
        /// </summary>
        private BulletinContactInfo _contactInfo;

        #region 控件初始及启动设置

        public CtrlContactInfo()
        {
            InitializeComponent();
            InitializeBulletinContactInfoDisplay();
        }

        #region 获取所有需要验证是否填写文本框控件

        //获取本窗体的所有文本框控件（为了判断是否有未填项）
        private IEnumerable<TextBox> GetControls()
        {
            // IsValid checks boxes in this yield order, so the first empty box in this order is
            // the one focused.
            yield return txtBuyersName;     //招标人
            yield return txtBuyersLinkerName;      //联系人
            yield return txtBuyersLinkerTel;       //电话
            yield return txtBuyersLinkerEmail;      //邮箱
            yield return txtBuyersLinkerAddress;      //地址

            // pnlAgent1 is hidden after a load without entrusted bidding, which drops the five
            // agency boxes from the required check.
            if (pnlAgent1.Visible)
            {
                yield return txtAgentName;    //代理机构
                yield return txtAgentLinkerName;   //联系人
                yield return txtAgentLinkerTel;   //电话
                yield return txtAgentLinkerEmail;  //邮箱
                yield return txtAgentLinkerAddress; //地址
            }
        }

        #endregion

        #endregion

        #region 数据初始化

        /// <summary>
        /// 初始化获取数据
        /// </summary>
        private void InitializeBulletinContactInfoDisplay()
        {

            // Passed by ref to the query and read later in the UI callback, which is where it is
            // reported.
            string error = string.Empty;
            picLoadingContactInfo.Visible = true;
            new Thread(() =>
            {
                if (Constants.tenderProjectInfo.TenderMethod == "00")///公开招标
                {
                    _contactInfo = FrmMainControl.Manager.QueryBulletinContactInformation(Constants.bulletinId, ref error); ///公开招标时查询此联系方式
                }
                else///邀请招标
                {
                    _contactInfo = FrmMainControl.Manager.QueryInvitationContactInformation(Constants.invitationId, ref error); ///邀请招标时查询此联系方式
                }
                // Runs through Invoke on the UI thread because it touches controls. A null result
                // means the query failed, and the error text goes to a message and the log.
                MethodInvoker mi = () =>
                {
                    if (_contactInfo == null)
                    {
                        FrmMessage.Show("获取联系方式异常，" + error);
                        LogHelper.WriteLog("获取联系方式异常，" + error);

                    }
                    else
                    {
                        InitializeControlValueDisplay();//初始化本窗体控件的值
                    }
                    picLoadingContactInfo.Visible = false;
                };
                // Invoke needs a window handle, so the loop keeps checking until the control has
                // one. It then marshals the callback once and ends the thread.
                while (true)
                {
                    if (IsHandleCreated)
                    {
                        Invoke(mi);
                        return;
                    }
                }
            })
            {
                // A background thread does not keep the process alive if the application closes
                // during the query.
                IsBackground = true
            }.Start();
        }

        /// <summary>
        /// 初始化窗体上所有控件的值
        /// </summary>
        private void InitializeControlValueDisplay()
        {
            txtBuyersName.Text = _contactInfo.BuyersName; //招标人
            txtBuyersLinkerName.Text = _contactInfo.BuyersLinkerName; //联系人
            txtBuyersLinkerTel.Text = _contactInfo.BuyersLinkerTel; //电话
            txtBuyersLinkerEmail.Text = _contactInfo.BuyersLinkerEmail; //邮箱
            txtBuyersLinkerAddress.Text = _contactInfo.BuyersLinkerAddress; //地址
            // When IsEntrustedBidding is false, the agency boxes stay unfilled and all four agency
            // panels are hidden.
            if (_contactInfo.IsEntrustedBidding)
            {
                txtAgentName.Text = _contactInfo.AgentName; //招标代理
                txtAgentLinkerName.Text = _contactInfo.AgentLinkerName; //联系人
                txtAgentLinkerTel.Text = _contactInfo.AgentLinkerTel; //电话
                txtAgentLinkerEmail.Text = _contactInfo.AgentLinkerEmail; //邮箱
                txtAgentLinkerAddress.Text = _contactInfo.AgentLinkerAddress; //地址
            }
            else
            {
                pnlAgent1.Visible = pnlAgent2.Visible = pnlAgent3.Visible = pnlAgent4.Visible = false;
            }
        }

        #endregion

        #region 按钮方法（保存）

        /// <summary>
        /// 保存按钮
        /// </summary>
        public bool Save()
        {
            try
            {
                var error = string.Empty;
                // Serializes _contactInfo after InitializeBulletinContactInfoModel has copied the
                // trimmed box text into it.
                string bulletinContactInfoJson = JsonResolveTool.Serialize(InitializeBulletinContactInfoModel());
                bool saved;
                if (Constants.tenderProjectInfo.TenderMethod == "00")///公开招标
                {
                    saved = FrmMainControl.Manager.SaveBulletinContactInformation(bulletinContactInfoJson, ref error); //保存联系方式
                }
                else///邀请招标
                {
                    saved = FrmMainControl.Manager.SaveBulletinContactInformationInvitation(bulletinContactInfoJson, ref error); //保存联系方式
                }
                if (!saved)
                {
                    FrmMessage.Show("保存联系方式失败，" + error);
                    LogHelper.WriteLog("保存联系方式失败，" + error);

                }
                return saved;
            }
            catch (Exception ex)
            {
                // Any exception, including one from a null _contactInfo or from serialization, is
                // shown and logged, and Save returns false.
                FrmMessage.Show("保存联系方式失败，" + ex);
                LogHelper.WriteLog("保存联系方式失败，", ex);
                return false;
            }
        }

        /// <summary>
        /// 实例化招标联系方式的model
        /// </summary>
        /// <returns></returns>
        private BulletinContactInfo InitializeBulletinContactInfoModel()
        {
            // The two read-only name boxes are not copied. The agency fields are always copied, so
            // with hidden agency panels they receive the unfilled boxes' empty text.
            _contactInfo.BuyersLinkerName = txtBuyersLinkerName.Text.Trim(); //联系人
            _contactInfo.BuyersLinkerTel = txtBuyersLinkerTel.Text.Trim(); //电话
            _contactInfo.BuyersLinkerEmail = txtBuyersLinkerEmail.Text.Trim(); //邮箱
            _contactInfo.BuyersLinkerAddress = txtBuyersLinkerAddress.Text.Trim(); //地址
            _contactInfo.AgentLinkerName = txtAgentLinkerName.Text.Trim(); //联系人
            _contactInfo.AgentLinkerTel = txtAgentLinkerTel.Text.Trim(); //电话
            _contactInfo.AgentLinkerEmail = txtAgentLinkerEmail.Text.Trim(); //邮箱
            _contactInfo.AgentLinkerAddress = txtAgentLinkerAddress.Text.Trim(); //地址
            
            return _contactInfo;
        }

        #endregion

        #region 前台验证

        /// <summary>
        /// Checks run in this order: required boxes, tenderer phone, agency phone, tenderer email,
        /// agency email. The first failure shows a message, focuses and selects the offending box,
        /// and returns false.
        /// </summary>
        public bool IsValid()
        {
            foreach (var textBox in GetControls())
            {
                if (string.IsNullOrEmpty(textBox.Text.Trim()))
                {
                    FrmMessage.Show("窗体上存在未录入项目，请先录入");
                    textBox.Focus();
                    textBox.SelectAll();
                    return false;
                }
            }
            // Accepts an 11-digit mobile number starting with 1 whose second digit is 3–8 (e.g.
            // 13812345678), a 3-digit prefix, dash and 8 digits (010-12345678), or a 4-digit
            // prefix, dash and 7 digits (0755-1234567). The key filter rejects '-', so the dashed
            // forms come from text set in code, such as loaded values.
            string strRegex = "(^1[3-8]\\d{9}$|^\\d{3}-\\d{8}$|^\\d{4}-\\d{7}$)";
            Regex regex = new Regex(strRegex);
            if (!regex.IsMatch(txtBuyersLinkerTel.Text))
            {
                FrmMessage.Show("请输入正确的电话格式");
                txtBuyersLinkerTel.Focus();
                txtBuyersLinkerTel.SelectAll();
                return false;
            }
            // The agency phone is checked only while the agency panels are visible.
            if (pnlAgent1.Visible && !regex.IsMatch(txtAgentLinkerTel.Text))
            {
                FrmMessage.Show("请输入正确的电话格式");
                txtAgentLinkerTel.Focus();
                txtAgentLinkerTel.SelectAll();
                return false;
            }
            // The email format rule lives in the manager and is applied to the trimmed text.
            if (!FrmMainControl.Manager.CheckEmailFormat(txtBuyersLinkerEmail.Text.Trim()))
            {
                FrmMessage.Show("请输入正确的邮箱格式");
                txtBuyersLinkerEmail.Focus();
                txtBuyersLinkerEmail.SelectAll();
                return false;
            }
            if (pnlAgent1.Visible && !FrmMainControl.Manager.CheckEmailFormat(txtAgentLinkerEmail.Text.Trim()))
            {
                FrmMessage.Show("请输入正确的邮箱格式");
                txtAgentLinkerEmail.Focus();
                txtAgentLinkerEmail.SelectAll();
                return false;
            }
            return true;
        }

        #endregion
        #region 输入框输入数字校验
        /// <summary>
        /// Both phone boxes share this handler. Only the digits 0–9 and backspace (char 8) get
        /// through; marking any other character as handled stops it from being inserted.
        /// </summary>
        private void txtBuyersLinkerTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9')
                    || e.KeyChar == (char)8)//8为退格
                e.Handled = false;
            else e.Handled = true;
        }

        #endregion
    }
}
