/*
 * A sign-in panel for a bidder: one constructor gives an editable form and the other a read-only
 * view of an existing sign-in whose only button closes it. In the editable form, Submit validates
 * the fields and then, on a background thread, asks the service for a file relation id. It zips
 * the chosen attachment with an XML index and starts an upload whose events drive the progress
 * labels. When the transfer finishes, Sign saves the entered values to a local text file, which
 * the next editable constructor reads back, and calls the batch sign service. On success it raises
 * SignSuccessEvent. The fields fileRelationId and impFileName, and the controls inside
 * flowLayoutPanel1, are the state these steps share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using WELRITEC.BatchPacksBidOpeningV4.Common;


using WELRITEC.BidOpeningServiceV3;
using WELRITEC.ProjectService.Model;
using Comm.Library.SystemUtils;
using WELRITEC.Attachment;
using WELRITEC.Attachment.Controller;
using WELRITEC.AttachmentModels;
using WELRITEC.BatchPacksBidOpeningV4.Controllers;
using WELRITEC.Internationalized;
using WELRITEC.FrmMessageBox;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.ProjectManagerCommonInfo.RegexUtility;
using Comm.Library.FileTransferV3;

using Comm.Library.Zip;
using WELRITEC.ProjectManagerCommonInfo.Model;

namespace WELRITEC.BatchPacksBidOpeningV4.View
{

    /// <summary>
    /// 签到控件
    /// </summary>
    public partial class CtrlSign_PRIVITO : UserControl
    {
        //签到回调事件
        public event VoidDelegate SignSuccessEvent;

        //关闭事件
        public event EventHandler CloseEvent;

        /// <summary>
        /// Set only by the read-only constructor; the editable constructor leaves it null.
        /// </summary>
        BidOpeningSignInfo _bidOpeningSign = null;

        /// <summary>
        /// Passed unchanged to the service calls; _stageIds also goes into the upload request.
        /// </summary>
        string _packCodes = "";
        string _stageIds = "";        
        /// <summary>
        /// Scratch text for localized messages: it holds the default text passed by ref to
        /// GetValueByKey, and whatever it holds afterwards is what gets shown.
        /// </summary>
        string langVal = "";

        //签到文件关联Id
        string fileRelationId = "";
        //签到阶段签到关键保存文件
        string impFileName = "";

        //压缩文件路径
        private string zipFP = string.Empty;

        /// <summary>
        /// 签到页面
        /// </summary>
        /// <param name="packCodes"></param>
        /// <param name="stageIds"></param>
        /// <param name="packInfo"></param>
        public CtrlSign_PRIVITO(string packCodes, string stageIds, PackInfo packInfo)
        {
            // The language helper runs right after InitializeComponent, so the control texts it
            // sets exist before anything below overrides them, such as btnSign.Text in the
            // read-only constructor.
            InitializeComponent();
            WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetControls(this);

            _packCodes = packCodes;
            _stageIds = stageIds;
            // Each Tag points at that box's counter label, which txtRemark_TextChanged reads;
            // txtOrgName gets no Tag, so it shows no counter.
            txtProjectLeader.Tag = lblProjectLeaderSize;
            txtProjectLeaderTel.Tag = lblProjectLeaderTelSize;
            txtEmailAddress.Tag = lblEmailAddressSize;
            txtWorkCompanyname.Tag = lblWorkCompanynameSize;
            // Counters start as "0/max", for example "0/30" for txtProjectLeader, and are
            // refreshed whenever the text changes.
            lblProjectLeaderSize.Text = string.Format(string.Format("0/{0}", txtProjectLeader.MaxLength));
            lblProjectLeaderTelSize.Text = string.Format(string.Format("0/{0}", txtProjectLeaderTel.MaxLength));
            lblEmailAddressSize.Text = string.Format(string.Format("0/{0}", txtEmailAddress.MaxLength));
            lblWorkCompanynameSize.Text = string.Format(string.Format("0/{0}", txtWorkCompanyname.MaxLength));
            try
            {
                // The file uses one "key:value" line per field, in the layout Sign writes. Each
                // Substring length equals its prefix length, for example 14 for "projectLeader:",
                // so only the value is kept, and unknown lines are ignored.
                string path = Consts.TenderPath + "\\signInfo_PRIVITO.txt";
                if (File.Exists(path))
                {
                    StreamReader sr = new StreamReader(path, Encoding.Default);
                    String line;

                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.StartsWith("org:"))
                        {
                            txtOrgName.Text = line.Substring(4);
                        }
                        else if (line.StartsWith("projectLeader:"))
                        {
                            txtProjectLeader.Text = line.Substring(14);
                        }
                        else if (line.StartsWith("emailAddress:"))
                        {
                            txtEmailAddress.Text = line.Substring(13);
                        }
                        else if (line.StartsWith("projectLeaderTel:"))
                        {
                            txtProjectLeaderTel.Text = line.Substring(17);
                        }
                        else if (line.StartsWith("workCompanyname:"))
                        {
                            txtWorkCompanyname.Text = line.Substring(16);
                        }
                    }
                    // A read error skips this Close and goes straight to the empty catch below,
                    // leaving any fields filled so far.
                    sr.Close();
                }
                else
                {
                    // With no saved file, both the organization and the work unit start as the
                    // logged-in user's organization name.
                    txtOrgName.Text = Consts.UserInfo.OrganizationName;
                    txtWorkCompanyname.Text = Consts.UserInfo.OrganizationName;
                }

                //项目详情的联系人信息
                if (!string.IsNullOrEmpty(packInfo.ProjectLeader))
                {
                    // Non-empty leader, phone and email from the pack info replace the values
                    // loaded from the file; empty ones leave the file values in place.
                    txtProjectLeader.Text = packInfo.ProjectLeader;
                }
                if (!string.IsNullOrEmpty(packInfo.ProjectLeaderTel))
                {
                    txtProjectLeaderTel.Text = packInfo.ProjectLeaderTel;
                }
                if (!string.IsNullOrEmpty(packInfo.EmailAddress))
                {
                    txtEmailAddress.Text = packInfo.EmailAddress;
                }



            }
            catch
            {
            }

        }

        /// <summary>
        /// 签到页面
        /// </summary>
        /// <param name="bidOpeningSign"></param>
        public CtrlSign_PRIVITO(BidOpeningSignInfo bidOpeningSign)
        {
            InitializeComponent();
            WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetControls(this);

            // With a null record the control stays in its designer state, and _bidOpeningSign
            // stays null.
            if (bidOpeningSign != null)
            {
                _bidOpeningSign = bidOpeningSign;
                txtOrgName.Text = bidOpeningSign.OrganizationName;
                txtOrgName.Enabled = false;
                txtProjectLeader.Text = _bidOpeningSign.ProjectLeader;
                txtProjectLeader.Enabled = false;
                // Each text box sits inside a bordered panel, and a white line colour hides that
                // border around the disabled, read-only boxes.
                panelEx2.BorderRenderStyle.LineColor = Color.White;
                txtProjectLeaderTel.Text = _bidOpeningSign.ProjectLeaderTel;
                txtProjectLeaderTel.Enabled = false;
                panelEx24.BorderRenderStyle.LineColor = Color.White;
                txtWorkCompanyname.Text = _bidOpeningSign.WorkCompanyname;
                txtWorkCompanyname.Enabled = false;
                panelEx1.BorderRenderStyle.LineColor = Color.White;
                txtEmailAddress.Text = _bidOpeningSign.EmailAddress;
                txtEmailAddress.Enabled = false;
                panelEx3.BorderRenderStyle.LineColor = Color.White;

                picSign.Visible = true;
                langVal = "关闭";
                WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_Close", ref langVal);
                btnSign.Text = langVal;
                // The "00" tag makes btnSign_Click raise CloseEvent instead of validating and
                // signing.
                btnSign.Tag = "00";
                btnSign.Enabled = true;
                btnSign.Location = new Point(269, 15);
                btnCancel.Visible = false;
                label8.Visible = false;
                label9.Visible = false;
                label6.Visible = false;
                lblProjectLeaderTip.Visible = false;
                lblProjectLeaderSize.Visible = false;
                lblEmailAddressTip.Visible = false;
                lblEmailAddressSize.Visible = false;
                lblProjectLeaderTelSize.Visible = false;
                lblProjectLeaderTelTip.Visible = false;
                lblWorkCompanynameTip.Visible = false;
                lblWorkCompanynameSize.Visible = false;
                // The add-attachment tile is removed, so the saved attachment, if any, is the only
                // item in the attachment row.
                flowLayoutPanel1.Controls.Remove(pnlAddAttachment);
                if (bidOpeningSign.SignInfoAttachment != null)
                {
                    CtrlAddAttachment ctrlAddAtt = new CtrlAddAttachment();
                    ctrlAddAtt.AttachmentStatus = AttachmentStatuss.AttachmentStatus.Xiazai;
                    ctrlAddAtt.Init(bidOpeningSign.SignInfoAttachment
                        , Consts.UserInfo
                        );
                    flowLayoutPanel1.Controls.Add(ctrlAddAtt);
                    // The scroll position is pushed to the horizontal end so the last added
                    // attachment is in view.
                    flowLayoutPanel1.VerticalScroll.Maximum = 0;
                    flowLayoutPanel1.AutoScrollPosition = new Point(flowLayoutPanel1.HorizontalScroll.Maximum, flowLayoutPanel1.VerticalScroll.Maximum);
                }


            }
        }

        /// <summary>
        /// 验证数据是否有效
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            // Checks run in a fixed order: leader, phone, email, work unit, attachment. The first
            // failure shows its red tip, focuses that box and returns false, so at most one field
            // tip is shown per call.
            if (txtProjectLeader.Text.Trim().Length == 0)
            {
                lblProjectLeaderTip.Text = "授权代表不能为空！";
                lblProjectLeaderTip.Visible = true;
                txtProjectLeader.Focus();
                return false;
            }
            else
            {
                lblProjectLeaderTip.Visible = false;

                //增加验证授权代表电话号码
                if (txtProjectLeaderTel.Text.Trim().Length == 0)
                {
                    this.langVal = "授权代表电话号码不能为空！";
                    WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labtel", ref this.langVal);
                    lblProjectLeaderTelTip.Text = this.langVal;
                    lblProjectLeaderTelTip.Visible = true;
                    txtProjectLeaderTel.Focus();
                    return false;
                }
                if (txtProjectLeaderTel.Text.Trim().Length > 20)
                {
                    this.langVal = "授权代表电话号码长度不可以超过20个字符！";
                    WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labtel1", ref this.langVal);
                    lblProjectLeaderTelTip.Text = this.langVal;
                    lblProjectLeaderTelTip.Visible = true;
                    txtProjectLeaderTel.Focus();
                    return false;
                }
                // The phone must be non-empty, at most 20 characters after trimming, and accepted
                // by RgxPhoneNumber.PhoneNumber, in that order.
                if (!RgxPhoneNumber.PhoneNumber(txtProjectLeaderTel.Text.Trim()))
                {
                    this.langVal = "授权代表电话号码格式不正确！";
                    WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labtel2", ref this.langVal);
                    lblProjectLeaderTelTip.Text = this.langVal;
                    lblProjectLeaderTelTip.Visible = true;
                    txtProjectLeaderTel.Focus();
                    return false;
                }
                lblProjectLeaderTelTip.Visible = false;

                if (string.IsNullOrEmpty(txtEmailAddress.Text))
                {
                    this.langVal = "邮箱不能为空！";
                    WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labEmail", ref this.langVal);
                    lblEmailAddressTip.Text = this.langVal;
                    lblEmailAddressTip.Visible = true;
                    txtEmailAddress.Focus();
                    return false;
                }
                else if (txtEmailAddress.Text.Trim().Length > 50)
                {
                    this.langVal = "邮箱长度不可以超过50个字符！";
                    WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labEmail1", ref this.langVal);
                    lblEmailAddressTip.Text = this.langVal;
                    lblEmailAddressTip.Visible = true;
                    txtEmailAddress.Focus();
                    return false;
                }
                else
                {
                    Regex test = new Regex(@"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
                    if (!test.IsMatch(txtEmailAddress.Text))
                    {
                        this.langVal = "邮箱格式不正确！";
                        WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_labEmail2", ref this.langVal);
                        lblEmailAddressTip.Text = this.langVal;
                        lblEmailAddressTip.Visible = true;
                        txtEmailAddress.Focus();
                        return false;
                    }
                    else
                    {
                        lblEmailAddressTip.Visible = false;
                        if (txtWorkCompanyname.Text.Trim().Length == 0)
                        {
                            lblWorkCompanynameTip.Text = "工作单位不能为空！";
                            lblWorkCompanynameTip.Visible = true;
                            txtWorkCompanyname.Focus();
                            return false;
                        }
                        lblWorkCompanynameTip.Visible = false;

                        // The panel always holds pnlAddAttachment, even when it is hidden, so
                        // fewer than 2 controls means no attachment control has been added.
                        if (this.flowLayoutPanel1.Controls.Count < 2)
                        {
                            FrmMessage.ShowModal("签到附件不能为空，请您添加后再试。");
                            return false;
                        }
                        
                        return true;
                    }

                }
            }
        }

        private void btnSign_Click(object sender, EventArgs e)
        {

            try
            {
                // In the read-only view the button acts as Close, and no validation or upload
                // takes place.
                if (this.btnSign.Tag != null && this.btnSign.Tag.ToString() == "00")
                {
                    if (CloseEvent != null)
                        CloseEvent(null, null);
                    return;
                }

                if (ValidateData())
                {

                    // The click already runs on the UI thread, so this Invoke runs
                    // SetEnabled(false) directly and the inputs are locked before the worker
                    // starts.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        SetEnabled(false);
                    }));

                    // The background thread keeps the service call and the upload off the UI
                    // thread, and as a background thread it does not keep the process alive on
                    // exit.
                    Thread t = new Thread(ApplyUpLoadSignFile);
                    t.IsBackground = true;
                    t.Start();
                }
            }
            catch(Exception ex)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    FrmMessage.ShowModal("签到失败:" + ex.Message);
                }));
            }
        }

        public void ApplyUpLoadSignFile()
        {
            string lInfo = "";
            // The id returned here is stored in the field and later sent both with the upload and
            // with the sign call in Sign. An empty id stops the flow and re-enables the form.
            try
            {
                //申请上传文件
                fileRelationId = ServiceController.Instance().ApplyBidOpeningBatchPacksSignFile(Consts.TenderNoNumber
                    , Consts.StageType, this._stageIds,Consts.BidOpeningStageType, ref lInfo);
                // lInfo is filled by the service call through ref and is shown in brackets in the
                // failure message.
                if (string.IsNullOrEmpty(fileRelationId))
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        SetEnabled(true);
                        FrmMessage.ShowModal("申请上传附件失败(" + lInfo + ")");
                    }));
                }
                else
                {
                    //上传签到附件
                    UpAttachment();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("签到失败:" + ex);
                if (this.IsHandleCreated)
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        SetEnabled(true);
                        FrmMessage.ShowModal("签到失败:" + ex.Message);
                    }));
                }
            }
        }

        /// <summary>
        /// 签到
        /// </summary>
        private void Sign()
        {
            string orgStr = "";
            string projectLeader = "";
            string emailAddress = "";
            string projectLeaderTel = "";
            string workCompanyname = "";
            // Field values are read and the inputs locked through Invoke. Because
            // FileUpload_FileTranOver already calls Sign on the UI thread, these Invoke calls run
            // directly.
            MethodInvoker mi = new MethodInvoker(() =>
            {
                btnSign.Enabled = false;
                orgStr = txtOrgName.Text.Trim();
                projectLeader = txtProjectLeader.Text.Trim();
                emailAddress = txtEmailAddress.Text.Trim();
                projectLeaderTel = txtProjectLeaderTel.Text.Trim();
                workCompanyname = txtWorkCompanyname.Text.Trim();

                txtOrgName.Enabled = false;
                txtProjectLeader.Enabled = false;
                txtEmailAddress.Enabled = false;
                txtProjectLeaderTel.Enabled = false;
                txtWorkCompanyname.Enabled = false;
            });
            this.Invoke(mi);

            try
            {
                // The saved file is deleted and rewritten in the "key:value" layout the editable
                // constructor parses. Any write error is swallowed, so a failure here does not
                // stop the sign call.
                string path = Consts.TenderPath + "\\signInfo_PRIVITO.txt";
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                FileStream fs = new FileStream(path, FileMode.Create);
                //获得字节数组
                StringBuilder sb = new StringBuilder();
                sb.Append("org:");
                sb.AppendLine(orgStr);
                sb.Append("projectLeader:");
                sb.AppendLine(projectLeader);
                sb.Append("emailAddress:");
                sb.AppendLine(emailAddress);
                sb.Append("projectLeaderTel:");
                sb.AppendLine(projectLeaderTel);
                sb.Append("workCompanyname:");
                sb.AppendLine(workCompanyname);
                byte[] data = System.Text.Encoding.Default.GetBytes(sb.ToString());
                //开始写入
                fs.Write(data, 0, data.Length);
                //清空缓冲区、关闭流
                fs.Flush();
                fs.Close();
            }
            catch
            {
            }

            // fileRelationId is set by ApplyUpLoadSignFile before the upload starts, and an empty
            // value stops the sign call here.
            if (string.IsNullOrEmpty(fileRelationId))
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    FrmMessage.ShowModal("申请上传附件失败:文件关联Id  fileRelationId 为空。");
                }));
            }
            else
            {


                string message = "";
                // The blank string arguments are passed as empty values. impFileName is the
                // temporary name given to the attachment when it was added, and message is filled
                // through ref with the service's reason on failure.
                if (!ServiceController.Instance().BatchBidOpeningSign(Consts.TenderNo, this._packCodes, Consts.StageType
                    , _stageIds
                    , Consts.TenderNoNumber, orgStr
                    , "", "", "", "", "", Consts.BidOpeningStageType, "", projectLeader, projectLeaderTel
                    , emailAddress, workCompanyname, fileRelationId, impFileName, ref message))
                {
                    // On failure every input and button is re-enabled, and the localized failure
                    // text is shown with the service message appended.
                    if (this.IsHandleCreated)
                    {
                        MethodInvoker mi1 = new MethodInvoker(() =>
                        {
                            btnSign.Enabled = true;
                            btnCancel.Enabled = true;
                            txtOrgName.Enabled = true;
                            txtProjectLeader.Enabled = true;
                            txtEmailAddress.Enabled = true;
                            txtProjectLeaderTel.Enabled = true;
                            txtWorkCompanyname.Enabled = true;
                            this.langVal = "签到失败，请重试！";
                            WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSign_Signfailed", ref this.langVal);
                            FrmMessage.ShowModal(this.langVal + message);
                        });
                        this.Invoke(mi1);

                    }
                }
                else
                {
                    if (this.IsHandleCreated)
                    {
                        MethodInvoker mi2 = new MethodInvoker(() =>
                        {
                            // Success is reported only through SignSuccessEvent; after Sign
                            // returns, the finally in FileUpload_FileTranOver still calls
                            // SetEnabled(true).
                            if (this.SignSuccessEvent != null)
                            {
                                this.SignSuccessEvent();
                            }
                        });
                        this.Invoke(mi2);
                    }
                }

            }
        }

        private void CtrlSign_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 判断手机号码是否合法
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool IsTelephone(string str)
        {
            // Digits only, and because of "*" an empty string also returns true.
            bool result = System.Text.RegularExpressions.Regex.IsMatch(str, @"^[0-9]*$");
            return result;
        }

        /// <summary>
        /// 过滤数据+校验长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            // Every text box wired to this handler is a TextBox, so the cast holds; only boxes
            // with a Tag have a counter label.
            TextBox txt = (TextBox)sender;
            Label lblSize = null;

            if (txt.Tag != null)
            {
                lblSize = (Label)txt.Tag;
                // The label shows current/max length, for example "5/30"; it turns red when the
                // length reaches MaxLength and grey otherwise.
                lblSize.Text = string.Format(string.Format("{0}/{1}", txt.TextLength, txt.MaxLength));
                if (txt.Text.Length == txt.MaxLength)
                {
                    lblSize.ForeColor = Color.Red;
                }
                else
                {
                    lblSize.ForeColor = Color.FromArgb(0x99, 0x99, 0x99);
                }
            }

            //增减参数
            //过滤字符（不过滤空格）
            int deletedCount = 0;
            int careNum = 0;
            // Each character of the filterChars resource is removed from the text; an empty
            // resource ends the handler after the counter update.
            string filterString = WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.filterChars;
            if (string.IsNullOrEmpty(filterString)) return;
            bool checkBool = false;
            TextBox tb = sender as TextBox;
            string checkText = tb.Text;
            for (int i = 0; i < filterString.Length; i++)
            {
                if (checkText.Contains(filterString[i].ToString())) checkBool = true;
            }
            if (checkBool)
            {
                for (int i = 0; i < filterString.Length; i++)
                {
                    checkText = checkText.Replace(filterString[i].ToString(), "");
                }
                // The caret moves back by the number of characters removed. For example, if one
                // filtered character is removed while the caret is at 4, it goes to 3.
                deletedCount = tb.Text.Length - checkText.Length;
                careNum = tb.SelectionStart - deletedCount;
                // The handler unhooks itself while it writes the filtered text back, so that
                // assignment does not run the filter again, and then hooks itself back up.
                tb.TextChanged -= txtRemark_TextChanged;
                tb.Text = checkText;
                tb.SelectionStart = careNum;
                tb.TextChanged += txtRemark_TextChanged;
            }

        }

        private void txtOrgName_KeyPress(object sender, KeyPressEventArgs e)
        {
            //不过滤退格
            if (e.KeyChar == 8) return;
            // Backspace, code 8, returned above; any other key that is not a Latin letter, a digit
            // or a CJK ideograph in U+4E00–U+9FA5 is swallowed.
            Regex reg = new Regex("[a-zA-Z0-9\u4e00-\u9fa5]");
            if (!reg.IsMatch(e.KeyChar.ToString()))
            {
                e.Handled = true;
            }

            //增减参数            
            //过滤特殊字符
            string filterString = WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.filterChars;
            // Keys found in filterChars are also swallowed, even if the pattern above allowed
            // them.
            if (string.IsNullOrEmpty(filterString)) return;
            if (filterString.Contains(e.KeyChar.ToString()))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseEvent(null, null);
        }

        #region 添加附件

        private void lblAddAttachment_Click(object sender, EventArgs e)
        {

            OpenFileDialog ofd = new OpenFileDialog();
            // The same extension filter string is used for the dialog and for the substring check
            // below; an empty filter, or one that contains "*.*", skips that check.
            string filters = Consts.Instance.GetSignInfoAttachmentExt();
            ofd.Filter = filters;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string FileName = ofd.FileName;//返回全路径

                FileInfo fileInfo = new FileInfo(FileName);
                if (!string.IsNullOrEmpty(filters) && !filters.Contains("*.*") && !filters.Contains(fileInfo.Extension.ToLower()))
                {
                    string msg17 = "附件格式不正确！";
                    WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg16", ref msg17);
                    FrmMessage.ShowModal(msg17);
                    return;
                }

                string ext = fileInfo.Extension.ToLower();
                if (string.IsNullOrEmpty(ext))
                {
                    string msg18 = "不支持添加没有格式的文件！";
                    WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg17", ref msg18);
                    FrmMessage.ShowModal(msg18);
                    return;
                }

                // A maximum of 0 or less turns off the size check. Otherwise the new file and
                // every attachment already in the row are summed in bytes.
                int attachmentMaxSize = Consts.Instance.GetSignInfoAttachmentFileSize();
                if (attachmentMaxSize > 0)
                {
                    long filesizetotal = fileInfo.Length;
                    foreach (Control ctrl in flowLayoutPanel1.Controls)
                    {
                        if (ctrl is CtrlAddAttachment)
                        {
                            CtrlAddAttachment tempAttachment = ctrl as CtrlAddAttachment;
                            if (tempAttachment != null)
                            {
                                FileInfo fi = new FileInfo(tempAttachment._att.FullFileName);
                                string size = fi.Length.ToString();
                                long fs = 0;
                                Int64.TryParse(size, out fs);
                                if (fs > 0)
                                {
                                    filesizetotal = filesizetotal + fs;
                                }
                            }
                        }
                    }
                    // Integer division to whole megabytes truncates. For example, 1,572,864 bytes
                    // becomes 1, so a 1.5 MB total passes a 1 MB limit, and the check only fails
                    // at 2 MB.
                    filesizetotal = filesizetotal / 1024 / 1024;
                    if (attachmentMaxSize < filesizetotal)
                    {
                        string msg19 = "报名附件大小不能超过";
                        WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg18", ref msg19);
                        FrmMessage.ShowModal(msg19 + attachmentMaxSize.ToString() + "M");
                        return;
                    }
                }


                string fileName = fileInfo.Name;
                List<string> lsfileNames = new List<string>();

                foreach (Control ctrl in flowLayoutPanel1.Controls)
                {
                    if (ctrl is CtrlAddAttachment)
                    {
                        CtrlAddAttachment tempAttachment = ctrl as CtrlAddAttachment;
                        if (tempAttachment != null)
                        {
                            lsfileNames.Add(tempAttachment._att.Name);
                        }
                    }
                }

                if (!lsfileNames.Contains(fileName))
                {
                    // The chosen file is copied into the temp folder under a new GUID name, and
                    // the attachment control points at that copy, not at the original file.
                    string strTempDir = System.IO.Path.GetTempPath();
                    string fileNewName = Guid.NewGuid().ToString("N");
                    string strDesFile = strTempDir + fileNewName + System.IO.Path.GetExtension(FileName);
                    System.IO.File.Copy(FileName, strDesFile, true);

                    CtrlAddAttachment ctrlAddAttachment = new CtrlAddAttachment();
                    AttachmentFile AF = new AttachmentFile();
                    AF.FullFileName = strDesFile;
                    AF.Name = System.IO.Path.GetFileName(strDesFile);
                    AF.Ext = System.IO.Path.GetExtension(strDesFile);
                    AF.Id = Guid.NewGuid().ToString("N");
                    AF.Status = "01";//上传成功
                    AF.FileType = "01";//不添加文件类型
                    // The temporary name is kept for Sign, which passes it to the sign service;
                    // each new attachment overwrites it.
                    impFileName = System.IO.Path.GetFileName(strDesFile);
                    ctrlAddAttachment.Init(AF, "00"
                        , "00");
                    ctrlAddAttachment.DeldeleFileEvent += new CtrlAddAttachment.DeldeleFile(this.CtrlAddAttachment_DeldeleFileEvent);
                    // Removing and re-adding the add tile keeps it after the new attachment in the
                    // flow order.
                    flowLayoutPanel1.Controls.Remove(pnlAddAttachment);
                    flowLayoutPanel1.Controls.Add(ctrlAddAttachment);
                    flowLayoutPanel1.Controls.Add(pnlAddAttachment);
                    flowLayoutPanel1.VerticalScroll.Maximum = 0;
                    flowLayoutPanel1.AutoScrollPosition = new Point(flowLayoutPanel1.HorizontalScroll.Maximum, flowLayoutPanel1.VerticalScroll.Maximum);

                    // Hiding the add tile allows one attachment at a time; the delete event below
                    // shows the tile again.
                    pnlAddAttachment.Visible = false;
                }
                else
                {
                    string msg20 = "该附件已添加！";
                    WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg19", ref msg20);
                    FrmMessage.ShowModal(msg20);
                }
            }
        }

        private void CtrlAddAttachment_DeldeleFileEvent(AttachmentFile _att)
        {
            pnlAddAttachment.Visible = true;
        }

        #endregion 添加附件

        /// <summary>
        /// 上传附件
        /// </summary>
        private void UpAttachment()
        {
            #region 上传文件


            // The index XML and the zip use fixed names in the temp folder, so each run overwrites
            // the previous files. The zip path is also kept in zipFP.
            string tempPath = System.IO.Path.GetTempPath();
            string fileIndexPath = Path.Combine(tempPath, "AttachmentFileIndex.xml");

            List<AttachmentFile> fileList = new List<AttachmentFile>();

            string fileZip = Path.Combine(tempPath, "SignInfoAtt.zip");
            zipFP = fileZip;

            if (Directory.Exists(tempPath))
            {
                if (File.Exists(fileZip))
                {
                    File.Delete(fileZip);
                }


                List<string> filePath = new List<string>();
                foreach (Control ctrl in flowLayoutPanel1.Controls)
                {
                    CtrlAddAttachment controlAttachment = ctrl as CtrlAddAttachment;
                    if (controlAttachment != null)
                    {
                        filePath.Add(controlAttachment._att.FullFileName);
                        fileList.Add(controlAttachment._att);
                    }
                }


                // Every CtrlAddAttachment in the row is collected; the add tile is skipped by the
                // "as" cast.
                if (filePath.Count > 0)
                {

                    bool success = XmlSerializerHelper.SerializerToFile<List<AttachmentFile>>(fileList, "attachmentFileList", fileIndexPath);
                    if (!success)
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            SetEnabled(true);
                            FrmMessage.ShowModal("上传签到附件：生成XML文件失败！");
                        }));
                        LogHelper.WriteLog("上传签到附件：生成XML文件失败！");
                    }
                    else
                    {
                        //本地测试日志专用
                        LogHelper.WriteLog("上传文件XML路径：" + fileIndexPath);

                        // The XML index describing the attachments is packed into the zip next to
                        // the attachment files.
                        if (!filePath.Contains(fileIndexPath))
                        {
                            filePath.Add(fileIndexPath);
                        }

                        ZipFile zfile = new ZipFile();

                        bool result = zfile.ZipFiles(filePath, fileZip);

                        if (!result)
                        {
                            this.Invoke((MethodInvoker)(() =>
                            {
                                SetEnabled(true);
                                FrmMessage.ShowModal("上传文件失败，文件压缩失败");
                            }));
                        }
                        else
                        {
                            //本地测试日志专用
                            LogHelper.WriteLog("上传文件路径：" + fileZip);

                            #region 按照新的接口修改
                            const string useStatus = "01";//使用状态为业务正式使用，00是业务测试使用，业务开发测试请使用00

                            // The request carries the user's token and account, the tender and
                            // stage identifiers, the file relation id from ApplyUpLoadSignFile,
                            // and the zip's extension without the dot, for example "zip".
                            UploadFileInfo uploadFileInfo = new UploadFileInfo();
                            uploadFileInfo.AccessToken = Common.Consts.UserInfo.AccessToken;
                            uploadFileInfo.UserName = Consts.UserInfo.LoginAccount;
                            uploadFileInfo.StageType = Common.Consts.StageType;
                            uploadFileInfo.OpenStageType = Consts.BidOpeningStageType;
                            uploadFileInfo.OrgCode = Consts.OrgCode;
                            uploadFileInfo.Mode = "00"; //0 业务测试 1 正式环境
                            uploadFileInfo.UseStatus = useStatus;
                            uploadFileInfo.TenderNo = Consts.TenderNo;
                            uploadFileInfo.TenderNoNumber = Consts.TenderNoNumber;
                            uploadFileInfo.FileRelationId = fileRelationId;
                            uploadFileInfo.FileExt = Path.GetExtension(fileZip).Replace(".", "");
                            uploadFileInfo.FileType = "bidOpeningBatchPacksSignFile";

                            uploadFileInfo.StageIds = this._stageIds;
                            uploadFileInfo.FullFileName = fileZip;

                            //文件上传工具
                            IUploadFile fileUpload = WELRITEC.BatchPacksBidOpeningV4.Controllers.ServiceController.Instance().UploadSignAttmentFiles(uploadFileInfo);
                            // All four handlers are attached before UploadFile starts; they call
                            // Invoke to reach the UI thread, because the upload is started on the
                            // worker thread.
                            fileUpload.FileTransferException += new FileTransferException(FileUpload_FileTransferException);
                            fileUpload.FileTranOver += new FileTranOver(FileUpload_FileTranOver);
                            fileUpload.OnTimeChanged += new OnTimeChangedEventHandler(FileUpload_OnTimeChanged);
                            fileUpload.ProgressChanged += new Comm.Library.FileTransferV3.ProgressChangedEventHandler(this.uploadFile_ProgressChanged);
                            fileUpload.UploadFile();
                            #endregion
                        }
                    }
                }
            }
            else
            {

                this.Invoke((MethodInvoker)(() =>
                {
                    SetEnabled(true);
                }));
            }
            #endregion
        }

        void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    progressBar.Visible = true;
                    // The percentage is rounded to an int. A value outside the bar's range makes
                    // the setter throw; the catch logs it, and the bar keeps its previous value.
                    progressBar.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    Comm.Library.Log.LogHelper.WriteLog(ex.Message);
                }
            }));
        }


        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            string lInfo = "";
            try
            {
                // Sign runs inside this Invoke on the UI thread, so its service call runs there
                // too; the finally then re-enables the inputs whatever Sign did.
                this.Invoke((MethodInvoker)(() =>
                {
                    progressBar.Value = 0;
                    panelBidLoading.Visible = false;
                    Sign();
                }));

            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(lInfo + ex);
                this.Invoke((MethodInvoker)(() =>
                {
                    FrmMessage.ShowModal("上传签到附件失败：" + lInfo + ex);
                }));
            }
            finally
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    SetEnabled(true);
                }));
            }

        }

        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker mi = new MethodInvoker(() =>
            {
                progressBar.Value = 0;
                FrmMessage.ShowModal("上传签到附件失败：" + exception.Message);
                Comm.Library.Log.LogHelper.WriteLog("上传签到附件失败：" + exception.Message);
                SetEnabled(true);
            });
            this.Invoke(mi);
            // abort is set only after the Invoke returns, that is, after the message box has been
            // closed.
            abort = true;
        }

        private void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            string size = FileUtil.GetFileSizeString((long)totalBytes);
            string speedStr = FileUtil.GetFileSizeString((long)speed);
            this.Invoke((MethodInvoker)(() =>
            {
                lblFileSize.Text = "文件大小：" + size;
                lblSpeed.Text = string.Format("上传速度：{0}/S", speedStr);
                // With a speed of 0 the remaining-time label keeps its last text. Otherwise
                // remaining = (total − transferred) / speed: 10 MB total, 4 MB done at 1 MB/s
                // gives 6, shown as "6秒 ".
                if (speed > 0)
                {
                    double temp = (totalBytes - transBytes) / speed;

                    if (temp < 0)
                    {
                        temp = 0;
                    }

                    lblRemainingTime.Text = "剩余时间：" + ParseTimeSeconds(temp);
                }

            }));
        }

        /// <summary>
        /// Formats seconds into day, hour, minute and second parts, e.g. 3725 gives "1小时 2分 5秒 ".
        /// The input is rounded to whole seconds first, so 59.6 shows as "1分 0秒 ".
        /// Convert.ToInt16 throws for any part above 32767.
        /// </summary>
        public string ParseTimeSeconds(double t)
        {
            string timestr = "";
            t = Math.Round(t);
            // Day branch example: 90061 seconds gives d = 1, then 3661 left, so h = 1, m = 1, s =
            // 1, shown as "1天 1小时 1分 1秒 ".
            if (t >= 60 * 60 * 24)
            {
                int d = Convert.ToInt16(Math.Floor(t / (60 * 60 * 24)));
                int h = Convert.ToInt16(Math.Floor(t % (60 * 60 * 24) / (60 * 60)));
                int m = Convert.ToInt16(Math.Floor(t % (60 * 60 * 24) % (60 * 60) / 60));
                int s = Convert.ToInt16(t % (60 * 60 * 24) % (60 * 60) % 60);
                timestr = d.ToString() + "天 " + h.ToString() + "小时 " + m.ToString() + "分 " + s.ToString() + "秒 ";
            }
            else if (t >= 60 * 60)
            {
                int h = Convert.ToInt16(Math.Floor(t / (60 * 60)));
                int m = Convert.ToInt16(Math.Floor(t % (60 * 60) / 60));
                int s = Convert.ToInt16(t % (60 * 60) % 60);
                timestr = h.ToString() + "小时 " + m.ToString() + "分 " + s.ToString() + "秒 ";
            }
            else if (t >= 60)
            {
                int m = Convert.ToInt16(Math.Floor(t / 60));
                int s = Convert.ToInt16(t % 60);
                timestr = m.ToString() + "分 " + s.ToString() + "秒 ";
            }
            else
            {
                int s = Convert.ToInt16(t);
                timestr = s.ToString() + "秒 ";
            }
            return timestr;
        }


        /// <summary>
        /// txtOrgName is not touched here, so it stays disabled as the designer set it.
        /// </summary>
        public void SetEnabled(bool isuse)
        {
            txtProjectLeader.Enabled = isuse;
            txtEmailAddress.Enabled = isuse;
            txtProjectLeaderTel.Enabled = isuse;
            txtWorkCompanyname.Enabled = isuse;
            lblAddAttachment.Enabled = isuse;
            btnSign.Enabled = isuse;
            btnCancel.Enabled = isuse;
        }

    }
}
