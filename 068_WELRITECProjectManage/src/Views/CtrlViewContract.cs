/*
 * Shows one consignment contract as read-only. RefreshData fetches the contract on a background
 * thread, using the id given to the constructor. It then marshals back to the UI thread, where
 * InitializeContractInfoDisplay fills the text boxes and downloads two attachment lists into fresh
 * temp folders, adding a CtrlAttachmentUp with no remove button for each file. GetAttachmentPath
 * keeps each downloaded name inside its folder. Clicking a control whose Tag names a collapsible
 * panel toggles that panel and its "lbl"-prefixed caption through reflection. On resize, controls
 * tagged col1 to col4 get widths from fixed fractions of the client width, and every child is
 * hooked so that focus moves to pnlMain when the pointer enters it.
 */
namespace WELRITEC.ProjectManage.Views
{
    using System;
    using Comm.Controls.VCL;
    using WELRITEC.BaseLibrary;
    using WELRITEC.ProjectManage.UserControls;
    using WELRITEC.ProjectManageService.Model;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;


    /// <summary>
    /// 查看委托合同信息。
    /// </summary>
    public partial class CtrlViewContract : UserControl
    {
        public System.EventHandler OnSubmissionFinished;

        /// <summary>
        /// Raised by lblReturn_Click after the control has hidden itself; the click checks for
        /// subscribers before raising it.
        /// </summary>
        public EventHandler OnBack;

        /// <summary>
        /// Set once by the constructor and read from RefreshData's worker thread; whatever id was
        /// given, including an empty one, is passed to GetContract as it stands.
        /// </summary>
        private string _contractId = string.Empty;

        public PanelEx pnlMain;
        public PanelEx panelEx7;
        public PanelEx panelEx8;
        private Label label1;
        public PanelEx panelEx12;
        public Label lblContractNo;
        public PanelEx panelEx5;
        private Label label3;
        public PanelEx panelEx11;
        public PanelEx panelEx2;
        public PanelEx panelEx3;
        public PanelEx panelEx4;
        private Label label4;
        public PanelEx panelEx6;
        public PanelEx panelEx9;
        private Label label6;
        public PanelEx panelEx10;
        public PanelEx panelEx13;
        public PanelEx panelEx16;
        private Label label8;
        public PanelEx panelEx17;
        public PanelEx panelEx18;
        public PanelEx panelEx19;
        public PanelEx panelEx20;
        public PanelEx panelEx21;
        private Label label10;
        public PanelEx panelEx22;
        public PanelEx panelEx23;
        public PanelEx panelEx24;
        public PanelEx panelEx25;
        public PanelEx panelEx26;
        private Label label12;
        public PanelEx panelEx32;
        public PanelEx panelEx35;
        public PanelEx panelEx36;
        private Label label16;
        public PanelEx panelEx33;
        public Label label2;
        public PanelEx panelEx59;
        public PanelEx panelEx60;
        public PanelEx panelEx61;
        private Label label34;
        public PanelEx panelEx62;
        public PanelEx panelEx63;
        private Label label36;
        public PanelEx panelEx64;
        public PanelEx panelEx65;
        public PanelEx panelEx66;
        private Label label38;
        public PanelEx panelEx67;
        public PanelEx panelEx68;
        private Label label40;
        public PanelEx panelEx70;
        public Label label42;
        public PanelEx panelEx34;
        public PanelEx panelEx37;
        public PanelEx panelEx38;
        private Label label15;
        public PanelEx panelEx39;
        public PanelEx panelEx40;
        private Label label18;
        public PanelEx panelEx41;
        public PanelEx panelEx42;
        public PanelEx panelEx43;
        private Label label20;
        public PanelEx panelEx44;
        public PanelEx panelEx45;
        private Label label22;
        public PanelEx panelEx46;
        public Label label23;
        public PanelEx panelEx47;
        public Label label13;
        public PanelEx pnlAttachmentsShow;
        public PanelEx panelEx52;
        private Label label24;
        public PanelEx panelEx48;
        public PanelEx panelEx51;
        public PanelEx panelEx54;
        private Label label27;
        public PanelEx panelEx49;
        public PanelEx panelEx56;
        public PanelEx panelEx58;
        private Label label28;
        private PictureBox picLoading;
        public PanelEx pnlReturn;
        private PictureBox picReturn;
        private LinkLabel llbReturn;
        private RichTextBox rtxContent;
        private FlowLayoutPanel pnlAttachs;
        /// <summary>
        /// pnlAttachmentsShow, pnlBasicInfo and pnlOrgInfo each have a Label field named "lbl" plus
        /// their own name; OnDisplayModouleInfo relies on that pairing, so renaming one field
        /// without the other breaks the toggle.
        /// </summary>
        public PanelEx pnlBasicInfo;
        private Label lblpnlBasicInfo;
        public PanelEx pnlOrgInfo;
        private Label lblpnlOrgInfo;
        private Label lblpnlAttachmentsShow;
        public PanelEx pnlContractAttachments;
        private FlowLayoutPanel pnlFinalAttachs;
        public PanelEx panelEx14;
        private Label label5;
        private PanelEx panelEx53;
        private TextBox txtConsignorTel;
        private PanelEx panelEx31;
        private TextBox txtConsignorFixedTel;
        private PanelEx panelEx50;
        private TextBox txtConsignorDept;
        private PanelEx panelEx30;
        private TextBox txtConsignorLinker;
        private PanelEx panelEx55;
        private TextBox txtAgencyName;
        private PanelEx panelEx72;
        private TextBox txtAgencyTel;
        private PanelEx panelEx69;
        private TextBox txtAgencyFixedTel;
        private PanelEx panelEx71;
        private TextBox txtAgencyDept;
        private PanelEx panelEx57;
        private TextBox txtAgencyLinker;
        public PanelEx panelEx74;
        public PanelEx panelEx73;
        private Label label47;
        private Label label7;
        private PanelEx panelEx1;
        private TextBox txtConsignorName;
        private PanelEx panelEx78;
        private TextBox txtSignDate;
        private PanelEx panelEx29;
        private TextBox txtEndDate;
        private PanelEx panelEx77;
        private TextBox txtTakeEffectDate;
        private PanelEx panelEx28;
        private TextBox txtMinCharge;
        private PanelEx panelEx76;
        private TextBox txtChargeMethod;
        private PanelEx panelEx27;
        private TextBox txtChargeObject;
        private PanelEx panelEx75;
        private TextBox txtContractType;
        private PanelEx panelEx15;
        private TextBox txtContractName;

