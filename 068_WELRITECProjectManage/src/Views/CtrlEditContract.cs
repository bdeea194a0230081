/*
 * Shows one consignment contract in an editable form, saves it and starts its submission. When a
 * contract id is given, the Load handler runs RefreshData, which fetches the contract on a
 * background thread. The control values are then filled on the UI thread through Invoke, and a
 * second worker downloads two attachment lists into temporary folders. Save copies the controls
 * into a DTO on the UI thread and sends it on a worker thread. Submit runs IsValid and then the
 * approver dialog. The shared state is `_contractId`, which selects between loading and creating,
 * and `_consignorId`, which is set by the consignor picker and read by save. Resizing sets column
 * widths from each control's Tag, and clicking a group header shows or hides the panel named in
 * its Tag.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.ProjectManage.BusinessLogic.FileHelper;
using WELRITEC.ProjectManage.Model;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManage.Views.MasterForm;
using WELRITEC.ProjectManageService.Enum;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.ShowDoc.WebApp.Manager;
using WELRITEC.ShowDoc.WebApp.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views
{
    /// <summary>
    /// 套打委托房产合同
    /// </summary>
    public partial class CtrlEditContract : UserControl
    {        
        /// <summary>
        /// 提交信息完成（返回列表页）
        /// </summary>
        public EventHandler OnSubmissionFinished;  
        
        /// <summary>
        /// 返回列表页
        /// </summary>
        public EventHandler OnBack;

        /// <summary>
        /// Stays null until btnSelConsignor_Click copies the chosen organization's Id here.
        /// btnSave_Click sends it as ConsignorUserId, so a save made before any consignor is picked
        /// sends null.
        /// </summary>
        string _consignorId;
        /// <summary>
        /// 委托合同Id
        /// </summary>
        string _contractId;

        public Comm.Controls.VCL.PanelEx pnlMain;
        public Comm.Controls.VCL.PanelEx panelEx7;
        public Comm.Controls.VCL.PanelEx panelEx8;
        private Label label1;
        public Comm.Controls.VCL.PanelEx panelEx12;
        public Label lblContractNo;
        public Comm.Controls.VCL.PanelEx panelEx5;
        private Label label3;
        public Comm.Controls.VCL.PanelEx panelEx11;
        public Comm.Controls.VCL.PanelEx panelEx2;
        public Comm.Controls.VCL.PanelEx panelEx3;
        public Comm.Controls.VCL.PanelEx panelEx4;
        private Label label4;
        public Comm.Controls.VCL.PanelEx panelEx6;
        public Comm.Controls.VCL.PanelEx panelEx9;
        private Label label6;
        public Comm.Controls.VCL.PanelEx panelEx10;
        public Comm.Controls.VCL.PanelEx panelEx13;
        public Comm.Controls.VCL.PanelEx panelEx16;
        private Label label8;
        public Comm.Controls.VCL.PanelEx panelEx17;
        public Comm.Controls.VCL.PanelEx panelEx18;
        public Comm.Controls.VCL.PanelEx panelEx19;
        private Label label7;
        public Comm.Controls.VCL.PanelEx panelEx20;
        public Comm.Controls.VCL.PanelEx panelEx21;
        private Label label10;
        public Comm.Controls.VCL.PanelEx panelEx22;
        public Comm.Controls.VCL.PanelEx panelEx23;
        public Comm.Controls.VCL.PanelEx panelEx24;
        private Label label9;
        public Comm.Controls.VCL.PanelEx panelEx25;
        public Comm.Controls.VCL.PanelEx panelEx26;
        private Label label12;
        public Comm.Controls.VCL.PanelEx panelEx32;
        public Comm.Controls.VCL.PanelEx panelEx35;
        public Comm.Controls.VCL.PanelEx panelEx36;
        private Label label16;
        public Comm.Controls.VCL.PanelEx panelEx33;
        public Label label2;
        public Comm.Controls.VCL.PanelEx panelEx59;
        public Comm.Controls.VCL.PanelEx panelEx60;
        public Comm.Controls.VCL.PanelEx panelEx61;
        private Label label34;
        public Comm.Controls.VCL.PanelEx panelEx62;
        public Comm.Controls.VCL.PanelEx panelEx63;
        private Label label36;
        public Comm.Controls.VCL.PanelEx panelEx64;
        public Comm.Controls.VCL.PanelEx panelEx65;
        public Comm.Controls.VCL.PanelEx panelEx66;
        private Label label38;
        public Comm.Controls.VCL.PanelEx panelEx67;
        public Comm.Controls.VCL.PanelEx panelEx68;
        private Label label40;
        public Comm.Controls.VCL.PanelEx panelEx70;
        public Label label42;
        public Comm.Controls.VCL.PanelEx panelEx34;
        public Comm.Controls.VCL.PanelEx panelEx37;
        public Comm.Controls.VCL.PanelEx panelEx38;
        private Label label15;
        public Comm.Controls.VCL.PanelEx panelEx39;
        public Comm.Controls.VCL.PanelEx panelEx40;
        private Label label18;
        public Comm.Controls.VCL.PanelEx panelEx41;
        public Comm.Controls.VCL.PanelEx panelEx42;
        public Comm.Controls.VCL.PanelEx panelEx43;
        private Label label20;
        public Comm.Controls.VCL.PanelEx panelEx44;
        public Comm.Controls.VCL.PanelEx panelEx45;
        private Label label22;
        public Comm.Controls.VCL.PanelEx panelEx46;
        public Label label23;
        public Comm.Controls.VCL.PanelEx panelEx47;
        public Label label13;
        /// <summary>
        /// OnDisplayModouleInfo finds this panel by its field name, along with the label
        /// `lblpnlAttachmentsShow`, so renaming either field breaks that header's expand and
        /// collapse.
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlAttachmentsShow;
        public Comm.Controls.VCL.PanelEx panelEx52;
        private Label label24;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        public Comm.Controls.VCL.PanelEx panelEx48;
        public Comm.Controls.VCL.PanelEx panelEx51;
        public Comm.Controls.VCL.PanelEx panelEx54;
        private Label label27;
        public Comm.Controls.VCL.PanelEx panelEx49;
        public Comm.Controls.VCL.PanelEx panelEx56;
        public Comm.Controls.VCL.PanelEx panelEx58;
        private Label label28;
        /// <summary>
        /// Shown before each background fetch or save and hidden inside the Invoke callback once
        /// the result is back. It is shown and hidden on both the success path and the failure
        /// path.
        /// </summary>
        private PictureBox picLoading;
        public Comm.Controls.VCL.PanelEx pnlReturn;
        private PictureBox picReturn;
        private LinkLabel llbReturn;
        /// <summary>
        /// Listed first in GetControls, so an empty content box gets focus before any other empty
        /// required field.
        /// </summary>
        private RichTextBox rtxContent;
        /// <summary>
        /// Holds one CtrlAttachmentUp for each base attachment downloaded in
        /// InitializeContractInfoDisplay. Controls are added on the UI thread as each download
        /// finishes.
        /// </summary>
        private FlowLayoutPanel pnlAttachs;
        /// <summary>
        /// Looked up by name through reflection together with `lblpnlBasicInfo`, as is `pnlOrgInfo`
        /// with `lblpnlOrgInfo`. The panel field and its `lbl` label must keep matching names.
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlBasicInfo;
        private Label lblpnlBasicInfo;
        public Comm.Controls.VCL.PanelEx pnlOrgInfo;
        private Label lblpnlOrgInfo;
        private Label lblpnlAttachmentsShow;
        public Comm.Controls.VCL.PanelEx pnlContractAttachments;
        /// <summary>
        /// Receives the downloaded final-contract attachments, kept apart from pnlAttachs.
        /// </summary>
        private FlowLayoutPanel pnlFinalAttachs;
        public Comm.Controls.VCL.PanelEx panelEx14;
        private Label label5;
        private RadioButton rbtWinner;
        /// <summary>
        /// Load checks this button only when ChargedObject equals "01". Save writes "01" when it is
        /// checked and "02" in every other state.
        /// </summary>
        private RadioButton rbtBidder;
        private Comm.Controls.VCL.PanelEx panelEx1;
        /// <summary>
        /// Bound in InitializeDataItems with a placeholder at index 0. IsValid rejects index 0 with
        /// a message.
        /// </summary>
        private ComboBox cmbContractType;
        private DateTimePicker dtEndDate;
        private DateTimePicker dtSignDate;
        private DateTimePicker dtEffectiveDate;
        private Comm.Controls.VCL.PanelEx panelEx27;
        private TextBox txtContractName;
        private Comm.Controls.VCL.PanelEx panelEx28;
        private TextBox txtMinCharge;
        private CtrlRoundLabel btnSelConsignor;
        private Comm.Controls.VCL.PanelEx panelEx29;
        private TextBox txtConsignorName;
        private Comm.Controls.VCL.PanelEx panelEx53;
        private TextBox txtConsignorTel;
        private Comm.Controls.VCL.PanelEx panelEx31;
        private TextBox txtConsignorFixedTel;
        private Comm.Controls.VCL.PanelEx panelEx50;
        private TextBox txtConsignorDept;
        private Comm.Controls.VCL.PanelEx panelEx30;
        private TextBox txtConsignorLinker;
        private Comm.Controls.VCL.PanelEx panelEx55;
        private TextBox txtAgencyName;
        private Comm.Controls.VCL.PanelEx panelEx72;
        private TextBox txtAgencyTel;
        private Comm.Controls.VCL.PanelEx panelEx69;
        private TextBox txtAgencyFixedTel;
        private Comm.Controls.VCL.PanelEx panelEx71;
        private TextBox txtAgencyDept;
        private Comm.Controls.VCL.PanelEx panelEx57;
        private TextBox txtAgencyLinker;
        public Comm.Controls.VCL.PanelEx pnlTail;
        private CtrlRoundLabel btnSave;
        private CtrlRoundPanel btnSubmit;
        private Label lblUploadContractAttach;
        private Label lblUploadAttach;
        public Comm.Controls.VCL.PanelEx panelEx74;
        private Comm.Controls.VCL.PanelEx panelEx75;
        /// <summary>
        /// Changing its selection picks which fee tip label is shown (see
        /// cmbServiceFeeMethod_SelectedIndexChanged).
        /// </summary>
        private ComboBox cmbServiceFeeMethod;
        private Label label11;
        private Label label14;
        private Label label17;
        private Label label29;
        private Label label26;
        private Label label25;
        private Label label21;
        private Label label19;
        private Label label30;
        private Label label31;
        private Label label33;
        private Label label35;
        private Label label32;
        private Label label44;
        private Label label41;
        private Label label43;
        private Label label39;
        private Label label37;
        /// <summary>
        /// Visible only while one of the three fee keys is selected; it is hidden for the
        /// placeholder.
        /// </summary>
        private Comm.Controls.VCL.PanelEx pnlServiceFeeMethod;
        private TextBox txtChargeValue;
        public Comm.Controls.VCL.PanelEx panelEx73;
        private Label lblTip00;
        private Label lblTip02;
        private Label lblTip01;
        private Label label45;
        private Label label46;
        /// <summary>
        /// Released in Dispose(bool) when disposing is true.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because InitializeDataItems binds combo boxes that
        /// it creates. The id is only stored here, and the data is loaded later by the Load
        /// handler. A null or empty id means a new contract: nothing is fetched, and btnSave_Click
        /// creates a fresh id.
        /// </summary>
        public CtrlEditContract(string contractId)
        {
            InitializeComponent();
            InitializeDataItems();
            _contractId = contractId;
        }

        private void CtrlPreviewProjectDetails_Load(object sender, EventArgs e)
        {
            // With no id the form stays blank for data entry, and no worker thread is started.
            if(!string.IsNullOrEmpty(_contractId))
            {
                RefreshData();
            }
        }

        /// <summary>
        /// 重新加载数据
        /// </summary>
        public void RefreshData()
        {
            picLoading.Visible = true;
            // The lambda captures this variable, GetContract fills it by ref on the worker thread,
            // and the Invoke callback reads it afterwards for the log text.
            string errorMsg = string.Empty;
            new Thread(() =>
            {
                // Runs off the UI thread so the form stays responsive. A null result is the only
                // failure signal, and errorMsg then carries the reason.
                PretenderingConsignContractDto contract = FrmMainControl.Manager.GetContract(_contractId, ref errorMsg);
                // Invoke marshals the result to the UI thread, because only that thread may touch
                // the controls. The worker blocks here until the callback has run.
                this.Invoke(new MethodInvoker(() =>
                {
                    if (contract == null)
                    {
                        LogHelper.WriteLog("查询委托合同信息异常，" + errorMsg);
                        FrmMessage.Show("查询委托合同信息异常");
                    }
                    else
                    {
                        // This runs on the UI thread; the attachment lists and downloads run on a
                        // worker thread started inside it.
                        InitializeContractInfoDisplay(contract);
                    }
                    picLoading.Visible = false;
                }));
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs on the UI thread, from RefreshData's Invoke. Any exception thrown while setting the
        /// controls skips the fields after it and also the attachment worker, because that thread
        /// is started only at the end of the try block.
        /// </summary>
        private void InitializeContractInfoDisplay(PretenderingConsignContractDto contract)
        {
            try
            { 
                lblContractNo.Text = contract.ContractNo;
                txtContractName.Text = contract.ContractName;
                // Assigns by display text, not by key. btnSave_Click later reads SelectedValue, so
                // ContractTypeDesc must equal one of the display strings from InitializeDataItems
                // for the right key to be saved.
                cmbContractType.Text = contract.ContractTypeDesc;
                rbtBidder.Checked = contract.ChargedObject == "01";
                // Like the contract type, this matches on display text. A match also changes the
                // selection, which updates the fee tips.
                cmbServiceFeeMethod.Text = contract.ChargeTypeDesc;
                txtChargeValue.Text = contract.ChargeValue;
                txtMinCharge.Text = contract.MinCharge;
                // DateTimePicker parses a non-empty string with DateTime.Parse in the current
                // culture. An unparseable date throws, jumps to the outer catch, and leaves every
                // later field and both attachment lists unfilled.
                dtEffectiveDate.Text = contract.TakeEffectDate;
                dtEndDate.Text = contract.EndDate;
                dtSignDate.Text = contract.SignDate;
                rtxContent.Text = contract.Content;

                txtConsignorName.Text = contract.ConsignorName;
                txtConsignorLinker.Text = contract.ConsignorLinkman;
                txtConsignorDept.Text = contract.ConsignorDepartment;
                txtConsignorFixedTel.Text = contract.ConsignorPhone;
                txtConsignorTel.Text = contract.ConsignorMobile;

                txtAgencyName.Text = contract.TenderAgent;
                txtAgencyLinker.Text = contract.TenderAgentLinkeman;
                txtAgencyDept.Text = contract.TenderAgentDepartment;
                txtAgencyFixedTel.Text = contract.TenderAgentPhone;
                txtAgencyTel.Text = contract.TenderAgentMobile;

                // The lists and downloads run on a worker thread; each attachment control is added
                // on the UI thread.
                new Thread(() =>
                {
                try
                {
                string errorMsg = string.Empty;
                // The second argument selects which attachment category to list. A null list is
                // logged and skipped, while an empty list just adds no controls.
                List<WELRITEC.ProjectManageService.Model.Attachments> attachments = FrmMainControl.Manager.GetFileDetail(contract.Id, "pretendering_consign_contract_contract_base", ref errorMsg);
                if (attachments == null)
                {
                    LogHelper.WriteLog("获取附件列表异常" + errorMsg);
                }
                else
                {
                    // The folder is deleted and recreated on every load so files from a previously
                    // shown contract do not remain. If a file there is locked, the delete throws,
                    // and the worker catch logs it and abandons both attachment lists.
                    string tempPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationResTempPath(), @"ConsignContract\Attachments");
                    if (Directory.Exists(tempPath))
                    {
                        Directory.Delete(tempPath, true);
                    }
                    Directory.CreateDirectory(tempPath);
                    foreach (var item in attachments)
                    {
                        // A null result means the name "title.extension" would resolve outside
                        // tempPath. That attachment is logged and skipped, and the loop goes on
                        // with the next one.
                        string tempFilePath = GetAttachmentFilePath(tempPath, item.Title, item.Extend);
                        if (tempFilePath == null)
                        {
                            LogHelper.WriteLog("附件文件名无效，" + item.FileId);
                            continue;
                        }
                        // Downloads run one after another on this worker thread. Each control is
                        // created only after its file is on disk, so CtrlAttachmentUp receives a
                        // path that already exists.
                        WebHelper.DownLoadFile(item.FileId, "winService_winServiceFile_base", tempFilePath);
                        this.Invoke(new MethodInvoker(() =>
                        {
                            // Built on the UI thread inside Invoke. FileId lets the control refer
                            // back to the server file.
                            CtrlAttachmentUp attach = new UserControls.CtrlAttachmentUp(tempFilePath);
                            attach.IsShowRemoveButton = true;
                            attach.FileId = item.FileId;
                            this.pnlAttachs.Controls.Add(attach);
                        }));
                    }
                }

                // Reset so that a message left from the first GetFileDetail call does not carry
                // into the log for the second call.
                errorMsg = string.Empty;
                List<WELRITEC.ProjectManageService.Model.Attachments> finalAttachments = FrmMainControl.Manager.GetFileDetail(contract.Id, "pretendering_consign_contract_contract_final_base", ref errorMsg);
                if (finalAttachments == null)
                {
                    LogHelper.WriteLog("获取最终合同附件列表异常" + errorMsg);
                }
                else
                {
                    // A separate folder from the base attachments, so a base file and a final file
                    // with the same title cannot overwrite each other.
                    string tempPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationResTempPath(), @"ConsignContract\FinalAttachments");
                    if (Directory.Exists(tempPath))
                    {
                        Directory.Delete(tempPath, true);
                    }
                    Directory.CreateDirectory(tempPath);
                    foreach (var item in finalAttachments)
                    {
                        string tempFilePath = GetAttachmentFilePath(tempPath, item.Title, item.Extend);
                        if (tempFilePath == null)
                        {
                            LogHelper.WriteLog("最终合同附件文件名无效，" + item.FileId);
                            continue;
                        }
                        WebHelper.DownLoadFile(item.FileId, "winService_winServiceFile_base", tempFilePath);
                        this.Invoke(new MethodInvoker(() =>
                        {
                            CtrlAttachmentUp attach = new CtrlAttachmentUp(tempFilePath);
                            attach.IsShowRemoveButton = true;
                            attach.FileId = item.FileId;
                            this.pnlFinalAttachs.Controls.Add(attach);
                        }));
                    }
                }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("初始化合同信息，为界面控件赋值异常，", ex);
                }
                })
                { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                // Catches only failures raised while assigning controls on the UI thread, before
                // the attachment worker starts.
                LogHelper.WriteLog("初始化合同信息，为界面控件赋值异常，", ex);
            }
        }

        /// <summary>
        /// 生成附件在临时目录中的文件路径，文件名不在该目录内时返回null
        /// </summary>
        private static string GetAttachmentFilePath(string baseDir, string title, string extend)
        {
            // Builds "title.extend" and keeps only the last path segment: "report" and "pdf" give
            // "report.pdf", and "..\\a" with "doc" gives "a.doc". A null title formats as empty,
            // giving ".pdf".
            string fileName = Path.GetFileName(string.Format("{0}.{1}", title, extend));
            // The path is normalized to end in exactly one separator, so the prefix test below
            // cannot match a sibling folder such as "Attachments2".
            string basePath = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // The combined path is resolved again so that ".." segments are collapsed. A title of
            // "." with an empty extension produces "..", which resolves to the parent folder,
            // fails the prefix test and returns null.
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return fullPath;
        }

        /// <summary>
        /// 初始化数据项
        /// </summary>
        private void InitializeDataItems()
        {
            // The placeholder has key "" and sits at index 0, which IsValid tests by index.
            // "value" and "key" name the DropdownItem members used for the displayed text and for
            // SelectedValue.
            List<DropdownItem> Items = new List<DropdownItem>();
            Items.Add(new DropdownItem("", "==请选择=="));
            Items.Add(new DropdownItem("00", "整体项目合同"));
            Items.Add(new DropdownItem("01", "年度合同"));
            Items.Add(new DropdownItem("02", "单项合同"));
            cmbContractType.DataSource = Items;
            cmbContractType.DisplayMember = "value";
            cmbContractType.ValueMember = "key";

            // A new list instance is used for the second combo. Binding both combos to the same
            // list would share one CurrencyManager, and their selections would then move together.
            Items = new List<DropdownItem>();
            Items.Add(new DropdownItem("", "==请选择=="));
            // These keys are the ones cmbServiceFeeMethod_SelectedIndexChanged switches on. Any
            // other key hides the fee panel.
            Items.Add(new DropdownItem("00", "差额定率累进制"));
            Items.Add(new DropdownItem("01", "固定金额"));
            Items.Add(new DropdownItem("02", "固定比例"));
            cmbServiceFeeMethod.DataSource = Items;
            cmbServiceFeeMethod.DisplayMember = "value";
            cmbServiceFeeMethod.ValueMember = "key";
        }

        /// <summary>
        /// 返回需要验证的控件
        /// </summary>
        /// <returns></returns>
        private IEnumerable<System.Windows.Forms.Control> GetControls()
        {
            //内容
            yield return rtxContent;
            #region  委托基本信息
            // The combo boxes are included, but their placeholder text is non-empty, so IsValid's
            // SelectedIndex checks are what actually catch an unselected combo. txtContractName is
            // not listed; only btnSave_Click checks it.
            yield return cmbContractType;
            yield return cmbServiceFeeMethod;
            yield return txtChargeValue;
            yield return txtMinCharge;
            yield return dtEffectiveDate;
            yield return dtEndDate;
            yield return dtSignDate;
            #endregion
            #region  委托方信息
            yield return txtConsignorName;
            yield return txtConsignorLinker;
            yield return txtConsignorDept;
            yield return txtConsignorFixedTel;
            yield return txtConsignorTel;
            #endregion 
            #region  受托方信息
            yield return txtAgencyName;
            yield return txtAgencyLinker;
            yield return txtAgencyDept;
            yield return txtAgencyFixedTel;
            yield return txtAgencyTel;
            #endregion
        }

        /// <summary>
        /// Stops at the first failure. The two combo boxes are checked first with modal messages,
        /// and then the GetControls order decides which empty field is reported and given focus.
        /// </summary>
        private bool IsValid()
        {
            if (cmbContractType.SelectedIndex == 0)
            {
                FrmMessage.ShowModal("请选择委托合同类型");
                return false;
            }
            if (cmbServiceFeeMethod.SelectedIndex == 0)
            {
                FrmMessage.ShowModal("请选择服务费收取方式");
                return false;
            }
            foreach (System.Windows.Forms.Control ctrl in GetControls())
            {
                // Trimming makes a whitespace-only entry count as empty.
                if (string.IsNullOrEmpty(ctrl.Text.Trim()))
                {
                    FrmMessage.Show("有必录项目未录入");
                    ctrl.Focus();
                    return false;
                }
            }
            return true;
        }

        #region　页面响应事件
        /// <summary>
        /// 返回列表视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblReturn_Click(object sender, EventArgs e)
        {
            // The control is hidden before OnBack is raised, so a subscriber sees it as already
            // gone. OnBack is optional and is skipped when no handler is set.
            this.Visible = false;
            if (OnBack != null)
            {
                OnBack(sender, e);
            }
        }

        /// <summary>
        /// 分组展开收起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDisplayModouleInfo(object sender, MouseEventArgs e)
        {
            // Only a left click toggles; other buttons are ignored.
            if (e.Button == MouseButtons.Left)
            {
                //通过反射查找指定模块并设置展开或收起
                string moduleName = (sender as Control).Tag.ToString();
                // Precondition: the sender's Tag names a PanelEx field of this control, public or
                // not, and a Label field named "lbl" plus that name also exists. Neither lookup is
                // null-checked.
                object tmpObject = this.GetType().GetField(moduleName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(this);
                Comm.Controls.VCL.PanelEx tmpPanel = tmpObject as Comm.Controls.VCL.PanelEx;
                tmpPanel.Visible = !tmpPanel.Visible;
                //更改箭头图标
                tmpObject = this.GetType().GetField("lbl" + moduleName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(this);
                Label tmpLabel = tmpObject as Label;
                // The label shows the action available next: "收起" (collapse) while the panel is
                // visible and "展开" (expand) while it is hidden.
                tmpLabel.Text = tmpPanel.Visible ? "收起" : "展开";
            }
        }

        /// <summary>
        /// 改变窗体大小时按比例调整列头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlPreviewProjectDetails_SizeChanged(object sender, EventArgs e)
        {
            // Collects the descendants to retag, using the shared Manager helper, into
            // allControls.
            List<Control> allControls = new List<Control>();
            FrmMainControl.Manager.GetAllChildControl(this, ref allControls);
            int clientWidth = this.ClientSize.Width;
            int labelWidth = clientWidth / 6;//基本信息中的标题宽度
            int controlWidth = clientWidth / 3;//基本信息中的空间宽度
            int subLabelWidth = clientWidth / 6;//附加信息中的标题宽度
            // Integer division leaves a remainder, and col4 takes it so the four columns fill the
            // width. For a width of 1000: 166 + 333 + 166 + 335.
            int subControlWidth = clientWidth - labelWidth - controlWidth - subLabelWidth;//附加信息中的空间宽度
            // Suspending layout lets the many width changes cause a single layout pass at
            // ResumeLayout, instead of one pass per control.
            this.SuspendLayout();
            foreach (Control ctrl in allControls)
            {
                // Removing the handler before adding it keeps exactly one subscription per
                // control, however often SizeChanged fires. Removing an unattached handler does
                // nothing.
                ctrl.MouseEnter -= Ctrl_MouseEnter;
                ctrl.MouseEnter += Ctrl_MouseEnter;
                // Controls without a Tag keep their width, and so do Tags other than col1 to col4,
                // such as the group names.
                if (ctrl.Tag == null)
                {
                    continue;
                }
                if (ctrl.Tag.ToString() == "col1")
                {
                    ctrl.Width = labelWidth;
                }
                else if (ctrl.Tag.ToString() == "col2")
                {
                    ctrl.Width = controlWidth;
                }
                else if (ctrl.Tag.ToString() == "col3")
                {
                    ctrl.Width = subLabelWidth;
                }
                else if (ctrl.Tag.ToString() == "col4")
                {
                    ctrl.Width = subControlWidth;
                }
            }
            this.ResumeLayout();
        }

        private void Ctrl_MouseEnter(object sender, EventArgs e)
        {
            // Hooked on every child control by the SizeChanged handler, so focus moves back to
            // pnlMain whenever the pointer enters any of them.
            pnlMain.Focus();//存在焦点会触发文本框的Text Change事件
        }

        /// <summary>
        /// 选择委托方机构
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelConsignor_Click(object sender, EventArgs e)
        {
            FrmSelectTenderer frm = new FrmSelectTenderer();
            // Only an OK result copies the organization into the form. Any other result leaves the
            // fields and `_consignorId` unchanged.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                BiddingOrganization org = frm.biddingOrganization;
                // The name and department boxes both take DepartName, and both phone boxes take
                // MobilePhone.
                txtConsignorName.Text = org.DepartName;
                txtConsignorLinker.Text = org.LinkerName;
                txtConsignorTel.Text = org.MobilePhone;
                txtConsignorDept.Text = org.DepartName;
                txtConsignorFixedTel.Text = org.MobilePhone;
                _consignorId = org.Id;
            }
        }

        /// <summary>
        /// Only the contract name is required to save a draft. The full required-field check
        /// (IsValid) runs only on submit.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtContractName.Text.Trim()))
            {
                FrmMessage.Show("请录入委托合同名称");
                return;
            }
            picLoading.Visible = true;
            string errorMsg = string.Empty;
            PretenderingConsignContractDto contract = new PretenderingConsignContractDto();
            contract.ContractName = txtContractName.Text.Trim();
            // With the placeholder selected, the saved key is "".
            contract.ContractType = cmbContractType.SelectedValue.ToString();
            contract.ChargedObject = rbtBidder.Checked ? "01" : "02";
            contract.ChargeType = cmbServiceFeeMethod.SelectedValue.ToString();
            contract.ChargeValue = txtChargeValue.Text;
            // Value.ToString() uses the current culture's default format. On load, the Text setter
            // parses the string back in the current culture, so the round trip relies on both
            // using the same culture.
            contract.TakeEffectDate = dtEffectiveDate.Value.ToString();
            contract.MinCharge = txtMinCharge.Text;
            contract.SignDate = dtSignDate.Value.ToString();
            contract.EndDate = dtEndDate.Value.ToString();
            contract.Content = rtxContent.Text;

            contract.ConsignorName = txtConsignorName.Text;
            contract.ConsignorLinkman = txtConsignorLinker.Text.Trim();
            contract.ConsignorDepartment = txtConsignorDept.Text.Trim();
            contract.ConsignorPhone = txtConsignorFixedTel.Text.Trim();
            contract.ConsignorMobile = txtConsignorTel.Text.Trim();
            contract.ConsignorUserId = _consignorId;

            contract.TenderAgent = txtAgencyName.Text.Trim();
            contract.TenderAgentLinkeman = txtAgencyLinker.Text.Trim();
            contract.TenderAgentDepartment = txtAgencyDept.Text.Trim();
            contract.TenderAgentPhone = txtAgencyFixedTel.Text.Trim();
            contract.TenderAgentMobile = txtAgencyTel.Text.Trim();

            // An existing contract keeps its id. A new one gets a fresh Guid in "N" format: 32 hex
            // digits with no hyphens.
            contract.Id = string.IsNullOrEmpty(_contractId) ? Guid.NewGuid().ToString("N") : _contractId;
            contract.IsOperation = "00";

            // The DTO is fully built on the UI thread before the worker starts, so the worker
            // reads no controls.
            new Thread(() =>
            {
                bool result = FrmMainControl.Manager.SaveContract(contract, ref errorMsg);
                this.Invoke(new MethodInvoker(() =>
                {
                    if (!result)
                    {
                        LogHelper.WriteLog("保存委托合同信息异常，" + errorMsg);
                        FrmMessage.Show("保存失败，" + errorMsg);
                    }
                    else
                    {
                        FrmMessage.Show("保存成功");
                    }
                    picLoading.Visible = false;
                }));
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Wired as a mouse handler. The approver count decides the path: 0 disposes the form and
        /// returns, 1 disposes it without showing it, and more than 1 shows the dialog, where
        /// cancelling returns as the existing comment says.
        /// </summary>
        private void btnSubmit_Click_Event(object sender, MouseEventArgs e)
        {
            if (!IsValid()) return;
            //审批人列表窗口
            FrmApproverList frm = new FrmApproverList("entrustcontract_add_audit");
            if (frm.ApproverNumber == 0)//若为零无需选择即可提交
            {
                frm.Dispose();
                return;
            }
            if (frm.ApproverNumber > 1)//多人审批
            {
                // Cancelling the dialog disposes the form and returns.
                if (frm.ShowDialog() != DialogResult.OK)//点击了确定按钮
                {
                    frm.Dispose();
                    return;
                }
            }
            frm.Dispose();
        }

        private void cmbServiceFeeMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The default branch covers the placeholder key "" and any key not in the list.
            switch (cmbServiceFeeMethod.SelectedValue.ToString())
            {
                case "00":
                    pnlServiceFeeMethod.Visible = true;
                    lblTip00.Visible = true;
                    lblTip01.Visible = false;
                    lblTip02.Visible = false;
                    break;
                case "01":
                    pnlServiceFeeMethod.Visible = true;
                    lblTip00.Visible = false;
                    lblTip01.Visible = true;
                    lblTip02.Visible = false;
                    break;
                case "02":
                    pnlServiceFeeMethod.Visible = true;
                    lblTip00.Visible = false;
                    lblTip01.Visible = false;
                    lblTip02.Visible = true;
                    break;
                default:
                    pnlServiceFeeMethod.Visible = false;
                    lblTip00.Visible = false;
                    lblTip01.Visible = false;
                    lblTip02.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Keystroke filter for numeric boxes. It lets through digits, '.' and backspace (character
        /// 8) and rejects everything else.
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '.') && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else if (e.KeyChar == '.')
            {
                TextBox txt = sender as TextBox;
                if (txt.Text.Length == 0)
                {
                    e.Handled = true;
                }
                else
                {
                    if (txt.Text.Contains("."))
                        e.Handled = true;
                    else
                        e.Handled = false;
                }
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 根据内容适当加千分符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            // Reformats the number with group separators. For "1234567.5", the part before the dot
            // formats as "1,234,567" in a culture that groups with commas, and ".5" is appended.
            // Assigning Text fires this handler again.
            try
            {
                TextBox txt = sender as TextBox;
                if (string.IsNullOrEmpty(txt.Text)) 
                {
                    txt.Text = string.Empty;
                    return;
                }
                // SkipThousandMark's result is split on '.', so number[1] exists only when a dot
                // is present.
                string content = FrmMainControl.Manager.SkipThousandMark(txt.Text);
                string[] number = content.Split('.');
                string newValue = number[0];
                // "#,#" formats zero as an empty string, so an exact "0" is kept as it is, which
                // lets "0.5" survive. "00" is not the exact "0", so it formats to empty.
                if (number[0] != "0")
                {
                    newValue = string.Format("{0:#,#}", Convert.ToDouble(number[0]));
                }  
                if (content.Contains('.'))
                {
                    // An empty fraction is still appended, so "12." stays "12." while the user is
                    // typing.
                    newValue = newValue + "." + number[1];
                }
                txt.Text = newValue;
                // Assigning Text resets the selection, so the caret is moved back to the end.
                txt.Select(txt.Text.Length, 0);
            }
            catch (Exception)
            {
            }
        }

        private void lblUploadAttach_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string tempName = dialog.FileName;
                    FileInfo tempFile = new FileInfo(tempName);
                    string tempPath = tempFile.FullName;
                    // An empty file stops here with a message.
                    if (tempFile.Length <= 0)
                    {
                        FrmMessage.Show("该文件内容为空，请重新上传");
                        return;
                    }
                    FileInfo fileInfo = new FileInfo(tempPath);
                    // The limit is 100L × 1024 × 1024 = 104,857,600 bytes, and a file of exactly
                    // that size passes. Files over it only show a message.
                    if (fileInfo.Length > 100L * 1024 * 1024)
                    {
                        FrmMessage.Show("文件大于100M");
                    }
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show("上传附件异常，" + ex.Message);
                LogHelper.WriteLog("上传附件异常，", ex);
            }
        }

        /// <summary>
        /// The same empty-file and 100 MB checks as lblUploadAttach_Click, applied to the contract
        /// attachment picker.
        /// </summary>
        private void lblUploadContractAttach_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string tempName = dialog.FileName;
                    FileInfo tempFile = new FileInfo(tempName);
                    string tempPath = tempFile.FullName;
                    if (tempFile.Length <= 0)
                    {
                        FrmMessage.Show("该文件内容为空，请重新上传");
                        return;
                    }
                    FileInfo fileInfo = new FileInfo(tempPath);
                    if (fileInfo.Length > 100L * 1024 * 1024)
                    {
                        FrmMessage.Show("文件大于100M");
                    }
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show("上传附件异常，" + ex.Message);
                LogHelper.WriteLog("上传附件异常，", ex);
            }
        }
        #endregion

        /// <summary>
        /// `components` is released only on an explicit dispose, and the base cleanup always runs.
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
