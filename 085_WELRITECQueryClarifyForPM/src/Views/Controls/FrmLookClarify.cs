/*
 * Shows one clarification addendum record in a borderless window, with tabs for its files and for
 * the user's own reply files, a send-receipt view and an export action. The constructor sizes the
 * form to the working-area height and uses controller flags ("00" and "01") plus the receipt
 * status to pick which tabs and buttons appear. Load builds the clarify-file tab into pnlMain.
 * Sending swaps pnlMain's content for a receipt control on a full-screen form, and the back event
 * puts the saved control, size and position back. Export collects one local path per attachment,
 * downloading the missing ones, and hands the list to ExportController once the collected count
 * meets the expected count, which shrinks by one per failed download.
 */
using Comm.Controls.VCL;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.AttachmentModels;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.ProjectManagerCommonInfo.Common.Explains;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.QueryClarifyForPM.Controllers;
using WELRITEC.QueryClarifyService.Model;
using WELRITEC.QueryClarifyForPM.Views.Controls.ClarifyControls;
using Consts = WELRITEC.ProjectManagerCommonInfo.Common.Consts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WELRITEC.QueryClarifyForPM.Properties;
using System.IO;
using System.Linq;
using System.Diagnostics;
using FormController = WELRITEC.FormBase.Controller.FormController;