        private IContainer components = null;

        /// <summary>
        /// Only stores the id; nothing is fetched until RefreshData runs, which
        /// CtrlPreviewProjectDetails_Load calls.
        /// </summary>
        public CtrlViewContract(string contractId)
        {
            InitializeComponent();

            _contractId = contractId;

        }

        private void CtrlPreviewProjectDetails_Load(object sender, EventArgs e)
        {
            RefreshData();
        }

        public void RefreshData()
        {
            picLoading.Visible = true;
            string errorMsg = string.Empty;
            // Keeps GetContract off the UI thread; errorMsg is captured by the closure, filled
            // through ref on the worker and read inside the Invoke callback.
            Thread newThread = new Thread(new ThreadStart(delegate
            {
                PretenderingConsignContractDto projectTender = FrmMainControl.Manager.GetContract(_contractId, ref errorMsg);

                // Invoke blocks the worker until the UI thread has run the callback, so all
                // control access, including InitializeContractInfoDisplay and its attachment
                // downloads, happens on the UI thread. A null result is the failure signal: it is
                // logged with errorMsg and shown, and the loading picture is hidden in both
                // branches.
                this.Invoke(new MethodInvoker(delegate
                {
                    if (projectTender == null)
                    {
                        Comm.Library.LogHelper.WriteLog("查询委托合同信息异常，" + errorMsg);
                        FrmMessage.Show("查询委托合同信息异常");
                    }
                    else
                    {
                        InitializeContractInfoDisplay(projectTender);
                    }
                    picLoading.Visible = false;
                }));
            }));
            // A background thread does not keep the process alive, so exiting the application does
            // not wait for a pending GetContract call.
            newThread.IsBackground = true;
            newThread.Start();
        }

