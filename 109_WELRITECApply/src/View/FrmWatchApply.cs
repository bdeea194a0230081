/*
 * Shows a bidder's registration records for one tender announcement, one row per pack, and lets
 * the user resubmit a pack whose review failed (status "03"). Init stores the ApplyModel and reads
 * the attachment and tip settings. Shown calls InitApply, where a loader worker fetches the
 * records and a background thread waiting on autoResetEventApply fills the tree list. Clicking the
 * operation cell of a failed row enters modify mode and stores that record's SignId and StageId in
 * id and stageIds. Submitting runs validation, then Apply, then an optional zip-and-upload of new
 * files and joint-bid files, and last ConfirmApply. Each step hands off to the next through the
 * two AutoResetEvent fields, upload callbacks or waiting threads, and the shared messageInfo,
 * fileRelationId and modifyResult fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Comm.Controls;
using Comm.Controls.VCL;
using Comm.Library.Controls;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.SystemUtils;
using Comm.Library.XML;
using Comm.Library.Zip;
using WELRITEC.Apply.Common;
using WELRITEC.Apply.Controller;
using WELRITEC.Apply.Properties;
using WELRITEC.Apply.View.Controls;
using WELRITEC.ApplyModels;
using WELRITEC.Attachment;
using static WELRITEC.Attachment.Controller.AttachmentStatuss;
using WELRITEC.AttachmentModels;
using AttachmentFile = WELRITEC.AttachmentModels.AttachmentFile;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.Utility;
using ObjectListViewEx;
using AttachmentStyle = WELRITEC.Apply.Controller.ApplyController.AttachmentStyle;

namespace WELRITEC.Apply.View
{
    public partial class FrmWatchApply : Form, IProjectDetailsT
    {
        /// <summary>
        /// 招标公告Model
        /// </summary>
        private ApplyModel ApplyModel;
        /// <summary>
        /// 文件上传唯一标识
        /// </summary>
        string fileRelationId = "";
        /// <summary>
        /// 标段(包)ID
        /// </summary>
        string stageIds = "";
        /// <summary>
        /// 报名ID
        /// </summary>
        string id = "";
        /// <summary>
        /// 申请报名等待
        /// </summary>
        AutoResetEvent AutoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// 附件样式
        /// </summary>
        private AttachmentStyle attachmentStyle;

        /// <summary>
        /// 文件总大小
        /// </summary>
        private decimal totalSize = 0;

        /// <summary>
        /// 标段附件控件
        /// </summary>
        List<CtrlPacksInfo> ctrlPacksInfos;

        /// <summary>
        /// 是否显示温馨提示.
        /// </summary>
        private bool isShowTip = false;

        #region 强制移动无边框窗口
        /// <summary>
        /// Win32 values for dragging the borderless window: panel1_MouseDown sends WM_SYSCOMMAND
        /// with SC_MOVE + HTCAPTION (0xF012), which the window handles like a drag that started on
        /// a caption bar.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        /// <summary>
        /// Releases the mouse capture held by the clicked title panel, so the system move loop
        /// started by SendMessage can take over the mouse.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Synchronous window-message send, used only by the drag in panel1_MouseDown. The public
        /// SendMessage(BroadcastMsgForPM) further down is a separate interface overload.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// InitializationFrm("01") calls this with bar index 0 (SB_HORZ) to hide the horizontal
        /// scroll bar of panelEx5 after turning AutoScroll on.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);
        #endregion
        /// <summary>
        /// 消息信息
        /// </summary>
        private MessageInfo messageInfo;

        public FrmWatchApply()
        {
            InitializeComponent();
            // Sets up the plain, non-joint layout before Init or Shown run, so the window already
            // has its starting size and the contact section matches the GetApplyHavebidContact
            // setting.
            InitializationFrm("00");
        }

        /// <summary>
        /// 初始化TreeListView
        /// </summary>
        private void SetupColumns()
        {
            // The designer gives this renderer no glyphs, lines or triangles, so the pack rows
            // draw as a flat list even though the control is a tree.
            this.tlvPackInfo.TreeColumnRenderer = this.treeRendererEx1;

            //设置操作表示图
            FlagRendererEx operIcoRenderer = new FlagRendererEx();
            // The keys are the values returned by the olvColOper getter below. 1 means failed and
            // editable, 2 registered, 4 under review, 8 being edited. Each key picks an icon, a
            // caption and a text colour.
            operIcoRenderer.Add(1, Resources.pen, " 修改报名", Color.RoyalBlue);
            operIcoRenderer.Add(2, Resources.complete, " 报名完成", Color.Black);
            operIcoRenderer.Add(4, Resources.AuditStatus, " ", Color.Gray);
            operIcoRenderer.Add(8, Resources.pen, " 修改中", Color.Gray);

            //名称
            this.olvColName.AspectGetter = delegate (object x)
            {
                // The rows are the ApplyModel objects passed to SetObjects in OnGetStatus; any
                // other object shows an empty name.
                ApplyModel row = x as ApplyModel;
                if (row != null)
                {
                    return row.PackNoAndName;
                }
                return "";
            };

            // Maps ApplyStatus to a caption. "00" and any unknown code fall through to the empty
            // string.
            this.olvColStatus.AspectGetter = delegate (object x)
            {
                ApplyModel row = x as ApplyModel;
                if (row != null)
                {
                    //状态(00-未报名 01-已报名 02-审核中 03-审核失败)
                    switch (row.ApplyStatus)
                    {
                        case "01":
                            {
                                return "已报名";
                            }
                        case "02":
                            {
                                return "审核中";
                            }
                        case "03":
                            {
                                return "审核失败";
                            }
                    }
                }
                return "";
            };
            //投标操作
            this.olvColOper.Renderer = operIcoRenderer;
            this.olvColOper.AspectGetter = delegate (object x)
            {
                ApplyModel row = x as ApplyModel;

                if (row != null)
                {
                    // An edit in progress overrides the status, so the row being edited shows key
                    // 8 even though its ApplyStatus is still "03".
                    if (row.IsModifying)
                    {
                        //修改中
                        return 8;
                    }
                    //状态(00-未报名 01-已报名 02-审核中 03-审核失败)
                    switch (row.ApplyStatus)
                    {
                        // Not yet registered: break leaves the switch and the getter returns null,
                        // so the cell gets no icon or caption.
                        case "00":
                            {
                                break;
                            }
                        case "03":
                            {
                                //修改报名
                                return 1;
                            }
                        case "01":
                            {
                                //报名完成
                                return 2;
                            }
                        case "02":
                            {
                                return 4;
                            }

                    }

                }
                // Null for non-ApplyModel rows and for any code outside "00" to "03".
                return null;
            };
        }


        /// <summary>
        /// 报名情况
        /// </summary>
        private List<ApplyModel> applyModels;
        /// <summary>
        /// Used by two handshakes. In the status load, OnGetApplyStatus signals and OnGetStatus
        /// waits. In confirmation, OnComfirmApplyAfterAttachmentUploadFinish signals and
        /// OnComfirmApplyFinish waits. Because it resets itself, one Set releases one waiter.
        /// </summary>
        AutoResetEvent autoResetEventApply = new AutoResetEvent(false);

        /// <summary>
        /// 初始化报名
        /// </summary>
        private void InitApply()
        {
            //清空数据
            ResetForm();
            // Clears any leftover signal before a new load, so the waiter in OnGetStatus cannot
            // pass before this load has filled applyModels.
            autoResetEventApply.Reset();
            // The loader is given OnGetApplyStatus as its work. OnGetStatus then starts its own
            // thread, which blocks until that work signals.
            CtrlLoading.NewInstance(this).ShowMsssage(OnGetApplyStatus, "加载报名信息中...");
            OnGetStatus();
        }

        /// <summary>
        /// 重置窗体默认值
        /// </summary>
        private void ResetForm()
        {
            // New lists replace the old ones instead of clearing them, so callbacks or controls
            // still holding the old lists do not see them change. These assignments run on the
            // caller's thread; only the control changes below go through the UI thread.
            _attachmentFileList = new List<AttachmentFile>();
            _jointAttachmentFileList = new List<AttachmentFile>();
            isJoint = false;
            FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
            {
                btnCancel.Visible = false;
                btnSubmit.Visible = false;
                panelEx3.Visible = false;
                pnlTip.Visible = false;
                // Back to view mode: the pack list can be used again and the contact fields are
                // locked.
                pnlPacks.Enabled = true;
                pnlLinerInfo.Enabled = false;
                pnlAddAttachment.Visible = false;
                pnlCurrentModify.Visible = false;
                // Clear also removes the add-attachment panel, so it is put back as the only child
                // and stays last when file controls are added later.
                flpJointAttachmentList.Controls.Clear();
                flpJointAttachmentList.Controls.Add(pnlAddJointAttachment);
                flplBottomAttachmentList.Controls.Clear();
                flplBottomAttachmentList.Controls.Add(pnlAddAttachment);
            });
        }

        /// <summary>
        /// 报名情况
        /// </summary>
        private void OnGetApplyStatus()
        {

            try
            {
                // Created before the call, so the finally block can read MessageDesc even when
                // GetApplyStatus throws.
                messageInfo = new MessageInfo();
                applyModels = ApplyController.Instance.GetApplyStatus(ApplyModel.BulletinId, ref messageInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-获取报名状态失败", ex);
            }
            finally
            {
                // Fills in a default message when the controller left none, so later dialogs do
                // not show an empty reason.
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = "获取报名状态失败";
                }
                // Signals in finally so the waiting OnGetStatus thread is released on success and
                // on failure; without it that thread would block for good.
                autoResetEventApply.Set();
            }

        }

        private void OnGetStatus()
        {
            // A background thread, so a blocked wait does not keep the process alive after the
            // window closes.
            Thread thread = new Thread(() =>
            {
                try
                {
                    autoResetEventApply.WaitOne();
                    // A null list (the load threw) and an empty list both end in the not-found
                    // message and the form closing.
                    if (applyModels != null && applyModels.Count > 0)
                    {
                        List<PackInfo> applyPacks = new List<PackInfo>();
                        List<PackInfo> packs = ApplyModel.TenderProjectPacks.PackInfoList;
                        foreach (var item in applyModels)
                        {
                            // Matches each record to the tender's packs by StageId. A record with
                            // no matching pack keeps an empty display name.
                            var pack = packs.Find(x => x.StageId == item.StageId);
                            if (pack != null)
                            {
                                // The display name comes from the pack, and the pack takes the
                                // record's status and SignId, so the shared pack data follows the
                                // latest registration.
                                item.PackNoAndName = pack.PackNameWithCode;
                                pack.SignupStatus = item.ApplyStatus;
                                pack.SignId = item.SignId;
                                applyPacks.Add(pack);
                            }
                        }
                        FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                        {
                            // Replaces the rows, selects the first one and shows its details. This
                            // runs on the UI thread because the caller is the background thread.
                            this.tlvPackInfo.SetObjects(applyModels);
                            this.tlvPackInfo.SelectedIndex = 0;
                            InitApplyModel(this.applyModels[0]);
                        });
                    }
                    else
                    {
                        FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                        {
                            // The dialog comes before the close request, so the user reads the
                            // reason before the window goes away.
                            MessageBox.Show(this, "未查询到报名信息!");
                        });
                        LogHelper.WriteLog("查看报名-未查询到报名信息");
                        FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                        {
                            this.Close();
                        });
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while building the rows is handled like missing data: message,
                    // log entry, close.
                    FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                    {
                        MessageBox.Show(this, "未查询到报名信息!");
                    });
                    LogHelper.WriteLog("查看报名-展示信息失败", ex);
                    FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                    {
                        this.Close();
                    });
                }
            })
            { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// 初始化报名信息
        /// </summary>
        /// <param name="applyModel"></param>
        private void InitApplyModel(ApplyModel applyModel)
        {
            //是否存在联系人
            if (ApplyController.Instance.GetApplyHavebidContact())
            {
                // The sign-up contact boxes are filled only when that section is configured;
                // otherwise the hidden boxes keep their old text.
                tbxsignLinker.Text = applyModel.SignLinker;
                tbxsignLinkerPhone.Text = applyModel.SignLinkerPhone;
                tbxsignLinkerEmail.Text = applyModel.SignLinkerEmail;
                tbxsignLinkerId.Text = applyModel.SignLinkerId;
            }
            // The four contact boxes always take the record's linker values, and their TextChanged
            // handlers update the length counters.
            tbxContact.Text = applyModel.Linker;
            tbxPhone.Text = applyModel.LinkerPhone;
            tbxEmail.Text = applyModel.LinkerEmail;
            txtId.Text = applyModel.LinkerID;
            lblReasons.Text = applyModel.ApplyOpinion;
            // Clear also removes the add-attachment panel, and it is not added back here, so this
            // view lists existing files only.
            flplBottomAttachmentList.Controls.Clear();
            if (applyModel.AttachmentList != null && applyModel.AttachmentList.Count > 0)
            {
                // Each existing file goes through AddAttachmentControl, which marks it "00" and
                // appends it to _attachmentFileList.
                foreach (var item in applyModel.AttachmentList)
                {
                    AddAttachmentControl(item);
                }
            }
            //是否联合体报名(1-是 0-否)
            if (applyModel.JointBidding == "01")
            {
                if (applyModel.JointBiddingSuppliers != null && applyModel.JointBiddingSuppliers.Count > 0)
                {
                    // Builds the supplier summary from each DepartName with a "&&" separator, then
                    // cuts the last character. The list is not empty here, so the text is long
                    // enough for Substring.
                    lblJointUserInfo.Text = null;
                    foreach (JointUserListModel item in applyModel.JointBiddingSuppliers)
                    {
                        lblJointUserInfo.Text += $"{item.DepartName}&&";
                    }
                    lblJointUserInfo.Text = lblJointUserInfo.Text.Substring(0, lblJointUserInfo.Text.Length - 1);
                    // Shows the joint attachments read-only, then switches to the layout for a
                    // registered joint bid.
                    AddJointAttachmentIsCanModify(applyModel);
                    InitializationFrm("02", applyModel);
                }
                else
                {
                    // Joint flag set but no suppliers listed: shown as a non-joint registration
                    // with No selected and the choice locked.
                    InitializationFrm("03");
                    rdoNo.Checked = true;
                }
            }

            lblReasons.Text = applyModel.ApplyOpinion;
            // The failure-reason panel appears only for status "03".
            if (applyModel.ApplyStatus == "03")
            {
                pnlReasons.Visible = true;
            }
            else
            {
                pnlReasons.Visible = false;
            }
        }

        /// <summary>
        /// 清空TextBox的内容
        /// </summary>
        private void ClearControl()
        {
            // Empties the boxes, rows and banners through the UI thread, so a worker thread can
            // call it.
            FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
             {
                 this.flplBottomAttachmentList.Controls.Clear();
                 this.tbxContact.Text = "";
                 this.tbxEmail.Text = "";
                 this.tbxPhone.Text = "";
                 this.txtId.Text = "";
                 this.tlvPackInfo.ClearObjects();
                 this.lblProjectName.Text = "";
                 this.pnlCurrentModify.Visible = false;
                 this.pnlTip.Visible = false;
             });
        }


        /// <summary>
        /// 添加附件控件
        /// </summary>
        /// <param name="item"></param>
        /// <param name="isModify"></param>
        private void AddAttachmentControl(AttachmentFile item, bool isModify = false)
        {
            CtrlAddAttachment ctrlAddAttachment = new CtrlAddAttachment();

            // Modify mode gives the control the Add status; plain viewing gives it Normal.
            if (isModify)
            {
                ctrlAddAttachment.AttachmentStatus = AttachmentStatus.Add;
            }
            else
            {
                ctrlAddAttachment.AttachmentStatus = AttachmentStatus.Normal;
            }

            // The same attachment directory that lblAddAttachment_Click copies new files into.
            ctrlAddAttachment.savePath = ApplyController.Instance.GetApplyAttachmentPath();

            //业主发布的附件状态为00
            item.Status = "00";

            // Kept in the list so the XML index built in PreAttachment includes it. Status "00"
            // keeps it out of the zip, which takes only newly added files.
            _attachmentFileList.Add(item);
            // Deleting an existing file only marks it "02" (see the handler), so the deletion
            // still reaches the index.
            ctrlAddAttachment.DeldeleFileEvent += ctrlAddAttachment_DeldeleFileEvent;
            ctrlAddAttachment.Init(item, "00", "00");
            flplBottomAttachmentList.Controls.Add(ctrlAddAttachment);
        }

        private void TbxsignLinker_TextChanged(object sender, EventArgs e)
        {
            // Shows the counter as length over MaxLength, for example 12/30. At the limit the
            // counter turns olive-yellow; below it, it goes back to grey.
            labsignLinkerSize.Text = tbxsignLinker.Text.Length + "/" + tbxsignLinker.MaxLength;
            if (tbxsignLinker.Text.Length == tbxsignLinker.MaxLength)
            {
                labsignLinkerSize.ForeColor = Color.FromArgb(192, 192, 0);
            }
            else
            {
                labsignLinkerSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void TbxsignLinkerPhone_TextChanged(object sender, EventArgs e)
        {
            // Same counter rule for the sign-up contact phone, with a limit of 20.
            labsignLinkerPhoneSize.Text = tbxsignLinkerPhone.Text.Length + "/" + tbxsignLinkerPhone.MaxLength;
            if (tbxsignLinkerPhone.Text.Length == tbxsignLinkerPhone.MaxLength)
            {
                labsignLinkerPhoneSize.ForeColor = Color.FromArgb(192, 192, 0);
            }
            else
            {
                labsignLinkerPhoneSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void TbxsignLinkerEmail_TextChanged(object sender, EventArgs e)
        {
            // Same counter rule; this box's counter is labLinkerEmailSize, with a limit of 30.
            labLinkerEmailSize.Text = tbxsignLinkerEmail.Text.Length + "/" + tbxsignLinkerEmail.MaxLength;
            if (tbxsignLinkerEmail.Text.Length == tbxsignLinkerEmail.MaxLength)
            {
                labLinkerEmailSize.ForeColor = Color.FromArgb(192, 192, 0);
            }
            else
            {
                labLinkerEmailSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void TbxsignLinkerId_TextChanged(object sender, EventArgs e)
        {
            // Same counter rule for the sign-up contact ID number, with a limit of 18.
            labsignLinkerIdSize.Text = tbxsignLinkerId.Text.Length + "/" + tbxsignLinkerId.MaxLength;
            if (tbxsignLinkerId.Text.Length == tbxsignLinkerId.MaxLength)
            {
                labsignLinkerIdSize.ForeColor = Color.FromArgb(192, 192, 0);
            }
            else
            {
                labsignLinkerIdSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void tbxContact_TextChanged(object sender, EventArgs e)
        {
            // Counter for the contact name, limit 30. MaxLength stops typing past the limit, so
            // the equality test flags a full box.
            labContactSize.Text = tbxContact.Text.Length + "/" + tbxContact.MaxLength;
            if (tbxContact.Text.Length == tbxContact.MaxLength)
            {
                labContactSize.ForeColor = Color.FromArgb(192, 192, 0);
            }
            else
            {
                labContactSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void tbxPhone_TextChanged(object sender, EventArgs e)
        {
            // Same counter rule for the contact phone, limit 20.
            labPhoneSize.Text = tbxPhone.Text.Length + "/" + tbxPhone.MaxLength;
            if (tbxPhone.Text.Length == tbxPhone.MaxLength)
            {
                labPhoneSize.ForeColor = Color.FromArgb(192, 192, 0);
            }
            else
            {
                labPhoneSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void tbxEmail_TextChanged(object sender, EventArgs e)
        {
            // Same counter rule for the contact e-mail, limit 30.
            labEmailSize.Text = tbxEmail.Text.Length + "/" + tbxEmail.MaxLength;
            if (tbxEmail.Text.Length == tbxEmail.MaxLength)
            {
                labEmailSize.ForeColor = Color.FromArgb(192, 192, 0);
            }
            else
            {
                labEmailSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void txtId_TextChanged(object sender, EventArgs e)
        {
            // labTitleSize is the counter for the ID number box txtId, limit 18.
            labTitleSize.Text = txtId.Text.Length + "/" + txtId.MaxLength;
            if (txtId.Text.Length == txtId.MaxLength)
            {
                labTitleSize.ForeColor = Color.FromArgb(192, 192, 0);
            }
            else
            {
                labTitleSize.ForeColor = Color.FromArgb(153, 153, 153);
            }
        }

        private void lblSubmit_Click(object sender, EventArgs e)
        {
            // Locks the editing area first, so nothing can change between validation and upload.
            // The failure paths further on call SetEnabled(true) again.
            SetEnabled(false);
            var result = OnPreSubmit();
            if (!result)
            {
                SetEnabled(true);
                return;
            }
            // The loader runs OnApply, which signals AutoResetEvent when it finishes. OnApplyReady
            // waits for that signal on a pool thread and then goes on to attachments or
            // confirmation.
            CtrlLoading.NewInstance(this).ShowMsssage(OnApply, "申请报名中...");
            OnApplyReady();
        }
        /// <summary>
        /// Trimmed contact values captured by OnPreSubmit and sent by OnApply.
        /// </summary>
        string linerName;
        string linerPhone;
        string linerEmail;
        string linerId;

        /// <summary>
        /// 提交前验证
        /// </summary>
        /// <returns></returns>
        private bool OnPreSubmit()
        {
            try
            {
                // Captured before validation, so these fields hold the trimmed values even when a
                // check below fails.
                linerName = this.tbxContact.Text.Trim();
                linerPhone = this.tbxPhone.Text.Trim();
                linerEmail = this.tbxEmail.Text.Trim();
                linerId = this.txtId.Text.Trim();

                // The checks run in box order and stop at the first failure. TextBoxValidate gets
                // the box itself and a pattern type.
                if (!TextBoxValidate.Validate(this.tbxContact, RegexTypes.RegexType.LinkMan))
                {
                    return false;
                }
                if (!TextBoxValidate.Validate(this.tbxPhone, RegexTypes.RegexType.Phone))
                {
                    return false;
                }
                if (!TextBoxValidate.Validate(this.tbxEmail, RegexTypes.RegexType.Mail))
                {
                    return false;
                }
                if (!TextBoxValidate.Validate(this.txtId, RegexTypes.RegexType.IDCard))
                {
                    return false;
                }
                //附件类型
                switch (attachmentStyle)
                {
                    case AttachmentStyle.unknown:
                        {
                            break;
                        }
                    case AttachmentStyle.mustAttachment:
                        {
                            //必须
                            if (this._attachmentFileList == null ||
                                this._attachmentFileList.FindAll(c => c.Status != "02").Count <= 0)
                            {
                                // Required attachments: at least one entry not marked deleted,
                                // existing "00" files included. Answering Yes opens the add
                                // dialog, but this submission still stops and must be started
                                // again.
                                if (DialogResult.Yes == MessageBox.Show(this, "还未上传附件，是否立即上传？", "提示", MessageBoxButtons.YesNo))
                                {
                                    lblAddAttachment_Click(lblAddAttachment, new EventArgs());
                                }
                                return false;
                            }
                            break;
                        }
                    case AttachmentStyle.canUploadAttachment:
                        {
                            //可选
                            if (this._attachmentFileList == null || this._attachmentFileList.Count <= 0)
                            {
                                // Optional attachments: the question comes up only when the list
                                // is completely empty. Any entry, even one marked "02", skips it.
                                if (DialogResult.Yes != MessageBox.Show(this, "还未上传附件（可以不用上传），是否继续？", "提示", MessageBoxButtons.YesNo))
                                {
                                    return false;
                                }
                            }
                            break;
                        }
                    case AttachmentStyle.notAttachment:
                        {
                            break;
                        }
                }
                // isJoint is set by clicking Yes or by opening a joint record with suppliers in
                // modify mode, and No clears it, so these joint checks run only in those cases.
                if (isJoint)
                {
                    if (rdoYes.Checked || rdoNo.Checked)
                    {
                        if (rdoYes.Checked)
                        {
                            // The suppliers come from the joint control's SelectedJointUser event
                            // and the joint files from its JointAttachment event.
                            if (_selectedJointUserList == null || _selectedJointUserList.Count <= 0)
                            {
                                MessageBox.Show(this, $"请选择联合体报名供应商");
                                return false;
                            }
                            // Exactly one joint file not marked deleted is accepted; none, or more
                            // than one, stops the submission.
                            var jointFiles = _jointAttachmentFileList.FindAll(c => c.Status != "02");
                            if (jointFiles == null || jointFiles.Count <= 0)
                            {
                                MessageBox.Show(this, $"请上传联合体申报附件");
                                return false;
                            }
                            if (jointFiles.Count > 1)
                            {
                                MessageBox.Show(this, $"最多只可以上传一个联合体附件");
                                return false;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, $"请选择是否联合体报名");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the checks is reported as a failed registration and blocks
                // the submission.
                MessageBox.Show(this, "报名失败!");
                LogHelper.WriteLog("查看报名-检查内容失败", ex);
                return false;
            }
            return true;
        }

        private void SetEnabled(bool enabled)
        {
            // Goes through the UI thread because pool threads, upload callbacks and the UI thread
            // all call it.
            FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
            {
                this.panelEx5.Enabled = enabled;
            });
        }

        private void OnApply()
        {
            try
            {
                // Reset before the call, so the wait in OnApplyReady can pass only on this run's
                // signal.
                AutoResetEvent.Reset();
                messageInfo = new MessageInfo();
                // Cleared first, so a failed or throwing call leaves it empty, and PreAttachment
                // treats empty as failure.
                fileRelationId = "";
                // Sends the tender number, the chosen pack's StageId, the trimmed contact values
                // and the SignId held in id. The returned value keys the upload and the
                // confirmation that follow.
                fileRelationId = ApplyController.Instance.Apply(ApplyModel.TenderProjectPacks.TenderNoNumber, this.stageIds, this.linerName, this.linerPhone, this.linerEmail, this.linerId,
                    "", "", "", "",
                    id, "", "",
                    ref messageInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("报名-申请提交失败", ex);
            }
            finally
            {
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = "申请提交报名信息失败!";
                }
                // Always signals, so OnApplyReady cannot wait forever even when Apply throws.
                AutoResetEvent.Set();
            }
        }

        private void OnApplyReady()
        {
            // Runs on a pool thread because it blocks until OnApply has finished.
            ThreadPool.QueueUserWorkItem((x) =>
            {
                try
                {
                    //等待申请
                    AutoResetEvent.WaitOne();
                    // The same setting that drove validation decides whether files are zipped and
                    // uploaded before confirmation.
                    switch (attachmentStyle)
                    {
                        case AttachmentStyle.unknown:
                            {
                                break;
                            }
                        case AttachmentStyle.mustAttachment:
                            {
                                // Required files: zip and upload. Confirmation then starts from
                                // the upload-finished callback.
                                PreAttachment();
                                break;
                            }
                        case AttachmentStyle.canUploadAttachment:
                            {
                                //附件大于0微
                                if (_attachmentFileList != null && _attachmentFileList.Count > 0)
                                {
                                    PreAttachment();
                                }
                                else
                                {
                                    // Nothing to send: confirm straight away, using the same
                                    // worker-and-waiter pair that runs after an upload.
                                    autoResetEventApply.Reset();
                                    CtrlLoading.NewInstance(this).ShowMsssage(OnComfirmApplyAfterAttachmentUploadFinish, "确认报名信息中...");
                                    OnComfirmApplyFinish();
                                }
                                break;
                            }
                        case AttachmentStyle.notAttachment:
                            {
                                // Attachments not used for this tender: go straight to
                                // confirmation.
                                autoResetEventApply.Reset();
                                CtrlLoading.NewInstance(this).ShowMsssage(OnComfirmApplyAfterAttachmentUploadFinish, "确认报名信息中...");
                                OnComfirmApplyFinish();
                                break;
                            }
                    }

                }
                catch (Exception ex)
                {
                    // An exception here unlocks the editing area so the user can try again.
                    LogHelper.WriteLog("修改报名-申请通过后处理逻辑失败", ex);
                    SetEnabled(true);
                }
            });
        }

        private void PreAttachment()
        {
            // An empty fileRelationId means Apply failed or threw, so the server's message is
            // shown instead of starting an upload.
            if (!String.IsNullOrEmpty(fileRelationId))
            {
                try
                {
                    FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                    {
                        CtrlLoading.NewInstance(this).ShowLoading("压缩附件中...");
                    });
                    // Fixed file names in the attachment directory, so the zip from a previous run
                    // is deleted first; the index below works the same way.
                    string zipFilePath = Path.Combine(ApplyController.Instance.GetApplyAttachmentPath(), "applyAttachmentFiles.zip");
                    if (File.Exists(zipFilePath))
                    {
                        File.Delete(zipFilePath);
                    }
                    FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                    {
                        CtrlLoading.NewInstance(this).ShowLoading("生成索引文件中...");
                    });
                    // The index lists every entry of _attachmentFileList with its status, so
                    // existing "00", new "01" and deleted "02" entries all reach the server.
                    string xmlFilePath = Path.Combine(ApplyController.Instance.GetApplyAttachmentPath(), "AttachmentFileIndex.xml");
                    if (File.Exists(xmlFilePath))
                    {
                        File.Delete(xmlFilePath);
                    }
                    //生成索引文件
                    var result = XmlSerializerHelper.SerializerToFile(_attachmentFileList, xmlFilePath);
                    if (!result)
                    {
                        FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                        {
                            MessageBox.Show(this, "报名失败,生成附件索引文件失败!");
                        });
                        LogHelper.WriteLog("上传文件失败，文件压缩失败");
                        SetEnabled(true);
                        return;
                    }

                    List<string> strFilePaths = new List<string>();

                    // Only new files go into the zip; deleted "02" and existing "00" entries stay
                    // out. For example, entries with statuses 00, 01, 02 and 01 give a zip of two
                    // files plus the index.
                    var attachmentFiles = _attachmentFileList.FindAll(x => x.Status != "02" && x.Status != "00");
                    foreach (var item in attachmentFiles)
                    {
                        strFilePaths.Add(item.FullFileName);
                    }
                    strFilePaths.Add(xmlFilePath);
                    var zipFile = new ZipFile();
                    // If zipping fails, the user is told and the area is unlocked before the
                    // upload starts.
                    bool boolReturn = zipFile.ZipFiles(strFilePaths, zipFilePath);
                    if (!boolReturn)
                    {
                        FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                        {
                            MessageBox.Show(this, "压缩报名附件失败！");
                        });
                        LogHelper.WriteLog("压缩报名附件失败");
                        SetEnabled(true);
                        return;
                    }
                    LogHelper.WriteLog("修改-报名附件上传路径：" + zipFilePath);
                    FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                    {
                        CtrlLoading.NewInstance(this).Hide();
                        panelBidLoading.Visible = true;
                        // Centres the progress panel in the form. A 960×550 form and the 547×126
                        // panel give (206, 212), since integer division drops the half pixel.
                        panelBidLoading.Location = new Point((this.Width - panelBidLoading.Width) / 2, (this.Height - panelBidLoading.Height) / 2);
                        panelBidLoading.BringToFront();
                        panelBidLoading.Refresh();
                    });

                    // The upload is keyed by fileRelationId and stageIds. Its handlers carry the
                    // flow on: FileTranOver moves to the joint files or to confirmation, and
                    // FileTransferException stops the transfer and unlocks the form.
                    var uploadFile = UploadFileController.Instance.GetIUploadFile(fileRelationId, this.stageIds, zipFilePath);
                    uploadFile.FileTransferException += FileUpload_FileTransferException;
                    uploadFile.FileTranOver += FileUpload_FileTranOver;
                    uploadFile.OnTimeChanged += FileUpload_OnTimeChanged;
                    uploadFile.ProgressChanged += uploadFile_ProgressChanged;
                    uploadFile.UploadFile();
                }
                catch (Exception ex)
                {
                    // Hides both the loader and the progress panel, so the form is not left
                    // covered after a failure.
                    FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                    {
                        CtrlLoading.NewInstance(this).Hide();
                        panelBidLoading.Visible = false;
                        MessageBox.Show(this, "报名失败");
                    });
                    LogHelper.WriteLog("报名-修改报名时上传附件失败", ex);
                    SetEnabled(true);
                }
            }
            else
            {
                // Apply returned no upload key, so the server's reason from messageInfo is shown
                // and the form is unlocked.
                FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                {
                    MessageBox.Show(this, "申请报名失败!" + messageInfo.MessageDesc);
                });
                LogHelper.WriteLog("查看报名-没有获取到fileRelationId");
                SetEnabled(true);
            }
        }

        /// <summary>
        /// 文件上传进度展示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param>
        private void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            // Calls this.Invoke directly, so the upload thread waits until the UI has taken the
            // new value.
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    progressBar.Visible = true;
                    // Convert.ToInt32 rounds to the nearest whole number, so 42.6 gives 43. A
                    // value outside the bar's default 0 to 100 range throws and is only logged.
                    progressBar.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("修改报名-上传附件展示进度失败", ex);
                }
            }));
        }

        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                {
                    progressBar.Value = 0;
                    panelBidLoading.Visible = false;

                    // Cleared before the confirmation worker starts, so the waiter in
                    // OnComfirmApplyFinish waits for this run's result.
                    autoResetEventApply.Reset();
                });
                // Without a joint bid the upload is complete. With one, the joint attachments are
                // zipped and uploaded next in the same way.
                if (!isJoint)
                {
                    CtrlLoading.NewInstance(this).ShowMsssage(OnComfirmApplyAfterAttachmentUploadFinish, "确认报名信息中...");
                    OnComfirmApplyFinish();
                }
                else
                {

                    // Separate zip and index names from the main attachments, so each set has its
                    // own files in the directory.
                    string zipFilePath = Path.Combine(ApplyController.Instance.GetApplyAttachmentPath(), "jointAttachmentFiles.zip");
                    if (File.Exists(zipFilePath))
                    {
                        File.Delete(zipFilePath);
                    }
                    FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                    {
                        CtrlLoading.NewInstance(this).ShowLoading("生成索引文件中...");
                    });
                    string xmlFilePath = Path.Combine(ApplyController.Instance.GetApplyAttachmentPath(), "JointBiddingAttachmentFileIndex.xml");
                    if (File.Exists(xmlFilePath))
                    {
                        File.Delete(xmlFilePath);
                    }
                    //生成索引文件
                    var result = XmlSerializerHelper.SerializerToFile(_jointAttachmentFileList, xmlFilePath);
                    if (!result)
                    {
                        FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                        {
                            MessageBox.Show(this, "报名失败,生成联合体附件索引文件失败!");
                            SetEnabled(true);
                        });
                        LogHelper.WriteLog("上传文件失败，文件压缩失败");
                        return;
                    }

                    List<string> strFilePaths = new List<string>();

                    // Same filter as the main upload: only new joint files go into the zip, plus
                    // the joint index.
                    var attachmentFiles = _jointAttachmentFileList.FindAll(x => x.Status != "02" && x.Status != "00");
                    foreach (var item in attachmentFiles)
                    {
                        strFilePaths.Add(item.FullFileName);
                    }
                    strFilePaths.Add(xmlFilePath);
                    var zipFile = new ZipFile();
                    bool boolReturn = zipFile.ZipFiles(strFilePaths, zipFilePath);
                    if (!boolReturn)
                    {
                        FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                        {
                            MessageBox.Show(this, "压缩联合体申报附件失败！");
                            SetEnabled(true);
                        });
                        LogHelper.WriteLog("压缩联合体申报附件失败");
                        return;
                    }
                    LogHelper.WriteLog("修改-联合体申报附件上传路径：" + zipFilePath);
                    FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                    {
                        CtrlLoading.NewInstance(this).Hide();
                        panelBidLoading.Visible = true;
                        panelBidLoading.Location = new Point((this.Width - panelBidLoading.Width) / 2, (this.Height - panelBidLoading.Height) / 2);
                        panelBidLoading.BringToFront();
                        panelBidLoading.Refresh();
                    });

                    // Joint upload with its own completion and error handlers. The progress and
                    // timing handlers are shared with the main upload.
                    var uploadFile = UploadFileController.Instance.GetIJointUploadFile(fileRelationId, this.stageIds, zipFilePath);
                    uploadFile.FileTransferException += FileUpload_JointFileTransferException;
                    uploadFile.FileTranOver += FileUpload_JointFileTranOver;
                    uploadFile.OnTimeChanged += FileUpload_OnTimeChanged;
                    uploadFile.ProgressChanged += uploadFile_ProgressChanged;
                    uploadFile.UploadFile();
                }
            }
            catch (Exception ex)
            {
                // Any exception after the main upload unlocks the form and reports a failed
                // registration.
                SetEnabled(true);
                FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                 {
                     MessageBox.Show(this, "报名失败！", "消息");
                 });
                LogHelper.WriteLog("报名-上传附件成功后处理逻辑失败", ex);
            }
        }

        private void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            try
            {
                FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                {
                    // Byte counts are cast to long and turned into readable sizes by FileUtil.
                    var fileSize = FileUtil.GetFileSizeString((long)totalBytes);
                    var speedStr = FileUtil.GetFileSizeString((long)speed);

                    // Label texts come from the language helper, with the Chinese text as the
                    // default.
                    string word = ApplyConsts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_FileSize", "文件大小：");
                    lblFileSize.Text = word + fileSize;
                    word = ApplyConsts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_Speed", "上传速度：") + "{0}/S";
                    lblSpeed.Text = String.Format(word, speedStr);
                    // Remaining time is worked out only while speed is positive, which avoids
                    // dividing by zero. For example, 10,485,760 bytes in total with 4,194,304 sent
                    // at 1,048,576 bytes/s gives 6 seconds.
                    if (speed > 0)
                    {
                        var remainTimes = (totalBytes - transBytes) / speed;
                        // Goes negative once the sent count passes the total, so it is clamped to
                        // zero.
                        if (remainTimes < 0)
                        {
                            remainTimes = 0;
                        }
                        word = ApplyConsts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_RemainingTime", "剩余时间：");
                        lblRemainingTime.Text = word + Utility.Num.ParseTimeSeconds(remainTimes);
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("修改报名-上传附件展示剩余时间失败", ex);
            }
        }

        /// <summary>
        /// 文件上传异常
        /// </summary>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Unlocks the editing area first, then hides the progress panel and reports the error
            // on the UI thread.
            SetEnabled(true);
            FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
             {
                 progressBar.Value = 0;
                 panelBidLoading.Visible = false;
                 MessageBox.Show(this, ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmAskQuestions_msg19", "上传报名附件失败"));
                 LogHelper.WriteLog("上传报名附件失败：" + exception.Message);
             });
            // Setting abort asks the uploader to stop this transfer.
            abort = true;
        }

        private void FileUpload_JointFileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Same recovery for the joint upload: unlock, hide the progress panel, reset the bar,
            // report and stop.
            FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
            {
                this.SetEnabled(true);
                panelBidLoading.Visible = false;
                progressBar.Value = 0;
                MessageBox.Show(this, ApplyConsts.GetLangHelperInstance().GetValueByKey("shangchuanlianhetishenbaofujianshibai", "上传联合体申报附件失败"));
                LogHelper.WriteLog("上传联合体申报附件失败：" + exception.Message);
            });
            abort = true;
        }

        /// <summary>
        ///  联合体文件上传成功后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void FileUpload_JointFileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                LogHelper.WriteLog("报名-联合体申报附件上传完成");
                FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                {
                    progressBar.Value = 0;
                    panelBidLoading.Visible = false;
                });
                // Starts the waiting thread first, then runs the confirmation on this callback
                // thread. Its finally block signals autoResetEventApply and releases that waiting
                // thread.
                OnComfirmApplyFinish();
                OnComfirmApplyAfterAttachmentUploadFinish();
            }
            catch (Exception ex)
            {
                this.SetEnabled(true);
                LogHelper.WriteLog("报名-上传附件成功后处理逻辑失败", ex);
                FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                {
                    MessageBox.Show(this, "报名失败！", "消息");
                });
            }
            //报名附件上传完成后，开始确认报名
            try
            {
                // Repeats the progress cleanup. The confirmation restart inside runs only when
                // isJoint is false.
                FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                {
                    progressBar.Value = 0;
                    panelBidLoading.Visible = false;

                    autoResetEventApply.Reset();

                    if (!isJoint)
                    {
                        CtrlLoading.NewInstance(this).ShowMsssage(OnComfirmApplyAfterAttachmentUploadFinish, "确认报名信息中...");
                        OnComfirmApplyFinish();
                    }

                });
            }
            catch (Exception ex)
            {
                this.SetEnabled(true);
                FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                {
                    MessageBox.Show(this, "报名失败！", "消息");
                });
                LogHelper.WriteLog("报名-上传附件成功后处理逻辑失败", ex);
            }
        }

        /// <summary>
        /// 文件上传完成后，确认报名内容
        /// </summary>
        private void OnComfirmApplyAfterAttachmentUploadFinish()
        {
            try
            {
                // Both flags are cleared before the call, so OnComfirmApplyFinish reads only this
                // attempt's outcome.
                autoResetEventApply.Reset();
                messageInfo = new MessageInfo();
                modifyResult = false;
                confirmFailureShown = false;

                if (isJoint)
                {
                    // Joins each selected supplier's DepartId with commas: ids A and B give
                    // "A,B,", which is trimmed to "A,B". OnPreSubmit has already required at least
                    // one supplier for a joint submission.
                    string selectJointIds = null;
                    foreach (var item in _selectedJointUserList)
                    {
                        selectJointIds += $"{item.DepartId},";
                    }
                    selectJointIds = selectJointIds.TrimEnd(',');
                    // The joint overload also passes "01" as the joint flag together with the
                    // supplier ids.
                    modifyResult = ApplyController.Instance.ConfirmApply(fileRelationId, this.stageIds, "01", selectJointIds, ref messageInfo);
                }
                else
                {
                    modifyResult = ApplyController.Instance.ConfirmApply(fileRelationId, this.stageIds, ref messageInfo);
                }

            }
            catch (Exception ex)
            {
                FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                {
                    MessageBox.Show(this, "报名失败!" + messageInfo.MessageDesc);
                });
                // Marks the failure as already reported, so OnComfirmApplyFinish does not show a
                // second dialog.
                confirmFailureShown = true;
                SetEnabled(true);
                LogHelper.WriteLog("修改报名—上传附件成功后确认失败", ex);
            }
            finally
            {
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = "报名失败";
                }
                // Signals in finally so the waiter always wakes, whether the call succeeded,
                // returned false or threw.
                autoResetEventApply.Set();
            }
        }

        /// <summary>
        /// 所有办法流程执行完毕后回调展示内容
        /// </summary>
        private void OnComfirmApplyFinish()
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Blocks until the confirmation worker signals. modifyResult and
                    // confirmFailureShown are read only after that point.
                    autoResetEventApply.WaitOne();
                    if (modifyResult)
                    {
                        FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                        {
                            MessageBox.Show(this, "报名成功!");
                        });
                        LogHelper.WriteLog("修改报名-报名完成");
                        //报名成功

                        hasModifySuccess = true;
                        // hasModifySuccess makes FormClosing return OK. InitApply reloads every
                        // record, which leaves modify mode and shows the pack's new status.
                        InitApply();
                    }
                    else if (!confirmFailureShown)
                    {
                        FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                        {
                            MessageBox.Show(this, "报名失败!" + messageInfo.MessageDesc);
                        });
                    }

                    FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                    {
                        // Unlocks the pack list and the editing area whatever the outcome, so
                        // another pack can be chosen.
                        this.pnlPacks.Enabled = true;
                    });
                    SetEnabled(true);

                }
                catch (Exception ex)
                {
                    FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate ()
                    {
                        MessageBox.Show(this, "报名失败!" + messageInfo.MessageDesc);
                    });
                    LogHelper.WriteLog("修改报名-确认修改失败", ex);
                    SetEnabled(true);
                }
            })
            { IsBackground = true };
            thread.Start();
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // Starts a system move from the title panel, because the window has no border or
            // caption of its own.
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void FrmWatchApply_Shown(object sender, EventArgs e)
        {
            // Loading starts once the window is visible, so the loader and dialogs have a shown
            // owner. Init must already have set ApplyModel.
            InitApply();
        }

        private void pnlPacks_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the registration section 5 pixels below the pack list. Packs at Y 30 with
            // height 126 put it at Y 161.
            panbmInfo.Location = new Point(panbmInfo.Location.X, this.pnlPacks.Location.Y + this.pnlPacks.Height + 5);
        }

        #region IProjectDetailT成员

        public string PluginName
        {
            get
            {
                // Fixed plugin name returned to the host.
                return "WatchApplyInfo";
            }
        }

        public bool IsBusy
        {
            get
            {
                // Always reports not busy, even while an upload is running.
                return false;
            }
        }

        public ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                // No navigation info: the getter returns null and the setter ignores its value.
                return null;
            }
            set
            {

            }
        }

        /// <summary>
        /// Required by the interface; this form never raises it.
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;

        /// <summary>
        /// This interface member and SendMessage below do no work in this form.
        /// </summary>
        public void RefreshData()
        {

        }

        public void SendMessage(BroadcastMsgForPM msg)
        {

        }

        public void Init<T>(T t)
        {
            // The argument must be an ApplyModel with TenderProjectPacks. Otherwise Init logs and
            // returns, leaving the columns and settings unset.
            ApplyModel = t as ApplyModel;
            if (ApplyModel == null || ApplyModel.TenderProjectPacks == null)
            {
                LogHelper.WriteLog("查看报名-初始化失败");
                return;
            }
            ctrlPacksInfos = new List<CtrlPacksInfo>();
            this._attachmentFileList = new List<AttachmentFile>();
            // Puts the packs on the shared ApplyConsts instance.
            ApplyConsts.Instance._tenderProjectPacks = ApplyModel.TenderProjectPacks;
            SetupColumns();
            lblProjectName.Text = ApplyModel.TenderProjectPacks.TenderNameAndNoStr;

            // Read once per Init: whether the tip banner appears in modify mode, and which
            // attachment rule governs validation and submission.
            isShowTip = ApplyController.Instance.GetTipIsShow();
            attachmentStyle = ApplyController.Instance.WantAttachment();
            switch (attachmentStyle)
            {
                case AttachmentStyle.unknown:
                    {
                        break;
                    }
                case AttachmentStyle.mustAttachment:
                    {
                        break;
                    }
                case AttachmentStyle.canUploadAttachment:
                    {
                        break;
                    }
                case AttachmentStyle.notAttachment:
                    {
                        // When attachments are not used, the label and file panel are hidden; the
                        // other styles keep the designer layout.
                        labelRound14.Visible = false;
                        pnlAttachment.Visible = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// 异步方式初始化
        /// </summary>
        /// <typeparam name="TCallBackParam"></typeparam>
        /// <param name="t">初始化参数</param>
        /// <param name="asyncCallback">异步回调委托</param>
        public void AsyncInit<T, TCallBackParam>(T t, PluginCallback<TCallBackParam>.InitCallback asyncCallback) where TCallBackParam : class
        {
            // Only writes a log entry; callers must use Init.
            LogHelper.WriteLog("查看报名-接口方法未实现");
        }

        public Form MainForm
        {
            get
            {
                return this;
            }
        }

        #endregion

        #region
        /// <summary>
        /// 添加附件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddAttachment_Click(object sender, EventArgs e)
        {
            try
            {

                // A count of 0 or less means no limit. Controls.Count minus one leaves out the add
                // panel: a limit of 3 with three file controls plus the add panel gives 4 - 1 = 3,
                // which blocks a fourth file.
                var attachmentCount = ApplyController.Instance.GetAttachmentFileCount();

                if (attachmentCount > 0 && flplBottomAttachmentList.Controls.Count - 1 >= attachmentCount)
                {
                    var message1 = "最多只可以上传";
                    // The language helper may replace the default text through the ref argument.
                    ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg14", ref message1);
                    var message2 = "个附件！";
                    ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg15", ref message2);
                    MessageBox.Show(message1 + attachmentCount.ToString() + message2);
                    return;
                }

                OpenFileDialog openFileDialog = new OpenFileDialog();
                // The same filter string drives the file dialog and the extension check below.
                var attachmentType = ApplyController.Instance.GetAttachmentType();
                // 设置文件类型   
                openFileDialog.Filter = attachmentType;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var filepath = openFileDialog.FileName;
                    FileInfo fileInfo = new FileInfo(filepath);
                    if (!string.IsNullOrEmpty(attachmentType))
                    {
                        // The lower-cased extension must appear somewhere in the filter text
                        // unless the filter allows *.*. A filter containing "*.pdf" accepts
                        // "Report.PDF".
                        if (!attachmentType.Contains("*.*") && !attachmentType.Contains(fileInfo.Extension.ToLower()))
                        {
                            var message = "附件格式不正确！";
                            ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg16", ref message);
                            MessageBox.Show(message);
                            return;
                        }
                    }

                    var extensionName = fileInfo.Extension.ToLower();
                    // Files with no extension are rejected, even under a *.* filter.
                    if (string.IsNullOrEmpty(extensionName))
                    {
                        var message = "不支持添加没有格式的文件！";
                        ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg17", ref message);
                        MessageBox.Show(message);
                        return;
                    }

                    //限制文件大小
                    var attachmentSize = ApplyController.Instance.GetAttachmentFileSize();
                    // Size limit in MB; 0 or less turns the check off.
                    if (attachmentSize > 0)
                    {
                        // totalSize is the total in MB of the added files, and the file length is in bytes. For
                        // example, 3 MB already added plus a 1,572,864-byte file gives (1,572,864
                        // + 3 × 1,048,576) / 1,048,576 = 4.5 MB, which is compared with the limit.
                        totalSize = 0;
                        // Only files added in this session (status "01") count towards the total;
                        // existing files do not.
                        foreach (var added in _attachmentFileList.FindAll(x => x.Status == "01"))
                        {
                            totalSize += Convert.ToDecimal(added.FileSize) / 1024 / 1024;
                        }
                        decimal currentOneFileSize = fileInfo.Length;
                        currentOneFileSize = currentOneFileSize + totalSize * 1024 * 1024;
                        var currentTotalFileSizeMb = currentOneFileSize / 1024 / 1024;
                        if (attachmentSize < currentTotalFileSizeMb)
                        {
                            var message = "报名附件大小不能超过";
                            ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg18", ref message);
                            MessageBox.Show(message + attachmentSize + "M");
                            return;
                        }
                        else
                        {
                            // The total is stored only while a size limit is set.
                            totalSize = currentTotalFileSizeMb;
                        }
                    }

                    string fileName = fileInfo.Name;
                    // Checks for duplicates by file name among entries not marked deleted, so a
                    // file can be added again after it was deleted.
                    if (_attachmentFileList.Find(x => x.Name == fileName && x.Status != "02") == null)
                    {
                        //生成id
                        var _fileID = System.Guid.NewGuid().ToString("N");
                        //生成文件路径
                        var attachmentFilePath = Path.Combine(ApplyController.Instance.GetApplyAttachmentPath(), _fileID + Path.GetExtension(filepath));

                        //文件复制到指定路径
                        System.IO.File.Copy(filepath, attachmentFilePath, true);

                        // The copy is stored under a new GUID name, so two source files with the
                        // same content or path never overwrite each other in the directory.
                        CtrlAddAttachment ctrlAddAttachment = new CtrlAddAttachment();
                        // New files use the Normal handler, which removes the entry outright
                        // instead of marking it "02", so a removed new file leaves both the zip
                        // and the index.
                        ctrlAddAttachment.DeldeleFileEvent += ctrlAddAttachment_DeldeleFileEventNormal;
                        var item = new AttachmentFile()
                        {
                            Id = _fileID,
                            Status = "01",
                            FileSize = fileInfo.Length.ToString(),
                            FullFileName = attachmentFilePath,
                            Name = fileName,
                            Ext = Path.GetExtension(attachmentFilePath)
                        };
                        ctrlAddAttachment.savePath = ApplyController.Instance.GetApplyAttachmentPath();
                        ctrlAddAttachment.Init(item, "00", "00");

                        // Removed and added back so the add panel stays the last control in the
                        // flow.
                        flplBottomAttachmentList.Controls.Remove(pnlAddAttachment);
                        flplBottomAttachmentList.Controls.Add(ctrlAddAttachment);
                        flplBottomAttachmentList.Controls.Add(pnlAddAttachment);
                        // Scrolls the flow panel to its end so the new file is in view.
                        flplBottomAttachmentList.VerticalScroll.Maximum = 0;
                        flplBottomAttachmentList.AutoScrollPosition = new Point(flplBottomAttachmentList.HorizontalScroll.Maximum, flplBottomAttachmentList.VerticalScroll.Maximum);
                        // Added to the list as status "01", which puts it in the next zip and in
                        // the size total.
                        _attachmentFileList.Add(item);
                    }
                    else
                    {
                        var message = "该附件已添加！";
                        ApplyConsts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg19", ref message);
                        MessageBox.Show(message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while copying or adding is logged and reported; the list is not
                // changed.
                LogHelper.WriteLog("修改报名-上传附件失败", ex);
                MessageBox.Show(this, "添加附件失败！");
            }
        }

        private void ctrlAddAttachment_DeldeleFileEventNormal(AttachmentFile _att)
        {
            // Called for files added in this session: the entry is dropped from the list.
            if (_attachmentFileList.Contains(_att))
            {
                _attachmentFileList.Remove(_att);
            }
        }
        #endregion

        private void ctrlAddAttachment_DeldeleFileEvent(AttachmentFile _att)
        {
            // Called for existing files: the entry stays in the list marked "02", so the index
            // sent with the upload carries the deletion.
            if (_attachmentFileList.Contains(_att))
            {
                _att.Status = "02";
            }
        }

        /// <summary>
        /// 是否修改成功
        /// </summary>
        private bool hasModifySuccess = false;
        private void FrmWatchApply_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DialogResult is set only after at least one successful confirmation, so the caller
            // can tell whether anything changed.
            if (hasModifySuccess)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void FrmWatchApply_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the progress panel centred whenever the form is resized, with the same
            // arithmetic as in PreAttachment.
            panelBidLoading.Location = new Point((this.Width - panelBidLoading.Width) / 2, (this.Height - panelBidLoading.Height) / 2);
        }

        /// <summary>
        /// 报名附件集合
        /// </summary>
        private List<AttachmentFile> _attachmentFileList;

        /// <summary>
        /// 选择报名信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvPackInfo_CellClick(object sender, CellClickEventArgs e)
        {
            // Works on the selected row; a click with no selected row does nothing.
            ApplyModel applyModel = tlvPackInfo.SelectedObject as ApplyModel;
            if (applyModel == null) return;
            // The contact boxes show the clicked row on every click, whichever column was hit.
            tbxContact.Text = applyModel.Linker;
            tbxPhone.Text = applyModel.LinkerPhone;
            tbxEmail.Text = applyModel.LinkerEmail;
            txtId.Text = applyModel.LinkerID;
            lblReasons.Text = applyModel.ApplyOpinion;
            // Column 2 is the operation column; only there can a status "03" row enter modify
            // mode.
            if (e.ColumnIndex == 2)
            {
                if (applyModel.ApplyStatus == "03")
                {
                    // Existing files come in as editable, and the list is rebuilt from this
                    // record.
                    AddAttachmentIsCanModify(applyModel, true);
                    // currentModel, id and stageIds identify the record for the cancel button, the
                    // Apply call and the uploads.
                    currentModel = applyModel;
                    applyModel.IsModifying = true;

                    lblCurrentModify.Text = applyModel.PackNoAndName;
                    pnlCurrentModify.Visible = true;
                    // Locks the pack list so only one pack is edited at a time, and unlocks the
                    // contact fields and the add button.
                    pnlPacks.Enabled = false;
                    pnlLinerInfo.Enabled = true;
                    pnlAddAttachment.Visible = true;
                    panelEx3.Visible = true;


                    btnSubmit.Visible = true;
                    labelRound14.Enabled = true;
                    label1.Enabled = true;
                    pnlReasons.Visible = true;
                    // The banner appears only while the tip setting is on and the user has not
                    // closed it.
                    if (isShowTip)
                    {
                        pnlTip.Visible = true;
                    }
                    btnCancel.Visible = true;
                    this.id = applyModel.SignId;
                    this.stageIds = applyModel.StageId;
                    this.Cursor = Cursors.Default;
                    //是否联合体报名(1-是 0-否)
                    if (applyModel.JointBidding == "01")
                    {
                        // A joint record with suppliers opens the editable joint view with Yes
                        // chosen. Without suppliers it opens the editable non-joint view with No
                        // chosen.
                        if (applyModel.JointBiddingSuppliers != null && applyModel.JointBiddingSuppliers.Count > 0)
                        {
                            InitializationFrm("01", applyModel);
                            rdoYes.Checked = true;
                            isJoint = true;
                        }
                        else
                        {
                            InitializationFrm("04");
                            rdoNo.Checked = true;
                        }
                    }
                }
                else
                {
                    // Column 2 on any other status only shows the record, read-only.
                    if (applyModel.JointBidding == "01")
                    {
                        if (applyModel.JointBiddingSuppliers != null && applyModel.JointBiddingSuppliers.Count > 0)
                        {
                            lblJointUserInfo.Text = null;
                            foreach (JointUserListModel item in applyModel.JointBiddingSuppliers)
                            {
                                lblJointUserInfo.Text += $"{item.DepartName}&&";
                            }
                            lblJointUserInfo.Text = lblJointUserInfo.Text.Substring(0, lblJointUserInfo.Text.Length - 1);
                            AddJointAttachmentIsCanModify(applyModel, false);
                            InitializationFrm("02", null);
                        }
                        else
                        {
                            InitializationFrm("03");
                            rdoNo.Checked = true;
                        }
                    }
                    AddAttachmentIsCanModify(applyModel);
                    pnlReasons.Visible = false;
                }

            }
            else
            {
                // Clicks on other columns show the record read-only, with the reason panel for
                // status "03" only.
                if (applyModel.ApplyStatus == "03")
                {
                    pnlReasons.Visible = true;
                }
                else
                {
                    pnlReasons.Visible = false;
                }
                AddAttachmentIsCanModify(applyModel);
                if (applyModel.JointBidding == "01")
                {
                    if (applyModel.JointBiddingSuppliers != null && applyModel.JointBiddingSuppliers.Count > 0)
                    {
                        lblJointUserInfo.Text = null;
                        foreach (JointUserListModel item in applyModel.JointBiddingSuppliers)
                        {
                            lblJointUserInfo.Text += $"{item.DepartName}&&";
                        }
                        lblJointUserInfo.Text = lblJointUserInfo.Text.Substring(0, lblJointUserInfo.Text.Length - 1);
                        AddJointAttachmentIsCanModify(applyModel, false);
                        InitializationFrm("02", null);
                    }
                    else
                    {
                        InitializationFrm("03");
                        rdoNo.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// 添加附件
        /// </summary>
        /// <param name="applyModel"></param>
        /// <param name="canModify"></param>
        private void AddAttachmentIsCanModify(ApplyModel applyModel, bool canModify = false)
        {
            // The list is emptied even when the record has no attachments, but the flow panel is
            // rebuilt only when AttachmentList is not null.
            _attachmentFileList.Clear();
            if (applyModel.AttachmentList != null)
            {
                flplBottomAttachmentList.Controls.Clear();
                flplBottomAttachmentList.Controls.Remove(pnlAddAttachment);
                //add attech-初始化附件
                foreach (var item in applyModel.AttachmentList)
                {
                    AddAttachmentControl(item, canModify);
                }
                // The add panel goes last; modify mode decides whether it is visible.
                flplBottomAttachmentList.Controls.Add(pnlAddAttachment);
                flplBottomAttachmentList.VerticalScroll.Maximum = 0;
                flplBottomAttachmentList.AutoScrollPosition = new Point(flplBottomAttachmentList.HorizontalScroll.Maximum, flplBottomAttachmentList.VerticalScroll.Maximum);
            }
        }

        /// <summary>
        /// 确认报名结果
        /// </summary>
        private bool modifyResult = false;

        /// <summary>
        /// 确认报名失败消息是否已展示
        /// </summary>
        private bool confirmFailureShown = false;

        private void picCloseTip_Click(object sender, EventArgs e)
        {
            // Hides the tip until the form closes; the stored setting is left as it is, unlike the
            // menu item.
            this.isShowTip = false;
            this.pnlTip.Hide();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button is shown only after a status "03" row entered modify mode, so
            // currentModel is set by the time this runs. ResetForm then leaves modify mode.
            SetEnabled(true);
            ResetForm();
            if (this.currentModel != null)
            {
                // Clears the edit marker so the operation column shows the status icon again.
                this.currentModel.IsModifying = false;
                //是否联合体报名(1-是 0-否)
                if (this.currentModel.JointBidding == "01")
                {
                    if (this.currentModel.JointBiddingSuppliers != null && this.currentModel.JointBiddingSuppliers.Count > 0)
                    {
                        lblJointUserInfo.Text = null;
                        foreach (JointUserListModel item in this.currentModel.JointBiddingSuppliers)
                        {
                            lblJointUserInfo.Text += $"{item.DepartName}&&";
                        }
                        lblJointUserInfo.Text = lblJointUserInfo.Text.Substring(0, lblJointUserInfo.Text.Length - 1);
                        AddJointAttachmentIsCanModify(this.currentModel, false);
                        InitializationFrm("02", null);
                    }
                    else
                    {
                        InitializationFrm("03");
                        rdoNo.Checked = true;
                    }
                }
                else
                {
                    // Non-joint record: back to the plain layout.
                    InitializationFrm("00");
                }
            }
            // Refills the form from the record, which throws away unsaved edits in the boxes.
            InitApplyModel(currentModel);
        }

        /// <summary>
        /// 当前修改模型
        /// </summary>
        private ApplyModel currentModel;

        private void tlvPackInfo_CellOver(object sender, CellOverEventArgs e)
        {
            // Hand cursor only over the operation cell of a failed row, the one cell that reacts
            // to a click; everywhere else the default cursor.
            if (e.ColumnIndex == 2)
            {
                ApplyModel applyModel = e.Model as ApplyModel;
                if (applyModel != null)
                {
                    if (applyModel.ApplyStatus == "03")
                    {
                        if (this.Cursor != Cursors.Hand)
                        {
                            this.Cursor = Cursors.Hand;
                        }
                        return;
                    }
                }
            }
            this.Cursor = Cursors.Default;
        }

        private void NotShowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turns the tip off for this form and records the choice through SetTipNotShow.
            this.isShowTip = false;
            ApplyController.Instance.SetTipNotShow();
        }

        private void picCloseTip_MouseEnter(object sender, EventArgs e)
        {
            // The menu holding the 不再展示 item pops up when the pointer enters the close icon.
            ContextMenuDecorate.PopContextMenu(picCloseTip, contextMenuStrip1);
        }

        /// <summary>
        /// 联合体文件集合
        /// </summary>
        private List<AttachmentFile> _jointAttachmentFileList;

        /// <summary>
        /// 添加联合体附件
        /// </summary>
        /// <param name="applyModel"></param>
        /// <param name="canModify"></param>
        private void AddJointAttachmentIsCanModify(ApplyModel applyModel, bool canModify = false)
        {
            // Rebuilds the joint flow panel only when the record has a joint attachment list;
            // otherwise the previous controls stay.
            if (applyModel.JointBiddingAttachmentList != null)
            {
                flpJointAttachmentList.Controls.Clear();
                flpJointAttachmentList.Controls.Remove(pnlAddJointAttachment);
                //add attech-初始化附件
                foreach (var item in applyModel.JointBiddingAttachmentList)
                {
                    AddJointAttachmentControl(item, canModify);
                }
                flpJointAttachmentList.Controls.Add(pnlAddJointAttachment);
                flpJointAttachmentList.VerticalScroll.Maximum = 0;
                flpJointAttachmentList.AutoScrollPosition = new Point(flpJointAttachmentList.HorizontalScroll.Maximum, flpJointAttachmentList.VerticalScroll.Maximum);
            }
        }

        /// <summary>
        /// 添加联合体附件
        /// </summary>
        /// <param name="item"></param>
        /// <param name="isModify"></param>
        private void AddJointAttachmentControl(AttachmentFile item, bool isModify = false)
        {
            CtrlAddAttachment ctrlAddAttachment = new CtrlAddAttachment();

            if (isModify)
            {
                ctrlAddAttachment.AttachmentStatus = AttachmentStatus.Add;
            }
            else
            {
                ctrlAddAttachment.AttachmentStatus = AttachmentStatus.Normal;
            }

            ctrlAddAttachment.savePath = ApplyController.Instance.GetApplyAttachmentPath();

            //业主发布的附件状态为00
            item.Status = "00";

            // The entry is recorded in _attachmentFileList, which is the list the joint delete
            // handler checks.
            _attachmentFileList.Add(item);
            ctrlAddAttachment.DeldeleFileEvent += ctrlJointAddAttachment_DeldeleFileEvent;
            ctrlAddAttachment.Init(item, "00", "00");

            // The control goes into the joint flow panel after any controls added before it in
            // this rebuild.
            flpJointAttachmentList.Controls.Add(ctrlAddAttachment);
        }

        /// <summary>
        /// 联合体附件删除按钮点击
        /// </summary>
        /// <param name="_att"></param>
        private void ctrlJointAddAttachment_DeldeleFileEvent(AttachmentFile _att)
        {
            // Marks the entry deleted instead of removing it.
            if (_attachmentFileList.Contains(_att))
            {
                _att.Status = "02";
            }
        }

        /// <summary>
        /// Switches the layout by mode: "00" plain, "01" joint bid being edited, "02" registered
        /// joint bid, "03" registered non-joint, "04" non-joint being edited. Every call ends by
        /// centring the window.
        /// </summary>
        private void InitializationFrm(string type, ApplyModel applyModel = null)
        {
            //正常不是联合体报名
            if (type == "00")
            {
                //是否存在联系人
                if (ApplyController.Instance.GetApplyHavebidContact())
                {
                    // With the sign-up contact section shown, the info panel is 238 high and the
                    // lower labels are retitled. Without it, the section is hidden and the panels
                    // shrink to 90 and 160.
                    panBaom.Visible = true;
                    panbmInfo.Size = new Size(907, 238);
                    SetHavebidContactLocation(true);
                }
                else
                {
                    panBaom.Visible = false;
                    pnlLinerInfo.Size = new Size(907, 90);
                    panbmInfo.Size = new Size(907, 160);
                }
                this.Size = new Size(960, 550);
                panelEx5.AutoScroll = false;
                pnlSelectedJointIfo.Visible = false;
                pnlIsJointBidding.Visible = false;
                pnlJointBiddingShow.Visible = false;
            }
            //联合体报名中
            else if (type == "01")
            {
                // The joint control is a shared instance. Its handlers are attached only when it
                // is first added to this panel, so clicking Yes again does not subscribe them
                // twice.
                if (!pnlJointBiddingShow.Controls.Contains(CtrlJointBidding.Instance))
                {
                    //监听修改联合体成员控件事件
                    CtrlJointBidding.Instance.SelectedJointUser += CtrlJointBiddingr_SelectJointUserList;
                    //监听查询附件事件
                    CtrlJointBidding.Instance.JointAttachment += CtrlJointBiddingr_JointAttachmentList;
                    CtrlJointBidding.Instance.InitForm();
                    CtrlJointBidding.Instance.InitJointAttachment(applyModel);
                    pnlJointBiddingShow.Controls.Add(CtrlJointBidding.Instance);
                }
                else
                {
                    CtrlJointBidding.Instance.InitForm();
                    CtrlJointBidding.Instance.InitJointAttachment(applyModel);
                }
                pnlJointBiddingShow.Visible = true;
                pnlJointBiddingShow.BringToFront();
                pnlIsJointBidding.Visible = true;
                pnlIsJointBidding.BringToFront();
                // Joint editing uses the full working-area height with vertical scrolling and no
                // horizontal bar.
                this.Size = new Size(860, Screen.PrimaryScreen.WorkingArea.Height);
                panelEx5.AutoScroll = true;
                pnlSelectedJointIfo.Visible = false;
                ShowScrollBar(panelEx5.Handle, 0, false);
            }
            //已报名联合体报名
            else if (type == "02")
            {
                // A GetJointBiddingType of "01" shows the joint detail control; any other value
                // shows the compact supplier summary and attachment list.
                if (ApplyController.Instance.GetJointBiddingType() == "01")
                {
                    if (!pnlJointBiddingShow.Controls.Contains(CtrlJointBiddingV2.Instance))
                    {
                        //监听查询附件事件
                        CtrlJointBiddingV2.Instance.JointAttachment += CtrlJointBiddingr_JointAttachmentList;
                        CtrlJointBiddingV2.Instance.InitForm();
                        CtrlJointBiddingV2.Instance.InitJointAttachment(applyModel);
                        pnlJointBiddingShow.Controls.Add(CtrlJointBiddingV2.Instance);
                    }
                    else
                    {
                        CtrlJointBiddingV2.Instance.InitForm();
                    }
                    //是否存在联系人
                    if (ApplyController.Instance.GetApplyHavebidContact())
                    {
                        panBaom.Visible = true;
                        panbmInfo.Size = new Size(907, 238);
                        SetHavebidContactLocation(true);
                    }
                    else
                    {
                        panBaom.Visible = false;
                        pnlLinerInfo.Size = new Size(907, 90);
                        panbmInfo.Size = new Size(907, 160);
                    }
                    this.Size = new Size(958, 800);
                    pnlJointBiddingShow.Visible = true;
                    pnlIsJointBidding.Visible = true;
                    rdoYes.Checked = true;
                    // The Yes/No choice is visible but locked for a registered joint bid.
                    pnlIsJointBidding.Enabled = false;
                }
                else
                {
                    //是否存在联系人
                    if (ApplyController.Instance.GetApplyHavebidContact())
                    {
                        panBaom.Visible = true;
                        panbmInfo.Size = new Size(907, 238);
                        SetHavebidContactLocation(true);
                    }
                    else
                    {
                        panBaom.Visible = false;
                        pnlLinerInfo.Size = new Size(907, 90);
                        panbmInfo.Size = new Size(907, 160);
                    }
                    this.Size = new Size(958, 530);
                    // Moves the summary into the place of the hidden Yes/No row.
                    pnlSelectedJointIfo.Location = new Point(pnlSelectedJointIfo.Location.X, pnlIsJointBidding.Location.Y);
                    pnlSelectedJointIfo.BringToFront();
                    pnlSelectedJointIfo.Visible = true;
                    pnlIsJointBidding.Visible = false;
                    panelEx5.AutoScroll = false;
                    pnlJointBiddingShow.Visible = false;
                }
            }
            //已报名不是联合体报名
            else if (type == "03")
            {
                //是否存在联系人
                if (ApplyController.Instance.GetApplyHavebidContact())
                {
                    panBaom.Visible = true;
                    panbmInfo.Size = new Size(907, 238);
                    SetHavebidContactLocation(true);
                }
                else
                {
                    panBaom.Visible = false;
                    pnlLinerInfo.Size = new Size(907, 90);
                    panbmInfo.Size = new Size(907, 160);
                }
                this.Size = new Size(958, 488);
                pnlIsJointBidding.Visible = true;
                pnlIsJointBidding.BringToFront();
                // Registered non-joint bid: the Yes/No row is shown but locked.
                pnlIsJointBidding.Enabled = false;
                pnlSelectedJointIfo.Visible = false;
                panelEx5.AutoScroll = false;
                pnlJointBiddingShow.Visible = false;
            }
            else if (type == "04")
            {
                //是否存在联系人
                if (ApplyController.Instance.GetApplyHavebidContact())
                {
                    panBaom.Visible = true;
                    panbmInfo.Size = new Size(907, 238);
                    SetHavebidContactLocation(true);
                }
                else
                {
                    panBaom.Visible = false;
                    pnlLinerInfo.Size = new Size(907, 90);
                    panbmInfo.Size = new Size(907, 160);
                }
                this.Size = new Size(958, 550);
                pnlIsJointBidding.Visible = true;
                // Editing a non-joint record: the choice is enabled so the user can switch to a
                // joint bid.
                pnlIsJointBidding.Enabled = true;
                pnlIsJointBidding.BringToFront();
                pnlSelectedJointIfo.Visible = false;
                panelEx5.AutoScroll = false;
                pnlJointBiddingShow.Visible = false;
            }
            FrmCenter();

        }

        private void SetHavebidContactLocation(bool isHavebidContact)
        {
            if (isHavebidContact)
            {
                // Retitles the lower four fields as the bid contact whenever the separate sign-up
                // contact section is shown above them.
                labid.Text = "投标联系人身份证号：";
                labEmail.Text = "投标联系人邮箱：";
                labPhone.Text = "投标联系人电话：";
                labContact.Text = "投标联系人：";
            }
            else
            {
                labid.Text = "身份证号：";
                labEmail.Text = "邮箱：";
                labPhone.Text = "联系人电话：";
                labContact.Text = "联系人：";
            }
        }

        /// <summary>
        /// 窗体居中
        /// </summary>
        private void FrmCenter()
        {
            // Centres the window on the working area. A 958×800 window in a 1920×1040 area gives
            // Left 481 and Top 120. A window taller than the area would get a negative Top, which
            // is clamped to 0 so the title bar stays reachable.
            this.Left = SystemInformation.WorkingArea.Width / 2 - this.Width / 2;
            this.Top = SystemInformation.WorkingArea.Height / 2 - this.Height / 2;
            if (this.Top < 0)
                this.Top = 0;
        }

        private void rdoYes_Click(object sender, EventArgs e)
        {
            // Joint editing for the current record. isJoint makes submission check the suppliers
            // and joint files, and upload the joint files.
            InitializationFrm("01", this.currentModel);
            isJoint = true;
        }

        private void rdoNo_Click(object sender, EventArgs e)
        {
            // Back to non-joint editing; submission then skips the joint checks and the joint
            // upload.
            InitializationFrm("04");
            isJoint = false;
        }

        /// <summary>
        /// 是否选择联合体报名 ture-选择 false-未选择
        /// </summary>
        private bool isJoint = false;
        /// <summary>
        /// 联合体成员集合
        /// </summary>
        private List<JointUserListModel> _selectedJointUserList = null;

        private void CtrlJointBiddingr_SelectJointUserList(List<JointUserListModel> selectedJointUserList)
        {
            // Keeps the list reference passed out by the joint control; validation and
            // confirmation read it.
            _selectedJointUserList = selectedJointUserList;
        }

        private void CtrlJointBiddingr_JointAttachmentList(List<AttachmentFile> jointAttachmentList)
        {
            // Replaces the joint list with the control's list, so the joint files and their
            // statuses come from that control.
            _jointAttachmentFileList = jointAttachmentList;
        }
    }
}