namespace WELRITEC.QueryClarifyForPM.Views.Controls
{
    public class FrmLookClarify : Form
    {
        /// <summary>
        /// Record passed to the constructor; its ClarifyattachmentFileList feeds the clarify tab,
        /// the send dialog counts and export, and RecepitAttachmentFileList feeds the reply tab.
        /// The parameterless constructor leaves it null.
        /// </summary>
        private QueryClarifyService.Model.ClarifyAddendum _ClarifyAddendum;
        public string pdfFilePath;
        /// <summary>
        /// 传入的状态枚举
        /// </summary>
        private Common.Consts.ReceiptSendStatusEnum _receiptSendStatusEnum;
        /// <summary>
        /// Created anew on each send click and stays null until then, which is why FormClosing
        /// checks it before asking it to close its PDF file.
        /// </summary>
        ClarifyControls.CtrlSendClarifyReceipt ctrlSendClarifyReceipt;
        /// <summary>
        /// Set only by lblClarifyInfo_Click (the reply tab uses a local of the same name), so
        /// SetEnabled acts on the clarify-tab control even while the reply tab is shown.
        /// </summary>
        CtrlShowFileAndAttachment ctrlShowFileAndAttachment;
        /// <summary>
        /// 保存当前窗口的初始大小，切换到全局后，还需要变为原来大小
        /// </summary>
        private int initializeWidth;
        private int initializeHeight;
        /// <summary>
        /// 保存当前窗口的初始位置
        /// </summary>
        private Point initializeLocation;
        /// <summary>
        /// Refreshed from the shared PDF preview each time the clarify tab is built, only if that
        /// preview exists.
        /// </summary>
        private int pdfPageCount = 0;//定义已发送回执上一页，下一页属性
        private bool isGetValue = false;//是否已经获取到回执信息
        /// <summary>
        /// Expected number of paths before export runs: set to the attachment count when export
        /// starts and lowered by one per failed download. Example: 3 attachments, one fails, so it
        /// becomes 2 and export runs after the other two paths arrive.
        /// </summary>
        private int clarifyattachmentFilecount = 0;//回执附件数量
        /// <summary>
        /// Rebuilt on each export; receives existing local paths directly and downloaded paths from
        /// FileTransOver.
        /// </summary>
        private List<string> filePathList;
        /// <summary>
        /// Maps each local save path to the attachment name without extension; ExportFiles uses it
        /// for naming and FileTransException uses it to name the failed file.
        /// </summary>
        private Dictionary<string, string> fileNameDictionary;
        /// <summary>
        /// Content of pnlMain saved when the send view opens, put back by
        /// ctrlSendClarifyReceipt_Delbackevent.
        /// </summary>
        Control ControlTemp = null;
        /// <summary>
        /// Win32 system-command message; SC_MOVE + HTCAPTION is sent with it to start a window move
        /// as if the caption were dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        private System.ComponentModel.IContainer components = null;
        private PanelEx pnlBackground;
        private PanelEx panelEx2;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lblTitel;
        private PanelEx pnlOperation;
        private PanelEx pnlReplys;
        private PanelEx pnlExB2;
        private System.Windows.Forms.Label lblReplys;
        private PanelEx pnlClarifyInfo;
        private PanelEx pnlExB1;
        private System.Windows.Forms.Label lblClarifyInfo;
        private PanelEx pnlMain;
        private PanelRound pnlFormLoading;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblLoading;
        private PanelEx pnlNoData;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label lblNoData;
        private LabelRound lblSend;
        private LabelRound lblExport;
        private PanelEx pnlLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Used by panel1_MouseDown to let the borderless form be dragged by its title panel.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        public FrmLookClarify()
        {
            InitializeComponent();
        }
        public FrmLookClarify(ClarifyAddendum clarifyAddendum, Common.Consts.ReceiptSendStatusEnum receiptSendStatusEnum)
        {
            InitializeComponent();
            _ClarifyAddendum = clarifyAddendum;
            this._receiptSendStatusEnum = receiptSendStatusEnum;
            //设置窗体高度等于工作区
            Height = Screen.GetWorkingArea(this).Height;
            Location = new Point(Location.X, 0);
            // "00" from the reply-view flag hides both the reply tab and the send button.
            if (ObjectionClarifyController.Instance.GetIsViewReply() == "00")
            {
                this.pnlReplys.Visible = false;
                this.lblSend.Visible = false;
            }
            // "01" from the export flag shows the export button; with the reply view off it is
            // moved to where the send button sat, 20 px from the right. With the designer width of
            // 1054 and export width 68, x becomes 1054 - 68 - 20 = 966.
            if (ObjectionClarifyController.Instance.GetIsExportFiles() == "01")
            {
                if (ObjectionClarifyController.Instance.GetIsViewReply() == "00")
                {
                    this.lblExport.Location = new Point(this.pnlOperation.Width- this.lblExport.Width-20, this.lblExport.Location.Y);
                    this.lblExport.Visible = true;
                }
                else
                {
                    this.lblExport.Visible = true;
                }
               
            }
            // Clearing also removes pnlLoading from pnlMain; DownloadAttachments adds it back when
            // an export starts.
            this.pnlMain.Controls.Clear();
            InitializeUI();
            // The size is captured after the height change, so returning from full screen restores
            // this adjusted size. The position is captured again when the send view opens.
            initializeWidth = Width;
            initializeHeight = Height;
            initializeLocation = Location;
        }
        /// <summary>
        /// Applies the receipt status: FinishedReceipt hides send and shows the clarify underline
        /// with the reply underline hidden; NoFinishedReceipt hides the reply tab. Any other value
        /// keeps the designer layout.
        /// </summary>
        internal void InitializeUI()
        {
            if(_receiptSendStatusEnum== Common.Consts.ReceiptSendStatusEnum.FinishedReceipt)//如果是已发送回执的显示。已发送回执与未发送有差异
            {
                this.lblSend.Visible = false;
                lblClarifyInfo.Font = new Font(lblClarifyInfo.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
                lblClarifyInfo.ForeColor = Color.FromArgb(18, 67, 133);
                this.pnlExB1.Visible = true;
                this.pnlExB2.Visible = false;
            }
            else if (_receiptSendStatusEnum == Common.Consts.ReceiptSendStatusEnum.NoFinishedReceipt)
            {
                // Send stays hidden only when both stage flags are true.
                if (StageTypeExplain.IsQualifition && StageTypeExplain.StageTypeBid)
                {
                    this.lblSend.Visible = false;
                }
                lblClarifyInfo.Font = new Font(lblClarifyInfo.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
                lblClarifyInfo.ForeColor = Color.FromArgb(18, 67, 133);
                this.pnlExB1.Visible = true;
                this.pnlReplys.Visible = false;

            }
        }
        /// <summary>
        /// 澄清补遗信息
        /// </summary>
        private void lblClarifyInfo_Click(object sender, EventArgs e)
        {
            try
            {
                pnlExB1.Visible = true;
                pnlExB2.Visible = false;
                this.pnlMain.Controls.Clear();//添加右侧面板
                // A new control is built on every click, so the -= before += only guards this
                // instance; its DownloadEvent reports downloads to ReceivedDownLoadTypeToSendId.
                ctrlShowFileAndAttachment = new CtrlShowFileAndAttachment();
                ctrlShowFileAndAttachment.DownloadEvent -= new CtrlShowFileAndAttachment.DownloadDelegate(ReceivedDownLoadTypeToSendId);
                ctrlShowFileAndAttachment.DownloadEvent += new CtrlShowFileAndAttachment.DownloadDelegate(ReceivedDownLoadTypeToSendId);
                ctrlShowFileAndAttachment.InitC(_ClarifyAddendum.ClarifyattachmentFileList, "01",true);

                ctrlShowFileAndAttachment.Dock = DockStyle.Fill;
                ctrlShowFileAndAttachment.BringToFront();
                this.pnlMain.Controls.Add(ctrlShowFileAndAttachment);
                if (QueryClarifyForPM.Common.Consts.PDFPreview != null)
                {
                    pdfPageCount = Common.Consts.PDFPreview.GetPageCount();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; nothing is shown to the user.
                LogHelper.WriteLog(ex.Message, ex);

            }
        }
        /// <summary>
        /// 修改是否下载过办件
        /// </summary>
        /// <param name="downLoadType"></param>
        private void ReceivedDownLoadTypeToSendId(string downLoadType)
        {
            // Calls SendId only for type "01"; the finally block re-enables export and send for
            // every type, including those that skipped the call.
            try
            {
                if (downLoadType == "01")//下载了这类文件，记录用户操作时间
                {
                    lblExport.Enabled = false;
                    lblSend.Enabled = false;
                    string msg = "";
                    CommonMessage.MessageInfo messageInfo = new CommonMessage.MessageInfo();
                    // On a false result only messageInfo.MessageDesc is logged; msg is not read.
                    if (!ObjectionClarifyController.Instance.SendId(_ClarifyAddendum.Id, "00", ref msg, ref messageInfo))
                    {
                        LogHelper.WriteLog("调用记录用户操作时间接口失败：" + messageInfo.MessageDesc);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);

            }
            finally
            {
                lblExport.Enabled = true;
                lblSend.Enabled = true;
            }
        }
        /// <summary>
        /// 查看回复信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblReplys_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the overlay only once the window handle exists; it is hidden again after
                // the reply control is added.
                FormLoading();//显示加载中
                                                                   //接收到当前选择的条目，根据这条数据的id来获取回复信息，可能有pdf或附件
                pnlExB1.Visible = false;
                pnlExB2.Visible = true;
                this.pnlMain.Controls.Clear();//添加右侧面板
                // Local instance with no DownloadEvent subscription, so downloads from this tab
                // never reach SendId.
                CtrlShowFileAndAttachment ctrlShowFileAndAttachment = new CtrlShowFileAndAttachment();
                ctrlShowFileAndAttachment.InitC(_ClarifyAddendum.RecepitAttachmentFileList, "01", true);
                ctrlShowFileAndAttachment.Dock = DockStyle.Fill;
                ctrlShowFileAndAttachment.BringToFront();
                this.pnlMain.Controls.Add(ctrlShowFileAndAttachment);
                this.pnlFormLoading.Visible = false;//加载完成后，隐藏加载中窗体
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);

            }
        }
        /// <summary>
        /// 发送回执信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSend_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            dic.Add("buyersName", Common.Consts._tenderProjectPacks.BuyersName);
            dic.Add("tenderName", Common.Consts._tenderProjectPacks.TenderName);
            // PDFPreview is read without a null check here, unlike in the clarify tab, so the
            // preview must exist when send is clicked.
            dic.Add("pageCount", Common.Consts.PDFPreview.GetPageCount().ToString());
            // Example: a list of 4 files gives "3"; an empty list gives "-1".
            dic.Add("attachmentCount", (_ClarifyAddendum.ClarifyattachmentFileList.Count - 1).ToString());//排除掉第一个pdf
            dic.Add("userName", Common.Consts.MeberShip.LoginAccount.OrganizationName);
            // pnlMain must hold a control other than pnlLoading here, or this throws. Load fills it
            // with the clarify tab. The saved control is put back by ctrlSendClarifyReceipt_Delbackevent.
            ControlTemp = pnlMain.Controls.Cast<Control>().First(c => c != pnlLoading);
            this.pnlMain.Controls.Clear();
            // Hidden so the tab labels cannot replace pnlMain's content while the send view is
            // open; the back handler shows it again.
            this.pnlOperation.Visible = false;
            ctrlSendClarifyReceipt = new CtrlSendClarifyReceipt(dic, this._ClarifyAddendum);
            // Each handler is removed before being added so it is attached once to this instance.
            ctrlSendClarifyReceipt.DelbackEvent -= ctrlSendClarifyReceipt_Delbackevent;
            ctrlSendClarifyReceipt.DelbackEvent += ctrlSendClarifyReceipt_Delbackevent;
            ctrlSendClarifyReceipt.DelFailureEvent -= ctrlSendClarifyReceipt_DelFailureEvent;
            ctrlSendClarifyReceipt.DelFailureEvent += ctrlSendClarifyReceipt_DelFailureEvent;
            ctrlSendClarifyReceipt.DelSendSucessEvent -= ctrlSendClarifyReceipt_DelSendSucessEvent;
            ctrlSendClarifyReceipt.DelSendSucessEvent += ctrlSendClarifyReceipt_DelSendSucessEvent;
            ctrlSendClarifyReceipt.RefreshLookClarify -= RefreshFromMainData;
            // Child refresh requests go through RefreshFromMainData to the parent's
            // refreshCtrlClarifySuspectItemStatus event.
            ctrlSendClarifyReceipt.RefreshLookClarify += RefreshFromMainData;
            ctrlSendClarifyReceipt.Dock = DockStyle.Fill;
            this.pnlMain.Controls.Add(ctrlSendClarifyReceipt);
            // The send view takes the whole working area. The constructor-time size and the
            // position held before this switch are restored on back.
            initializeLocation = Location;
            Width = Screen.GetWorkingArea(this).Width;
            Height = Screen.GetWorkingArea(this).Height;
            Location = new Point(0, 0);
        }


