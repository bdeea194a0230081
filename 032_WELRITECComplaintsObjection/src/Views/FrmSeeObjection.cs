/*
 * Shows one objection record in a borderless window, with tabs for the objection, the reply, an
 * optional acceptance letter and any extra replies. Init stores the record and a mode code, then
 * starts a background thread that fetches the full record by ObjectionId, adds the extra reply
 * tabs in InitUI and sets an AutoResetEvent. The form's Load event starts a second background
 * thread, LoadPDF, which waits for that event, arranges the tabs for the mode and loads that tab's
 * files. LoadPdfAndAttachmentFile shows the FileType "00" entry as a PDF and lists the other
 * entries in the bottom strip. Work on background threads reaches controls through
 * FormController.ControlInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Log;
using WELRITEC.AttachmentModels;
using WELRITEC.Attachment;
using WELRITEC.ComplaintsObjection.Common;
using WELRITEC.ComplaintsObjection.Controllers;
using WELRITEC.ComplaintsObjectionModels;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.PDFAndSign;
using WELRITEC.PDFSignModels;

namespace WELRITEC.ComplaintsObjection.Views
{
    public class FrmSeeObjection : Form
    {
        /// <summary>
        /// Record on screen. StartInitialize replaces it with the fetched record, and handlers
        /// null-check it before reading its file lists.
        /// </summary>
        private ComplaintsObjectionInfo _complaintsObjectionInfo;
        /// <summary>
        /// Created unsignaled, so LoadPDF's WaitOne blocks until StartInitialize's finally block
        /// sets it.
        /// </summary>
        private AutoResetEvent _autoresetEvent;
        /// <summary>
        /// Mode code set by Init. "00" opens the objection tab, "01" the replies tab and "02" the
        /// acceptance letter tab. Any other value selects no tab.
        /// </summary>
        private string isOr = "";
        /// <summary>
        /// The acceptance letter tab starts hidden in the designer layout and is shown only when
        /// the setting returns "01".
        /// </summary>
        public FrmSeeObjection()
        {
            _autoresetEvent = new AutoResetEvent(false);
            InitializeComponent();
            if (Consts.Instance.GetIsNeedAcceptanceletter() == "01")
            {
                pnlAcceptanceletter.Visible = true;
            }
        }
        /// <summary>
        /// Stores the mode and record before starting the thread, because StartInitialize reads
        /// both. If an earlier init thread is still alive, a modal notice is shown before the new
        /// thread is started.
        /// </summary>
        internal void Init(ComplaintsObjectionInfo complaintsObjectionInfo, string isReply)
        {
            isOr = isReply;
            _complaintsObjectionInfo = complaintsObjectionInfo;
            if (iniTd != null && iniTd.IsAlive)
            {
                FrmMessage.ShowModal("正在初始化数据中...请稍后重试!");
            }
            iniTd = new Thread(StartInitialize);
            iniTd.IsBackground = true;
            iniTd.Start();
        }
        /// <summary>
        /// Thread from the latest Init call. Init checks it to see whether a load is still running.
        /// </summary>
        private Thread iniTd;
        /// <summary>
        /// Runs on iniTd, off the UI thread, so every control change is wrapped in ControlInvoke.
        /// </summary>
        private void StartInitialize()
        {
            // Uses the null-conditional call because NewInstance can return null once the window
            // is gone.
            CtrlLoading.NewInstance(this)?.ShowLoading("加载数据中...");
            FormController.Instance.ControlInvoke(this, () =>
            {
                // The tab strip stays hidden until the finally block of LoadPdfAndAttachmentFile
                // makes it visible again.
                pnlTitleGroupBackground.Visible = false;
                // Stretches the form to the full working-area height of its screen and pins it to
                // the top edge.
                this.Height = Screen.GetWorkingArea(this).Height;
                this.Location = new Point(this.Location.X, 0);
                pnlNoData.Visible = false;
                pnlFormLoading.Visible = false;
            });
            try
            {
                if (_complaintsObjectionInfo != null)
                {
                    string errMsg = "";
                    MessageInfo messageInfo = new MessageInfo();
                    // If this call throws, the assignment does not happen: the record passed to
                    // Init is kept and the exception is logged. errMsg and messageInfo are not
                    // read afterwards.
                    _complaintsObjectionInfo = ComplaintsObjectionController.Instance.GetRaiseObjectionInfoByObjectionId(_complaintsObjectionInfo.ObjectionId, ref errMsg, ref messageInfo);
                    FormController.Instance.ControlInvoke(this, () => InitUI(_complaintsObjectionInfo));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
            finally
            {
                // LoadPDF waits on this signal, and it is set only after the fetch and InitUI
                // have both finished. Whichever of the two threads starts first, the files are
                // read only after the data is in place.
                _autoresetEvent.Set();
            }
            // Runs after the signal, so the tab can be highlighted while LoadPDF is already laying
            // out the tabs.
            if (isOr == "00")
            {
                SetSelectedPnl(lblMyAskQuestions);
            }
            else if (isOr == "01")
            {
                SetSelectedPnl(lblReplys);
            }
            else if (isOr == "02")
            {
                SetSelectedPnl(lblAcceptanceletter);
            }
        }
        /// <summary>
        /// Centers the loading panel in pnlBackground using integer division. With the designer
        /// sizes 1056x760 and 205x48, it is placed at (425, 356).
        /// </summary>
        private void FormLoading()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlFormLoading.Visible = true;
                pnlFormLoading.BringToFront();
                pnlFormLoading.Location = new Point((pnlBackground.Width - pnlFormLoading.Width) / 2, (pnlBackground.Height - pnlFormLoading.Height) / 2);
            });
        }

        /// <summary>
        /// Click handlers run on the UI thread. They show the overlay, bold the clicked tab and
        /// reload the panels with that tab's file list.
        /// </summary>
        private void lblMyAskQuestions_Click(object sender, EventArgs e)
        {
            CtrlLoading.NewInstance(this).ShowLoading("加载文件中...");
            SetSelectedPnl(lblMyAskQuestions);
            if (_complaintsObjectionInfo != null)
            {
                LoadPdfAndAttachmentFile(_complaintsObjectionInfo.AttachmentFileList);
            }
        }

        /// <summary>
        /// Loads the reply's files (ReceiptAttachmentFileList).
        /// </summary>
        private void lblReplys_Click(object sender, EventArgs e)
        {
            CtrlLoading.NewInstance(this).ShowLoading("加载文件中...");
            SetSelectedPnl(lblReplys);
            if (_complaintsObjectionInfo != null)
            {
                LoadPdfAndAttachmentFile(_complaintsObjectionInfo.ReceiptAttachmentFileList);
            }
        }
        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Runs on the loadPDF thread. When the record is null, the call below clears both panels
        /// and hides the attachment strip. The mode checks then find no lists to load.
        /// </summary>
        private void LoadPDF()
        {
            CtrlLoading.NewInstance(this)?.ShowLoading("加载文件中...");
            _autoresetEvent.WaitOne();
            if (_complaintsObjectionInfo == null)
            {
                LoadPdfAndAttachmentFile(null);
            }
            // Objection mode hides the reply and acceptance tabs, then places the reply tab at x
            // 137 with the acceptance tab 18 px to its right.
            if (isOr == "00")
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlQuestionReturn.Visible = false;
                    pnlAcceptanceletter.Visible = false;
                });
                SetSelectedPnl(lblMyAskQuestions);
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlQuestionReturn.Location = new Point(137, 0);
                    pnlAcceptanceletter.Left = pnlQuestionReturn.Right + 18;
                });
                if (_complaintsObjectionInfo != null)
                {
                    LoadPdfAndAttachmentFile(_complaintsObjectionInfo.AttachmentFileList);
                }
            }
            // Reply mode shows the reply tab at x 137. The acceptance tab keeps the visibility set
            // in the constructor.
            if (isOr == "01")
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlQuestionReturn.Visible = true;
                });
                SetSelectedPnl(lblReplys);
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlQuestionReturn.Location = new Point(137, 0);
                });
                if (_complaintsObjectionInfo != null)
                {
                    LoadPdfAndAttachmentFile(_complaintsObjectionInfo.ReceiptAttachmentFileList);
                }
            }
            // Acceptance mode puts the acceptance tab at x 137 and the reply tab after it. With
            // the designer width 68, the reply tab's left edge is 137 + 68 + 18 = 223.
            if (isOr == "02")
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlQuestionReturn.Visible = false;
                    pnlAcceptanceletter.Visible = true;
                    pnlAcceptanceletter.Location = new Point(137, 0);
                    pnlQuestionReturn.Left = pnlAcceptanceletter.Right + 18;
                });
                SetSelectedPnl(lblAcceptanceletter);
                if (_complaintsObjectionInfo != null)
                {
                    LoadPdfAndAttachmentFile(_complaintsObjectionInfo.AcceptanceLetterFileList);
                }
            }
            // Leaves the event unsignaled, so a later WaitOne blocks until the next Set.
            _autoresetEvent.Reset();
        }
        #region this is Event
        /// <summary>
        /// Loading runs on a background thread so the window can appear while LoadPDF waits for the
        /// data.
        /// </summary>
        private void FrmLookQuestion_Load(object sender, EventArgs e)
        {
            if (loadPDF != null && loadPDF.IsAlive)
            {
                FrmMessage.ShowModal("正在加载文件中...请稍后重试!");
            }
            loadPDF = new Thread(LoadPDF);
            loadPDF.IsBackground = true;
            loadPDF.Start();
        }
        private Thread loadPDF;
        
        #endregion

        /// <summary>
        /// Lets the borderless window be dragged by its header. Mouse capture is released, then
        /// WM_SYSCOMMAND with SC_MOVE + HTCAPTION starts the system move loop as if the title bar
        /// had been grabbed.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Win32 message and parameter values used by panel1_MouseDown.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        /// <summary>
        /// Sizes, centers and fills the attachment count label. The count shown is Count - 1, which
        /// takes one entry as the PDF, so four files display 3.
        /// </summary>
        private void SetAttachmentFileStyle(List<AttachmentFile> attachmentFiles)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {

                // Widens the label from 80 to 90 px for two-digit counts. Centering in the 100x40
                // panel then gives x = (100 - 90) / 2 = 5 and y = (40 - 17) / 2 = 11.
                if (attachmentFiles.Count > 9)
                {
                    this.lblAttachmentCount.Size = new Size(90, this.lblAttachmentCount.Height);
                }
                this.lblAttachmentCount.Location = new System.Drawing.Point((this.pnlAttachmentLeft.Width - this.lblAttachmentCount.Width) / 2, (this.pnlAttachmentLeft.Height - this.lblAttachmentCount.Height) / 2);
                this.lblAttachmentCount.Text = Consts.GetLangHelperInstance().GetValueByKey("fujiankuohao", "附件(") + (attachmentFiles.Count - 1) + Consts.GetLangHelperInstance().GetValueByKey("gekuohao", "个)");
            });
        }
        /// <summary>
        /// Shows the PDF of the given files and lists the other files as attachments.
        /// </summary>
        /// <param name="attachmentFiles"></param>
        private void LoadPdfAndAttachmentFile(List<AttachmentFile> attachmentFiles)
        {
            try
            {
                // Clears both panels first, so controls from the tab shown before do not remain.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    flpAttachmentFiles.Controls.Clear();
                    pnlShowPDF.Controls.Clear();
                });
                string pdfDownloadUrl = "";
                string pdfSavePath = "";
                if (attachmentFiles != null && attachmentFiles.Count > 0)
                {
                    //set Style
                    SetAttachmentFileStyle(attachmentFiles);
                    // Every entry that is not FileType "00" becomes an attachment item. For "00"
                    // entries only the path and URL are kept, and if there are several, the last
                    // one is used.
                    foreach (AttachmentFile attachmentFile in attachmentFiles)
                    {
                        if (attachmentFile.FileType != "00")
                        {
                            FormController.Instance.ControlInvoke(this, () =>
                            {
                                this.pnlAttachment.Visible = true;
                                CtrlAttachmentItem item = new CtrlAttachmentItem();
                                item.Init(attachmentFile);
                                item.BringToFront();
                                this.flpAttachmentFiles.Controls.Add(item);
                                // Scrolls to the end after each add, so the newest item is in
                                // view.
                                this.flpAttachmentFiles.AutoScrollPosition = new Point(this.flpAttachmentFiles.HorizontalScroll.Maximum, this.flpAttachmentFiles.VerticalScroll.Maximum);
                            });
                        }
                        else
                        {
                            // Local file name is Id + "." + Ext under the project path from
                            // Consts.
                            pdfSavePath = System.IO.Path.Combine(Consts.Instance.GetLocalProjectPath(), attachmentFile.Id + "." + attachmentFile.Ext);
                            pdfDownloadUrl = attachmentFile.DownloadUrl;
                        }
                    }
                }
                else
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        this.pnlAttachment.Visible = false;
                    });
                    // Returns before the PDF control is built. The finally block still shows the
                    // tab strip and hides the overlay.
                    return;
                }
                //down load pdf
                FormController.Instance.ControlInvoke(this, () =>
                    {
                        CtrlSignShowPdf ctlPdf = new CtrlSignShowPdf();
                        ctlPdf.BringToFront();
                        ctlPdf.SetPnlTitleVisible(false);
                        this.pnlShowPDF.BringToFront();
                        this.pnlShowPDF.Controls.Add(ctlPdf);
                        ctlPdf.Dock = DockStyle.Fill;
                        ctlPdf.Init(pdfDownloadUrl, pdfSavePath, NeedSignType.DownLoadProof);
                    }
                );
            }
            catch (Exception ex)
            {
                // On failure, a warning is shown inside the PDF panel with this.Refresh as its
                // callback, and the exception is logged on the UI thread.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    MessageInfo messageInfo = new MessageInfo();
                    messageInfo.MessageDesc = "文件下载失败！";
                    CtrlNetWarn.NewInstance(this.pnlShowPDF, messageInfo, this.Refresh);
                    LogHelper.WriteLog(ex.Message, ex);
                });
            }
            finally
            {
                // Always shows the tab strip again, whether loading succeeded, failed or returned
                // early.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlTitleGroupBackground.Visible = true;
                });
                // NewInstance gives null once the window is closed (the load outlives it; closing the viewer while
                // it loaded ended the process).
                CtrlLoading.NewInstance(this)?.Hide();
            }
        }

        /// <summary>
        /// Loads AcceptanceLetterFileList for the acceptance letter tab.
        /// </summary>
        private void LblAcceptanceletter_Click(object sender, EventArgs e)
        {
            CtrlLoading.NewInstance(this).ShowLoading("加载文件中...");
            SetSelectedPnl(lblAcceptanceletter);
            if (_complaintsObjectionInfo != null)
            {
                LoadPdfAndAttachmentFile(_complaintsObjectionInfo.AcceptanceLetterFileList);
            }
        }

        /// <summary>
        /// Releases the form and its components as soon as it closes.
        /// </summary>
        private void FrmSeeObjection_FormClosed(object sender, FormClosedEventArgs e)
        {
            Dispose();
        }
        /// <summary>
        /// Adds one tab for each entry in AgainReceiptAttachmentFileList, styled like the reply
        /// tab. Positions come from the designer layout, because InitUI runs before the signal that
        /// lets LoadPDF move the fixed tabs. With the acceptance tab at 235 and width 68, the first
        /// extra tab starts at 235 + 68 + 17 = 320. Each next one is 81 + 17 = 98 px further right:
        /// 320, 418, 516.
        /// </summary>
        private void InitUI(ComplaintsObjectionInfo _complaintsObjectionInfo)
        {
            if (_complaintsObjectionInfo.AgainReceiptAttachmentFileList != null)
            {
                SetAutoScroll(_complaintsObjectionInfo.AgainReceiptAttachmentFileList.Count);
                List<PanelEx> pnls = new List<PanelEx>();
                int location;
                if (Consts.Instance.GetIsNeedAcceptanceletter() == "01")
                {
                    location = pnlAcceptanceletter.Location.X + pnlAcceptanceletter.Size.Width + 17;
                }
                else
                {
                    location = pnlQuestionReturn.Location.X + pnlQuestionReturn.Size.Width + 17;
                }
                int count = 1;
                foreach (AttachmentFile attachmentFile in _complaintsObjectionInfo.AgainReceiptAttachmentFileList)
                {
                    PanelEx pnl = new PanelEx();
                    pnl.BackColor = pnlQuestionReturn.BackColor;
                    pnl.BorderRenderStyle = pnlQuestionReturn.BorderRenderStyle;
                    pnl.Margin = pnlQuestionReturn.Margin;
                    pnl.Size = pnlQuestionReturn.Size;
                    // The Y position is taken from the acceptance tab even when that tab is
                    // hidden.
                    pnl.Location = new Point(location, pnlAcceptanceletter.Location.Y);
                    Label lbl = new Label();
                    lbl.BackColor = lblReplys.BackColor;
                    lbl.AutoSize = lblReplys.AutoSize;
                    lbl.Cursor = lblReplys.Cursor;
                    lbl.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                    lbl.ForeColor = lblReplys.ForeColor;
                    lbl.TextAlign = lblReplys.TextAlign;
                    // Tabs are numbered from 1. Each underline panel is named after its label plus
                    // "PnlSelected", the pairing that SetSelectedPnl uses.
                    lbl.Text = "回复内容" + count;
                    lbl.Location = new Point(4, 12);
                    // The tab's single file travels in Tag, where pnl_Click reads it back.
                    lbl.Tag = attachmentFile;
                    lbl.Name = "lblhuifuneirong" + count;
                    lbl.Click += new EventHandler(pnl_Click);
                    pnl.Controls.Add(lbl);
                    PanelEx pnl1 = new PanelEx();
                    pnl1.Size = lblReplysPnlSelected.Size;
                    pnl1.Dock = lblReplysPnlSelected.Dock;
                    pnl1.BorderRenderStyle = lblReplysPnlSelected.BorderRenderStyle;
                    pnl1.Visible = false;
                    pnl1.Name = lbl.Name + "PnlSelected";
                    pnl.Controls.Add(pnl1);
                    pnls.Add(pnl);
                    count++;
                    location = location + pnl.Width + 17;
                }
                pnlTitleGroupBackground.Controls.AddRange(pnls.ToArray());
            }

        }
        /// <summary>
        /// Loads a one-item list. The file shows as the PDF only when its FileType is "00";
        /// otherwise it appears as an attachment and the count label reads 0.
        /// </summary>
        private void pnl_Click(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            SetSelectedPnl(lbl);
            if (lbl != null && lbl.Tag != null)
            {
                AttachmentFile attachmentFile = lbl.Tag as AttachmentFile;
                List<AttachmentFile> attachmentFiles = new List<AttachmentFile>();
                attachmentFiles.Add(attachmentFile);
                LoadPdfAndAttachmentFile(attachmentFiles);
            }
        }
        /// <summary>
        /// Walks each PanelEx in the tab strip. The child PanelEx named after the label plus
        /// "PnlSelected" is shown and the other underline panels are hidden. Children that are not
        /// a PanelEx take the else branch and are made visible. The matching label turns bold and
        /// the other labels regular, all in the same color.
        /// </summary>
        private void SetSelectedPnl(Label label)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                foreach (Control ctl in pnlTitleGroupBackground.Controls)
                {
                    if (ctl is PanelEx)
                    {
                        foreach (Control ctl1 in ctl.Controls)
                        {
                            if (ctl1 is PanelEx && ctl1.Name != label.Name + "PnlSelected")
                            {
                                ctl1.Visible = false;
                            }
                            else
                            {
                                ctl1.Visible = true;
                                ctl1.BringToFront();
                            }
                            if (ctl1 is Label && ctl1.Name != label.Name)
                            {
                                ctl1.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                                ctl1.ForeColor = Color.FromArgb(18, 67, 133);
                            }
                            else
                            {
                                ctl1.Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
                                ctl1.ForeColor = Color.FromArgb(18, 67, 133);
                            }
                        }
                    }
                }
            });

        }
        /// <summary>
        /// Turns on scrolling of the tab strip when the reply tabs do not fit.
        /// </summary>
        /// <param name="fileCount"></param>
        private void SetAutoScroll(int fileCount)
        {
            int bakWidth = this.pnlTitleGroupBackground.Width;
            int surplusWidth;
            if (Consts.Instance.GetIsNeedAcceptanceletter() == "01")
            {
                surplusWidth = bakWidth - this.pnlAcceptanceletter.Location.X - this.pnlAcceptanceletter.Width - 17;
            }
            else
            {
                surplusWidth = bakWidth - this.pnlQuestionReturn.Location.X - this.pnlQuestionReturn.Width - 17;
            }
            int fileWidth = fileCount * this.pnlQuestionReturn.Width + fileCount * 17;
            if (fileWidth > surplusWidth)
            {
                this.pnlTitleGroupBackground.AutoScroll = true;
                // Grows the strip by 20 px. This runs on every call that overflows.
                this.pnlTitleGroupBackground.Height = this.pnlTitleGroupBackground.Height + 20;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container disposed by Dispose(bool) when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PanelEx pnlBackground;
        private PanelEx panelEx2;
        private Label lblTitel;
        private PanelEx pnlTitleGroupBackground;
        private PanelEx pnlQuestionReturn;
        private PanelEx lblReplysPnlSelected;
        private Label lblReplys;
        private PanelEx pnlMyProblem;
        private PanelEx lblMyAskQuestionsPnlSelected;
        private Label lblMyAskQuestions;
        private PanelRound pnlFormLoading;
        private Label label3;
        private PictureBox pictureBox3;
        private Label label4;
        private PanelEx pnlNoData;
        private PictureBox pictureBox4;
        private Label label5;
        private PictureBox pictureBox2;
        private PanelEx pnlShowPDF;
        private PanelEx pnlAttachment;
        private FlowLayoutPanel flpAttachmentFiles;
        private PanelEx pnlAttachmentLeft;
        private Label lblAttachmentCount;
        private PanelEx pnlAcceptanceletter;
        private PanelEx lblAcceptanceletterPnlSelected;
        private Label lblAcceptanceletter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The tab strip starts hidden, and the header, tab labels, close image,
        /// Load and FormClosed are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle3 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle4 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle5 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle6 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle7 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle8 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle9 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle10 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle11 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle12 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle13 = new TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSeeObjection));
            this.pnlBackground = new PanelEx();
            this.pnlShowPDF = new PanelEx();
            this.pnlFormLoading = new PanelRound();
            this.label3 = new Label();
            this.pictureBox3 = new PictureBox();
            this.label4 = new Label();
            this.pnlAttachment = new PanelEx();
            this.flpAttachmentFiles = new FlowLayoutPanel();
            this.pnlAttachmentLeft = new PanelEx();
            this.lblAttachmentCount = new Label();
            this.pnlNoData = new PanelEx();
            this.pictureBox4 = new PictureBox();
            this.label5 = new Label();
            this.pnlTitleGroupBackground = new PanelEx();
            this.pnlAcceptanceletter = new PanelEx();
            this.lblAcceptanceletterPnlSelected = new PanelEx();
            this.lblAcceptanceletter = new Label();
            this.pnlQuestionReturn = new PanelEx();
            this.lblReplysPnlSelected = new PanelEx();
            this.lblReplys = new Label();
            this.pnlMyProblem = new PanelEx();
            this.lblMyAskQuestionsPnlSelected = new PanelEx();
            this.lblMyAskQuestions = new Label();
            this.panelEx2 = new PanelEx();
            this.pictureBox2 = new PictureBox();
            this.lblTitel = new Label();
            this.pnlBackground.SuspendLayout();
            this.pnlShowPDF.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlAttachment.SuspendLayout();
            this.pnlAttachmentLeft.SuspendLayout();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlTitleGroupBackground.SuspendLayout();
            this.pnlAcceptanceletter.SuspendLayout();
            this.pnlQuestionReturn.SuspendLayout();
            this.pnlMyProblem.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackColor = Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBackground.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBackground.BorderStyle = BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.pnlShowPDF);
            this.pnlBackground.Controls.Add(this.pnlAttachment);
            this.pnlBackground.Controls.Add(this.pnlNoData);
            this.pnlBackground.Controls.Add(this.pnlTitleGroupBackground);
            this.pnlBackground.Controls.Add(this.panelEx2);
            this.pnlBackground.Dock = DockStyle.Fill;
            this.pnlBackground.Location = new Point(0, 0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new Size(1056, 760);
            this.pnlBackground.TabIndex = 5;
            // 
            // pnlShowPDF
            // 
            tBorderRenderStyle2.LineColor = Color.FromArgb(238, 238, 238);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlShowPDF.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlShowPDF.Controls.Add(this.pnlFormLoading);
            this.pnlShowPDF.Dock = DockStyle.Fill;
            this.pnlShowPDF.Location = new Point(0, 70);
            this.pnlShowPDF.Name = "pnlShowPDF";
            this.pnlShowPDF.Size = new Size(1054, 648);
            this.pnlShowPDF.TabIndex = 110;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = Color.White;
            this.pnlFormLoading.BorderColor = Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.label3);
            this.pnlFormLoading.Controls.Add(this.pictureBox3);
            this.pnlFormLoading.Controls.Add(this.label4);
            this.pnlFormLoading.Location = new Point(422, 281);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.RoundeStyle = PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new Padding(0);
            this.pnlFormLoading.Size = new Size(205, 48);
            this.pnlFormLoading.TabIndex = 108;
            this.pnlFormLoading.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Cursor = Cursors.Hand;
            this.label3.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(105, 63);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 20);
            this.label3.TabIndex = 25;
            this.label3.Text = "重新加载";
            this.label3.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = Color.Transparent;
            this.pictureBox3.Image = Properties.Resources.loading;
            this.pictureBox3.Location = new Point(11, 9);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(32, 32);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 24;
            this.pictureBox3.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(49, 15);
            this.label4.Name = "label4";
            this.label4.Size = new Size(153, 20);
            this.label4.TabIndex = 23;
            this.label4.Text = "加载数据中...";
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.BackColor = Color.FromArgb(238, 238, 238);
            tBorderRenderStyle3.LineColor = Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlAttachment.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlAttachment.Controls.Add(this.flpAttachmentFiles);
            this.pnlAttachment.Controls.Add(this.pnlAttachmentLeft);
            this.pnlAttachment.Dock = DockStyle.Bottom;
            this.pnlAttachment.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlAttachment.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlAttachment.Location = new Point(0, 718);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new Size(1054, 40);
            this.pnlAttachment.TabIndex = 109;
            this.pnlAttachment.Visible = false;
            // 
            // flpAttachmentFiles
            // 
            this.flpAttachmentFiles.AutoScroll = true;
            this.flpAttachmentFiles.BackColor = Color.White;
            this.flpAttachmentFiles.Dock = DockStyle.Fill;
            this.flpAttachmentFiles.Location = new Point(100, 0);
            this.flpAttachmentFiles.Name = "flpAttachmentFiles";
            this.flpAttachmentFiles.Padding = new Padding(0, 2, 0, 0);
            this.flpAttachmentFiles.Size = new Size(954, 40);
            this.flpAttachmentFiles.TabIndex = 5;
            // 
            // pnlAttachmentLeft
            // 
            this.pnlAttachmentLeft.BackColor = Color.FromArgb(226, 236, 245);
            tBorderRenderStyle4.LineColor = Color.FromArgb(241, 241, 241);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlAttachmentLeft.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlAttachmentLeft.Controls.Add(this.lblAttachmentCount);
            this.pnlAttachmentLeft.Dock = DockStyle.Left;
            this.pnlAttachmentLeft.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlAttachmentLeft.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlAttachmentLeft.Location = new Point(0, 0);
            this.pnlAttachmentLeft.Name = "pnlAttachmentLeft";
            this.pnlAttachmentLeft.Size = new Size(100, 40);
            this.pnlAttachmentLeft.TabIndex = 2;
            // 
            // lblAttachmentCount
            // 
            this.lblAttachmentCount.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblAttachmentCount.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblAttachmentCount.Image = Properties.Resources.Attachment;
            this.lblAttachmentCount.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblAttachmentCount.Location = new Point(10, 12);
            this.lblAttachmentCount.Name = "lblAttachmentCount";
            this.lblAttachmentCount.Size = new Size(80, 17);
            this.lblAttachmentCount.TabIndex = 1;
            this.lblAttachmentCount.Text = "附件(9个):";
            this.lblAttachmentCount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlNoData
            // 
            tBorderRenderStyle5.LineColor = Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlNoData.Controls.Add(this.pictureBox4);
            this.pnlNoData.Controls.Add(this.label5);
            this.pnlNoData.Location = new Point(427, 321);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new Size(200, 117);
            this.pnlNoData.TabIndex = 107;
            this.pnlNoData.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = Properties.Resources.NoData;
            this.pictureBox4.Location = new Point(66, 3);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(68, 68);
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.Location = new Point(72, 81);
            this.label5.Name = "label5";
            this.label5.Size = new Size(71, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "没有数据!";
            // 
            // pnlTitleGroupBackground
            // 
            this.pnlTitleGroupBackground.BackColor = Color.White;
            tBorderRenderStyle6.LineColor = Color.FromArgb(238, 238, 238);
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlTitleGroupBackground.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlTitleGroupBackground.Controls.Add(this.pnlAcceptanceletter);
            this.pnlTitleGroupBackground.Controls.Add(this.pnlQuestionReturn);
            this.pnlTitleGroupBackground.Controls.Add(this.pnlMyProblem);
            this.pnlTitleGroupBackground.Dock = DockStyle.Top;
            this.pnlTitleGroupBackground.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlTitleGroupBackground.Location = new Point(0, 30);
            this.pnlTitleGroupBackground.Margin = new Padding(3, 4, 3, 4);
            this.pnlTitleGroupBackground.Name = "pnlTitleGroupBackground";
            this.pnlTitleGroupBackground.Padding = new Padding(0, 0, 0, 1);
            this.pnlTitleGroupBackground.Size = new Size(1054, 40);
            this.pnlTitleGroupBackground.TabIndex = 103;
            this.pnlTitleGroupBackground.Visible = false;
            // 
            // pnlAcceptanceletter
            // 
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlAcceptanceletter.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlAcceptanceletter.Controls.Add(this.lblAcceptanceletterPnlSelected);
            this.pnlAcceptanceletter.Controls.Add(this.lblAcceptanceletter);
            this.pnlAcceptanceletter.Location = new Point(235, 0);
            this.pnlAcceptanceletter.Margin = new Padding(23, 4, 3, 4);
            this.pnlAcceptanceletter.Name = "pnlAcceptanceletter";
            this.pnlAcceptanceletter.Size = new Size(68, 39);
            this.pnlAcceptanceletter.TabIndex = 6;
            this.pnlAcceptanceletter.Visible = false;
            // 
            // lblAcceptanceletterPnlSelected
            // 
            tBorderRenderStyle8.LineColor = Color.FromArgb(0, 91, 172);
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            this.lblAcceptanceletterPnlSelected.BorderRenderStyle = tBorderRenderStyle8;
            this.lblAcceptanceletterPnlSelected.Dock = DockStyle.Bottom;
            this.lblAcceptanceletterPnlSelected.Location = new Point(0, 37);
            this.lblAcceptanceletterPnlSelected.Name = "lblAcceptanceletterPnlSelected";
            this.lblAcceptanceletterPnlSelected.Size = new Size(68, 2);
            this.lblAcceptanceletterPnlSelected.TabIndex = 2;
            this.lblAcceptanceletterPnlSelected.Visible = false;
            // 
            // lblAcceptanceletter
            // 
            this.lblAcceptanceletter.AutoSize = true;
            this.lblAcceptanceletter.Cursor = Cursors.Hand;
            this.lblAcceptanceletter.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblAcceptanceletter.ForeColor = Color.FromArgb(18, 67, 133);
            this.lblAcceptanceletter.Location = new Point(9, 12);
            this.lblAcceptanceletter.Name = "lblAcceptanceletter";
            this.lblAcceptanceletter.Size = new Size(51, 19);
            this.lblAcceptanceletter.TabIndex = 1;
            this.lblAcceptanceletter.Text = "受理函";
            this.lblAcceptanceletter.TextAlign = ContentAlignment.MiddleCenter;
            this.lblAcceptanceletter.Click += new EventHandler(this.LblAcceptanceletter_Click);
            // 
            // pnlQuestionReturn
            // 
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlQuestionReturn.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlQuestionReturn.Controls.Add(this.lblReplysPnlSelected);
            this.pnlQuestionReturn.Controls.Add(this.lblReplys);
            this.pnlQuestionReturn.Location = new Point(137, 0);
            this.pnlQuestionReturn.Margin = new Padding(23, 4, 3, 4);
            this.pnlQuestionReturn.Name = "pnlQuestionReturn";
            this.pnlQuestionReturn.Size = new Size(81, 39);
            this.pnlQuestionReturn.TabIndex = 5;
            // 
            // lblReplysPnlSelected
            // 
            tBorderRenderStyle10.LineColor = Color.FromArgb(0, 91, 172);
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            this.lblReplysPnlSelected.BorderRenderStyle = tBorderRenderStyle10;
            this.lblReplysPnlSelected.Dock = DockStyle.Bottom;
            this.lblReplysPnlSelected.Location = new Point(0, 37);
            this.lblReplysPnlSelected.Name = "lblReplysPnlSelected";
            this.lblReplysPnlSelected.Size = new Size(81, 2);
            this.lblReplysPnlSelected.TabIndex = 2;
            this.lblReplysPnlSelected.Visible = false;
            // 
            // lblReplys
            // 
            this.lblReplys.AutoSize = true;
            this.lblReplys.Cursor = Cursors.Hand;
            this.lblReplys.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblReplys.ForeColor = Color.FromArgb(18, 67, 133);
            this.lblReplys.Location = new Point(9, 12);
            this.lblReplys.Name = "lblReplys";
            this.lblReplys.Size = new Size(65, 19);
            this.lblReplys.TabIndex = 1;
            this.lblReplys.Text = "回复内容";
            this.lblReplys.TextAlign = ContentAlignment.MiddleCenter;
            this.lblReplys.Click += new EventHandler(this.lblReplys_Click);
            // 
            // pnlMyProblem
            // 
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlMyProblem.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlMyProblem.Controls.Add(this.lblMyAskQuestionsPnlSelected);
            this.pnlMyProblem.Controls.Add(this.lblMyAskQuestions);
            this.pnlMyProblem.Location = new Point(20, 0);
            this.pnlMyProblem.Margin = new Padding(3, 4, 3, 4);
            this.pnlMyProblem.Name = "pnlMyProblem";
            this.pnlMyProblem.Size = new Size(102, 39);
            this.pnlMyProblem.TabIndex = 4;
            // 
            // lblMyAskQuestionsPnlSelected
            // 
            tBorderRenderStyle12.LineColor = Color.FromArgb(0, 91, 172);
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            this.lblMyAskQuestionsPnlSelected.BorderRenderStyle = tBorderRenderStyle12;
            this.lblMyAskQuestionsPnlSelected.Dock = DockStyle.Bottom;
            this.lblMyAskQuestionsPnlSelected.Location = new Point(0, 37);
            this.lblMyAskQuestionsPnlSelected.Name = "lblMyAskQuestionsPnlSelected";
            this.lblMyAskQuestionsPnlSelected.Size = new Size(102, 2);
            this.lblMyAskQuestionsPnlSelected.TabIndex = 2;
            this.lblMyAskQuestionsPnlSelected.Visible = false;
            // 
            // lblMyAskQuestions
            // 
            this.lblMyAskQuestions.AutoSize = true;
            this.lblMyAskQuestions.Cursor = Cursors.Hand;
            this.lblMyAskQuestions.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblMyAskQuestions.ForeColor = Color.FromArgb(18, 67, 133);
            this.lblMyAskQuestions.Location = new Point(12, 12);
            this.lblMyAskQuestions.Name = "lblMyAskQuestions";
            this.lblMyAskQuestions.Size = new Size(79, 19);
            this.lblMyAskQuestions.TabIndex = 1;
            this.lblMyAskQuestions.Text = "我提的异议";
            this.lblMyAskQuestions.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMyAskQuestions.Click += new EventHandler(this.lblMyAskQuestions_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = Color.FromArgb(18, 67, 133);
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx2.Controls.Add(this.pictureBox2);
            this.panelEx2.Controls.Add(this.lblTitel);
            this.panelEx2.Dock = DockStyle.Top;
            this.panelEx2.Location = new Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(1054, 30);
            this.panelEx2.TabIndex = 5;
            this.panelEx2.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = Cursors.Hand;
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(1026, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(25, 24);
            this.pictureBox2.TabIndex = 8;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.picClose_Click);
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.BackColor = Color.Transparent;
            this.lblTitel.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitel.ForeColor = Color.White;
            this.lblTitel.Location = new Point(12, 6);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new Size(61, 19);
            this.lblTitel.TabIndex = 2;
            this.lblTitel.Text = "提出异议";
            // 
            // FrmSeeObjection
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1056, 760);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBackground);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "FrmSeeObjection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmSeeObjection";
            this.FormClosed += new FormClosedEventHandler(this.FrmSeeObjection_FormClosed);
            this.Load += new EventHandler(this.FrmLookQuestion_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlShowPDF.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlAttachment.ResumeLayout(false);
            this.pnlAttachmentLeft.ResumeLayout(false);
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlTitleGroupBackground.ResumeLayout(false);
            this.pnlAcceptanceletter.ResumeLayout(false);
            this.pnlAcceptanceletter.PerformLayout();
            this.pnlQuestionReturn.ResumeLayout(false);
            this.pnlQuestionReturn.PerformLayout();
            this.pnlMyProblem.ResumeLayout(false);
            this.pnlMyProblem.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