        /// <summary>
        /// 初始化登记的委托合同信息，用于显示
        /// </summary>
        /// <param name="contract"></param>
        private void InitializeContractInfoDisplay(PretenderingConsignContractDto contract)
        {
            // Any exception in this block is logged and ends the method, so text boxes already
            // assigned keep their values while later fields and attachments stay unfilled.
            try
            {
                lblContractNo.Text = contract.ContractNo;
                txtContractName.Text = contract.ContractName;
                txtContractType.Text = contract.ContractTypeDesc;
                txtChargeObject.Text = contract.ChargedObjectDesc;
                // Joins description, value and a unit: ChargeType "01" takes 元 and any other code
                // takes %, so description "X" with value "5" and type "02" shows "X 5%".
                txtChargeMethod.Text = contract.ChargeTypeDesc + " "
                    + contract.ChargeValue + (contract.ChargeType == "01" ? "元" : "%");
                txtMinCharge.Text = contract.MinCharge;
                txtTakeEffectDate.Text = contract.TakeEffectDate;
                txtEndDate.Text = contract.EndDate;
                txtSignDate.Text = contract.SignDate;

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

                string errorMsg = string.Empty;
                // The second argument selects which attachment list is returned; this list and the
                // final-contract list below are handled the same way but go to separate folders
                // and panels. A null list means failure and is only logged, leaving pnlAttachs as
                // it was.
                List<Attachments> projectAttachs = FrmMainControl.Manager.GetFileDetail(contract.Id, "pretendering_consign_contract_contract_base", ref errorMsg);
                if (projectAttachs == null)
                {
                    Comm.Library.LogHelper.WriteLog("获取附件列表异常" + errorMsg);
                }
                else
                {
                    string appTempPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationResTempPath(), "ConsignContract\\Attachments");
                    // The folder is deleted with its contents and recreated, so files from an
                    // earlier display do not remain; two attachments with the same Title and
                    // Extend map to the same path.
                    if (Directory.Exists(appTempPath))
                    {
                        Directory.Delete(appTempPath, true);
                    }
                    Directory.CreateDirectory(appTempPath);

                    foreach (Attachments file in projectAttachs)
                    {
                        // The local name is built from Title and Extend, so title "plan" with
                        // extension "pdf" becomes "plan.pdf"; a name GetAttachmentPath rejects is
                        // logged and skipped without any download.
                        string fileName = string.Format(@"{0}.{1}", file.Title, file.Extend);
                        string fileFullName = GetAttachmentPath(appTempPath, fileName);
                        if (fileFullName == null)
                        {
                            Comm.Library.LogHelper.WriteLog("附件文件名无效：" + fileName);
                            continue;
                        }

                        // Downloads to fileFullName before the CtrlAttachmentUp is built, so the
                        // control is created from that local path after the call returns.
                        BusinessLogic.FileHelper.WebHelper.DownLoadFile(file.FileId, "winService_winServiceFile_base", fileFullName);

                        CtrlAttachmentUp ctrlFile = new CtrlAttachmentUp(fileFullName);
                        // Hiding the remove button keeps the list display-only; FileId keeps the
                        // server id next to the local copy.
                        ctrlFile.IsShowRemoveButton = false;
                        ctrlFile.FileId = file.FileId;
                        pnlAttachs.Controls.Add(ctrlFile);
                    }

                }


                errorMsg = string.Empty;
                // Repeats the steps above for the final-contract attachments, using the
                // FinalAttachments folder and pnlFinalAttachs; errorMsg is reset first so a
                // message from the first call is not logged again here.
                List<Attachments> finalAttachs = FrmMainControl.Manager.GetFileDetail(contract.Id, "pretendering_consign_contract_contract_final_base", ref errorMsg);
                if (finalAttachs == null)
                {
                    Comm.Library.LogHelper.WriteLog("获取最终合同附件列表异常" + errorMsg);
                }
                else
                {
                    string appTempPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationResTempPath(), "ConsignContract\\FinalAttachments");
                    if (Directory.Exists(appTempPath))
                    {
                        Directory.Delete(appTempPath, true);
                    }
                    Directory.CreateDirectory(appTempPath);
                    foreach (Attachments file in finalAttachs)
                    {
                        string fileName = string.Format(@"{0}.{1}", file.Title, file.Extend);
                        string fileFullName = GetAttachmentPath(appTempPath, fileName);
                        if (fileFullName == null)
                        {
                            Comm.Library.LogHelper.WriteLog("最终合同附件文件名无效：" + fileName);
                            continue;
                        }

                        BusinessLogic.FileHelper.WebHelper.DownLoadFile(file.FileId, "winService_winServiceFile_base", fileFullName);

                        CtrlAttachmentUp ctrlFile = new CtrlAttachmentUp(fileFullName);
                        ctrlFile.IsShowRemoveButton = false;
                        ctrlFile.FileId = file.FileId;
                        pnlFinalAttachs.Controls.Add(ctrlFile);
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("初始化合同信息，为界面控件赋值异常，", ex);
            }
        }