        /// <summary>
        /// 发送失败返回事件
        /// </summary>
        private void ctrlSendClarifyReceipt_DelFailureEvent()
        {
            // Closes the window without restoring the saved size or content.
            this.Close();//关闭该窗口
        }
        public delegate void DelSendSucess();
        /// <summary>
        /// Raised before the window closes after a successful send.
        /// </summary>
        public event DelSendSucess DelSendSucessEvent;
        /// <summary>
        /// 通知父窗体刷新数据
        /// </summary>
        /// <param name="symbol"></param>
        public delegate void RefreshCtrlClarifySuspectItemStatus(string symbol);
        /// <summary>
        /// Raised with "01" only when the send control passes "01"; any other symbol is dropped.
        /// </summary>
        public event RefreshCtrlClarifySuspectItemStatus refreshCtrlClarifySuspectItemStatus;
        private void RefreshFromMainData(string symbol)
        {
            if (symbol == "01")//如果通知刷新就刷新
            {
                refreshCtrlClarifySuspectItemStatus?.Invoke("01");
            }
        }
        private void ctrlSendClarifyReceipt_DelSendSucessEvent()
        {
            // Order: notify the parent, close this window, then show the localized success message
            // modally, falling back to the Chinese text when the key is missing.
            if (DelSendSucessEvent != null)
            {
                DelSendSucessEvent();//触发绑定事件
            }
            this.Close();
            string showMsg = "提交成功";
            FrmMessage.ShowModal(Common.Consts.GetLangHelperInstance().GetValueByKey("tijiaochenggong", showMsg));
        }