        /// <summary>
        /// 获取附件在指定目录下的本地路径，文件不在该目录内时返回 null。
        /// </summary>
        private static string GetAttachmentPath(string folder, string fileName)
        {
            // Path.GetFileName drops any directory part of fileName, and the full path is then
            // checked to lie strictly inside folder. With folder "C:\Temp\A" and name "plan.pdf",
            // baseDir is "C:\Temp\A\", and the full path "C:\Temp\A\plan.pdf" starts with it and
            // is longer, so the combined path is returned.
            string fileFullName = Path.Combine(folder, Path.GetFileName(fileName));
            // The trailing separator is trimmed and added back once, so the prefix test matches
            // only whole folder names; without it, "C:\Temp\AB\x" would pass a check against
            // "C:\Temp\A". The comparison ignores case.
            string baseDir = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(fileFullName);
            // A full path as long as baseDir names the folder itself rather than a file in it, and
            // is rejected just like a path outside the folder.
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || fullPath.Length == baseDir.Length)
            {
                return null;
            }
            return fileFullName;
        }

        /// <summary>
        /// Hides this control before raising OnBack, and hides it even when no handler is attached.
        /// </summary>
        private void lblReturn_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            if (OnBack != null)
            {
                OnBack(sender, e);
            }
        }




        /// <summary>
        /// 伸缩面板显示或者隐藏。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDisplayModouleInfo(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The clicked control's Tag must hold the name of a PanelEx field, such as
                // "pnlBasicInfo". The class must also have a Label field named "lbl" plus that
                // name, such as "lblpnlBasicInfo". If either field is missing, GetField returns
                // null and the call throws. Mouse buttons other than the left do nothing.
                string pnlFieldName = (sender as Control).Tag.ToString();
                object pnlObject = this.GetType().GetField(pnlFieldName, System.Reflection.BindingFlags.Instance
                    | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(this);
                PanelEx pnl = pnlObject as PanelEx;
                pnl.Visible = !pnl.Visible;
                pnlObject = this.GetType().GetField("lbl" + pnlFieldName, System.Reflection.BindingFlags.Instance
    | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(this);
                Label lbl = pnlObject as Label;
                // The caption follows the new visibility: a shown panel offers 收起 and a hidden one
                // offers 展开.
                lbl.Text = pnl.Visible ? "收起" : "展开";


            }
        }

        private void CtrlPreviewProjectDetails_SizeChanged(object sender, EventArgs e)
        {
            List<Control> controls = new List<Control>();
            FrmMainControl.Manager.GetAllChildControl(this, ref controls);

            // Splits the client width into four columns of one sixth, one third, one sixth and the
            // remainder. At 1000 pixels that gives 166, 333, 166 and 335, with the remainder
            // absorbing the rounding loss of integer division.
            int pnlWidth = this.ClientSize.Width;
            int col1W = pnlWidth / 6;
            int col2W = pnlWidth / 3;
            int col3W = pnlWidth / 6;
            int col4W = pnlWidth - col1W - col2W - col3W;
            // SuspendLayout and ResumeLayout bracket the width changes, so layout runs once after
            // all of them instead of after each one.
            this.SuspendLayout();
            foreach (Control ctrl in controls)
            {

                // Removing the handler before adding it keeps exactly one subscription per control
                // even though this runs on every resize; controls added later get the handler at
                // the next resize.
                ctrl.MouseEnter -= ChildControl_MouseEnter;
                ctrl.MouseEnter += ChildControl_MouseEnter;

                // Controls with no Tag, or with a Tag other than col1 to col4, keep their width
                // but have still received the MouseEnter handler above.
                if (ctrl.Tag == null)
                {
                    continue;
                }

                if (ctrl.Tag.ToString() == "col1")
                {
                    ctrl.Width = col1W;
                }
                else if (ctrl.Tag.ToString() == "col2")
                {
                    ctrl.Width = col2W;
                }
                else if (ctrl.Tag.ToString() == "col3")
                {
                    ctrl.Width = col3W;
                }
                else if (ctrl.Tag.ToString() == "col4")
                {
                    ctrl.Width = col4W;
                }
            }
            this.ResumeLayout();
        }

        private void ChildControl_MouseEnter(object sender, EventArgs e)
        {
            // Moves focus to pnlMain whenever the pointer enters any child hooked up by the resize
            // handler.
            pnlMain.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it was created; base.Dispose
            // runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