        private void ctrlSendClarifyReceipt_Delbackevent()
        {
            this.pnlMain.Controls.Clear();
            this.pnlMain.Controls.Add(ControlTemp);
            this.pnlOperation.Visible = true;
            //再次设置窗体大小为切换进全屏幕之前的大小
            this.Width = initializeWidth;
            this.Height = initializeHeight;
            this.Location = initializeLocation;
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmLookQuestion_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 初始化界面中需要语言支持的控件
        /// </summary>
        private void InitializeLanguage()
        {
            // Each label looks up its key and keeps its current text as the fallback value.
            lblNoData.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_lblNoData", lblNoData.Text);
            lblLoading.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_lblLoading", lblLoading.Text);
            lblTitel.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("FrmLookClarify_lblTitel", lblTitel.Text);
            lblClarifyInfo.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("FrmLookClarify_lblClarifyInfo", lblClarifyInfo.Text);
            // The clarify label is moved to x = 13 after translation, away from its designer x of
            // 19.
            lblClarifyInfo.Location = new Point(13, lblClarifyInfo.Location.Y);
            lblReplys.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("FrmLookClarify_lblReplys", lblReplys.Text);
            lblSend.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("FrmLookClarify_lblSend", lblSend.Text);
        }
        private void FormLoading()
        {

            if (this.IsHandleCreated)
            {
                // Invoke runs the body on the UI thread. Centering example with the designer
                // sizes: ((1056 - 205) / 2, (760 - 48) / 2) = (425, 356).
                this.Invoke(new MethodInvoker(() =>
                {
                    pnlFormLoading.Visible = true;
                    pnlFormLoading.BringToFront();
                    pnlFormLoading.Location = new Point((pnlBackground.Width - pnlFormLoading.Width) / 2, (pnlBackground.Height - pnlFormLoading.Height) / 2);
                }));
            }
        }
        /// <summary>
        /// 解决拖动窗体无边框不能移动的问题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // Releasing capture first lets the system move loop take over the mouse drag.
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        /// <summary>
        /// 面板大小变化时无数据显示中间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlBackground_SizeChanged(object sender, EventArgs e)
        {
            // Example with the designer sizes: ((1056 - 200) / 2, (760 - 117) / 2) = (428, 321),
            // using integer division.
            pnlNoData.Location = new Point((pnlBackground.Width - pnlNoData.Width) / 2, (pnlBackground.Height - pnlNoData.Height) / 2);
        }

        private void FrmLookClarify_Load(object sender, EventArgs e)
        {
            // Translations are applied only when the language helper reports support; otherwise
            // designer texts stay.
            if (Common.Consts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                InitializeLanguage();
            }
            //默认展示文件下载
            lblClarifyInfo_Click(null, null);
        }

        private void FrmLookClarify_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ctrlSendClarifyReceipt!=null)
            {
                ctrlSendClarifyReceipt.ClosePDFFile();
            }
        }

        private void lblExport_Click(object sender, EventArgs e)
        {
            try
            {
                // A null or empty list does nothing and shows no message.
                if (_ClarifyAddendum.ClarifyattachmentFileList != null && _ClarifyAddendum.ClarifyattachmentFileList.Count > 0)
                {
                    clarifyattachmentFilecount = _ClarifyAddendum.ClarifyattachmentFileList.Count;
                    if (clarifyattachmentFilecount == 0)
                    {
                        CtrlNetWarn.MessageShow(this, Common.Consts.GetLangHelperInstance().GetValueByKey("zanwuwenjiankedaochu", "暂无文件可导出！"), MessageBoxButtons.OK);
                        return;
                    }
                    // Fresh collections per export, so paths from an earlier run are not reused.
                    filePathList = new List<string>();
                    fileNameDictionary = new Dictionary<string, string>();
                    //下载附件
                    DownloadAttachments(_ClarifyAddendum.ClarifyattachmentFileList);
                }
            }
            catch (Exception ex)
            {
                // Restores the buttons and hides the loading panel before showing the failure,
                // since DownloadAttachments may have disabled them.
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    SetEnabled(true);
                    pnlLoading.Visible = false;
                }));
                CtrlNetWarn.MessageShow(this, Common.Consts.GetLangHelperInstance().GetValueByKey("daochuwenjianshibai", "导出文件失败！"), MessageBoxButtons.OK);
                LogHelper.WriteLog("导出文件失败：" + ex.ToString());
            }
        }
        //导出文件
        private void ExportFiles()
        {
            // An empty path list does nothing, which is the case when every download failed.
            if (filePathList.Count > 0)
            {
                string[] filePath = filePathList.ToArray();
                string msg = null;
                string folder = null;
                string language = null;
                // On success the returned folder can be opened on request; on failure a message
                // appears only when msg is non-empty.
                if (ExportController.Instance.ExportFiles(filePath, "", out msg, out folder, fileNameDictionary))
                {
                    if (MessageBox.Show("已经成功为您导出了文件是否打开目录查看？", Common.Consts.GetLangHelperInstance().GetValueByKey("OutputFileSucceeded", ref language), MessageBoxButtons.YesNo, MessageBoxIcon.Information) ==DialogResult.Yes)
                    {
                        Process.Start(folder);
                        LogHelper.WriteLog("导出文件成功路径为：" + folder);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show("导出文件失败：" + msg);
                        LogHelper.WriteLog("导出文件失败：" + msg);
                    }
                }
            }
        }
        //下载附件
        private void DownloadAttachments(List<AttachmentFile> ClarifyattachmentFileList)
        {
            // Disables the tabs and buttons and puts pnlLoading back into pnlMain on top before
            // any file is handled.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                SetEnabled(false);
                pnlMain.Controls.Add(pnlLoading);
                pnlLoading.Visible = true;
                pnlLoading.BringToFront();
            }));
            foreach (var item in ClarifyattachmentFileList)
            {
                // The item itself is changed, so "pdf" becomes ".pdf" and later exports find the
                // dot already there.
                if (!item.Ext.Contains("."))
                {
                    item.Ext = "." + item.Ext;
                }
                string afPath = null;
                // FileType "00" files are saved under the main file path, all others under the
                // attachment path, each named by Id plus extension.
                if (item.FileType=="00")
                {
                    afPath = Path.Combine(Common.Consts.Instance.GetFileSavePath(), item.Id + item.Ext);
                }
                else
                {
                    afPath = Path.Combine(Consts.AttachmentFilePath, item.Id + item.Ext);
                }
                // Dictionary.Add throws on a repeated path, such as two items with the same Id and
                // extension; lblExport_Click's catch then handles it.
                fileNameDictionary.Add(afPath, Path.GetFileNameWithoutExtension(item.Name));
                if (!System.IO.File.Exists(afPath))
                {
                    DownloadFile(item, afPath);
                }
                else
                {
                    filePathList.Add(afPath);
                    // A file that already exists completes the set here when it is the last one
                    // still expected; otherwise FileTransOver completes it.
                    if (filePathList.Count == clarifyattachmentFilecount)
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            SetEnabled(true);
                            pnlLoading.Visible = false;
                            ExportFiles();
                        }));
                    }
                }
            }
        }

        private void DownloadFile(AttachmentFile attachmentFile, string afPath)
        {
            // The downloader is built from the item URL, the target path and the login access
            // token; completion and failure come back through the two handlers below.
            IDownloadFile downLoadFile = DownloadFileController.Instance.GetDownloadFileInf(
                attachmentFile.DownloadUrl, afPath, Common.Consts.MeberShip.LoginAccount.AccessToken);
            LogHelper.WriteLog("附件下载地址：" + attachmentFile.DownloadUrl);
            downLoadFile.FileTranOver -= this.FileTransOver;
            downLoadFile.FileTransferException -= this.FileTransException;
            downLoadFile.FileTranOver += this.FileTransOver;
            downLoadFile.FileTransferException += this.FileTransException;
            downLoadFile.DownFile();
        }
        /// <summary>
        /// Lowers the expected count first, so the remaining successes can still trigger export.
        /// </summary>
        private void FileTransException(object sender, Exception exception, ref bool abort)
        {
            clarifyattachmentFilecount--;
            DownloadTask task = sender as DownloadTask;
            string fileName = null;
            if (task != null)
            {
                foreach (var item in fileNameDictionary)
                {
                    // The save name is stripped of up to two extensions before matching the
                    // dictionary key, e.g. "x.pdf.part" becomes "x".
                    string saveName = Path.GetFileNameWithoutExtension(task.SaveFileName);
                    if (saveName.Contains("."))
                    {
                        saveName = Path.GetFileNameWithoutExtension(saveName);
                    }
                    if (saveName == Path.GetFileNameWithoutExtension(item.Key))
                    {
                        fileName = item.Value;
                        break;
                    }
                }
            }
            // When no entry matches, fileName stays null and the message starts with the Chinese
            // text alone.
            MessageBox.Show(this, fileName + "文件下载失败，请重试！");
            LogHelper.WriteLog("澄清补遗附件下载失败", exception);
            // Covers the case where every other file already arrived: 3 expected, 2 collected,
            // then one failure lowers the count to 2 and export runs now.
            if (filePathList.Count == clarifyattachmentFilecount && clarifyattachmentFilecount != 0)
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    SetEnabled(true);
                    pnlLoading.Visible = false;
                    ExportFiles();
                }));
            }
            // All downloads failed, so only the controls are restored and nothing is exported.
            if (clarifyattachmentFilecount == 0)
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    SetEnabled(true);
                    pnlLoading.Visible = false;
                }));
            }

        }
        private void FileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            // The path reported by the downloader is added, and export runs when it completes the
            // expected count.
            filePathList.Add(fileName);
            if (filePathList.Count == clarifyattachmentFilecount)
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    SetEnabled(true);
                    pnlLoading.Visible = false;
                    ExportFiles();
                }));
            }
        }

        /// <summary>
        /// Needs ctrlShowFileAndAttachment to be set, which Load does through the clarify tab.
        /// </summary>
        private void SetEnabled(bool v)
        {
            lblExport.Enabled = v;
            lblSend.Enabled = v;
            lblReplys.Enabled = v;
            lblClarifyInfo.Enabled = v;
            ctrlShowFileAndAttachment.AttachmentsEnabled(v);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit dispose, then lets the
            // base form release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: pnlBackground fills the form and holds the title bar, the tab bar and
        /// pnlMain; pnlLoading starts hidden inside pnlMain, and the no-data and loading overlays
        /// start hidden.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLookClarify));
            this.pnlBackground = new PanelEx();
            this.pnlNoData = new PanelEx();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.pnlFormLoading = new PanelRound();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnlMain = new PanelEx();
            this.pnlOperation = new PanelEx();
            this.lblExport = new LabelRound();
            this.lblSend = new LabelRound();
            this.pnlReplys = new PanelEx();
            this.pnlExB2 = new PanelEx();
            this.lblReplys = new System.Windows.Forms.Label();
            this.pnlClarifyInfo = new PanelEx();
            this.pnlExB1 = new PanelEx();
            this.lblClarifyInfo = new System.Windows.Forms.Label();
            this.panelEx2 = new PanelEx();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lblTitel = new System.Windows.Forms.Label();
            this.pnlLoading = new PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlBackground.SuspendLayout();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlOperation.SuspendLayout();
            this.pnlReplys.SuspendLayout();
            this.pnlClarifyInfo.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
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
            this.pnlBackground.Controls.Add(this.pnlNoData);
            this.pnlBackground.Controls.Add(this.pnlFormLoading);
            this.pnlBackground.Controls.Add(this.pnlMain);
            this.pnlBackground.Controls.Add(this.pnlOperation);
            this.pnlBackground.Controls.Add(this.panelEx2);
            this.pnlBackground.Dock = DockStyle.Fill;
            this.pnlBackground.Location = new Point(0, 0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new Size(1056, 760);
            this.pnlBackground.TabIndex = 5;
            this.pnlBackground.SizeChanged += new EventHandler(this.pnlBackground_SizeChanged);
            // 
            // pnlNoData
            // 
            tBorderRenderStyle2.LineColor = Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlNoData.Controls.Add(this.pictureBox4);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new Point(427, 321);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new Size(200, 117);
            this.pnlNoData.TabIndex = 107;
            this.pnlNoData.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = Resources.NoData;
            this.pictureBox4.Location = new Point(66, 3);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(68, 68);
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            // 
            // lblNoData
            // 
            this.lblNoData.AutoEllipsis = true;
            this.lblNoData.Location = new Point(72, 81);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new Size(71, 17);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "没有数据!";
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = Color.White;
            this.pnlFormLoading.BorderColor = Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.label3);
            this.pnlFormLoading.Controls.Add(this.pictureBox3);
            this.pnlFormLoading.Controls.Add(this.lblLoading);
            this.pnlFormLoading.Location = new Point(425, 355);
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
            this.pictureBox3.Image = Resources.loading;
            this.pictureBox3.Location = new Point(11, 9);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(32, 32);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 24;
            this.pictureBox3.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoEllipsis = true;
            this.lblLoading.BackColor = Color.Transparent;
            this.lblLoading.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblLoading.ForeColor = Color.White;
            this.lblLoading.Location = new Point(49, 15);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new Size(153, 20);
            this.lblLoading.TabIndex = 23;
            this.lblLoading.Text = "加载数据中...";
            // 
            // pnlMain
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlMain.Controls.Add(this.pnlLoading);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 70);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1054, 688);
            this.pnlMain.TabIndex = 105;
            // 
            // pnlOperation
            // 
            this.pnlOperation.BackColor = Color.White;
            tBorderRenderStyle4.LineColor = Color.FromArgb(238, 238, 238);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlOperation.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlOperation.Controls.Add(this.lblExport);
            this.pnlOperation.Controls.Add(this.lblSend);
            this.pnlOperation.Controls.Add(this.pnlReplys);
            this.pnlOperation.Controls.Add(this.pnlClarifyInfo);
            this.pnlOperation.Dock = DockStyle.Top;
            this.pnlOperation.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlOperation.Location = new Point(0, 30);
            this.pnlOperation.Margin = new Padding(3, 4, 3, 4);
            this.pnlOperation.Name = "pnlOperation";
            this.pnlOperation.Padding = new Padding(0, 0, 0, 1);
            this.pnlOperation.Size = new Size(1054, 40);
            this.pnlOperation.TabIndex = 103;
            // 
            // lblExport
            // 
            this.lblExport.BorderColor = Color.Empty;
            this.lblExport.Cursor = Cursors.Hand;
            this.lblExport.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblExport.ForeColor = Color.FromArgb(18, 67, 133);
            this.lblExport.Image = Resources.export;
            this.lblExport.ImageAlign = ContentAlignment.TopLeft;
            this.lblExport.Location = new Point(857, 10);
            this.lblExport.Name = "lblExport";
            this.lblExport.Padding = new Padding(5, 0, 5, 0);
            this.lblExport.Radius = 3;
            this.lblExport.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblExport.Size = new Size(68, 22);
            this.lblExport.TabIndex = 7;
            this.lblExport.Text = "导出";
            this.lblExport.TextAlign = ContentAlignment.TopRight;
            this.lblExport.Visible = false;
            this.lblExport.Click += new EventHandler(this.lblExport_Click);
            // 
            // lblSend
            // 
            this.lblSend.BackColor = Color.FromArgb(18, 67, 133);
            this.lblSend.BorderColor = Color.FromArgb(18, 67, 133);
            this.lblSend.Cursor = Cursors.Hand;
            this.lblSend.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblSend.ForeColor = Color.White;
            this.lblSend.Location = new Point(943, 5);
            this.lblSend.Name = "lblSend";
            this.lblSend.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblSend.Size = new Size(100, 30);
            this.lblSend.TabIndex = 6;
            this.lblSend.Text = "发送回执";
            this.lblSend.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSend.Click += new EventHandler(this.lblSend_Click);
            // 
            // pnlReplys
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlReplys.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlReplys.Controls.Add(this.pnlExB2);
            this.pnlReplys.Controls.Add(this.lblReplys);
            this.pnlReplys.Location = new Point(137, 0);
            this.pnlReplys.Margin = new Padding(23, 4, 3, 4);
            this.pnlReplys.Name = "pnlReplys";
            this.pnlReplys.Size = new Size(81, 39);
            this.pnlReplys.TabIndex = 5;
            // 
            // pnlExB2
            // 
            tBorderRenderStyle6.LineColor = Color.FromArgb(0, 91, 172);
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            this.pnlExB2.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlExB2.Dock = DockStyle.Bottom;
            this.pnlExB2.Location = new Point(0, 37);
            this.pnlExB2.Name = "pnlExB2";
            this.pnlExB2.Size = new Size(81, 2);
            this.pnlExB2.TabIndex = 2;
            this.pnlExB2.Visible = false;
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
            this.lblReplys.Text = "我的回执";
            this.lblReplys.TextAlign = ContentAlignment.MiddleCenter;
            this.lblReplys.Click += new EventHandler(this.lblReplys_Click);
            // 
            // pnlClarifyInfo
            // 
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlClarifyInfo.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlClarifyInfo.Controls.Add(this.pnlExB1);
            this.pnlClarifyInfo.Controls.Add(this.lblClarifyInfo);
            this.pnlClarifyInfo.Location = new Point(20, 0);
            this.pnlClarifyInfo.Margin = new Padding(3, 4, 3, 4);
            this.pnlClarifyInfo.Name = "pnlClarifyInfo";
            this.pnlClarifyInfo.Size = new Size(102, 39);
            this.pnlClarifyInfo.TabIndex = 4;
            // 
            // pnlExB1
            // 
            tBorderRenderStyle8.LineColor = Color.FromArgb(0, 91, 172);
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            this.pnlExB1.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlExB1.Dock = DockStyle.Bottom;
            this.pnlExB1.Location = new Point(0, 37);
            this.pnlExB1.Name = "pnlExB1";
            this.pnlExB1.Size = new Size(102, 2);
            this.pnlExB1.TabIndex = 2;
            this.pnlExB1.Visible = false;
            // 
            // lblClarifyInfo
            // 
            this.lblClarifyInfo.AutoSize = true;
            this.lblClarifyInfo.Cursor = Cursors.Hand;
            this.lblClarifyInfo.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblClarifyInfo.ForeColor = Color.FromArgb(18, 67, 133);
            this.lblClarifyInfo.Location = new Point(19, 12);
            this.lblClarifyInfo.Name = "lblClarifyInfo";
            this.lblClarifyInfo.Size = new Size(65, 19);
            this.lblClarifyInfo.TabIndex = 1;
            this.lblClarifyInfo.Text = "补遗信息";
            this.lblClarifyInfo.TextAlign = ContentAlignment.MiddleCenter;
            this.lblClarifyInfo.Click += new EventHandler(this.lblClarifyInfo_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = Color.FromArgb(18, 67, 133);
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx2.Controls.Add(this.picClose);
            this.panelEx2.Controls.Add(this.lblTitel);
            this.panelEx2.Dock = DockStyle.Top;
            this.panelEx2.Location = new Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(1054, 30);
            this.panelEx2.TabIndex = 5;
            this.panelEx2.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picClose.Cursor = Cursors.Hand;
            this.picClose.Image = (Image)resources.GetObject("picClose.Image");
            this.picClose.Location = new Point(1026, 3);
            this.picClose.Name = "picClose";
            this.picClose.Size = new Size(25, 24);
            this.picClose.TabIndex = 6;
            this.picClose.TabStop = false;
            this.picClose.Click += new EventHandler(this.picClose_Click);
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
            this.lblTitel.Text = "查看补遗";
            // 
            // pnlLoading
            // 
            tBorderRenderStyle10.LineColor = Color.LightGray;
            tBorderRenderStyle10.LineWidth = 1F;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Controls.Add(this.label1);
            this.pnlLoading.Location = new Point(430, 374);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new Size(200, 100);
            this.pnlLoading.TabIndex = 1;
            this.pnlLoading.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.BackColor = Color.White;
            this.picLoading.Image = (Image)resources.GetObject("picLoading.Image");
            this.picLoading.Location = new Point(14, 36);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(32, 32);
            this.picLoading.TabIndex = 77;
            this.picLoading.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(52, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(125, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "文件导出中，请稍后...";
            // 
            // FrmLookClarify
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1056, 760);
            this.ControlBox = false;
            this.Controls.Add(this.pnlBackground);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "FrmLookClarify";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmLookQuestion";
            this.FormClosing += new FormClosingEventHandler(this.FrmLookClarify_FormClosing);
            this.Load += new EventHandler(this.FrmLookClarify_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlOperation.ResumeLayout(false);
            this.pnlReplys.ResumeLayout(false);
            this.pnlReplys.PerformLayout();
            this.pnlClarifyInfo.ResumeLayout(false);
            this.pnlClarifyInfo.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
