/*
 * Shows a borderless dialog that lists the invoices of an order and lets the user open or save
 * each one from the last column. When the form is shown, the list comes either from the collection
 * given to the constructor (when justUseForm is "01") or from ShoppingCartController on a
 * background thread, which needs Init to have supplied the order first. A click in the last column
 * takes one of three paths: the "01" path, which opens the URL from a worker thread; opening the
 * URL in a browser when the invoice-download setting is "00"; or saving the PDF through an
 * IDownloadFile whose progress, completion and failure events drive pnlLoading. SetEnabled locks
 * the list during a save and unlocks it when that path ends, and UI work started off the UI thread
 * goes through FormController.Instance.ControlInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.SystemUtils;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.ShoppingCartAndOrder.Model;
using WELRITEC.ShoppingCartAndOrder.Properties;
using ObjectListViewEx;
using Application = WELRITEC.BaseLibrary.Application;
using FileUtil = Comm.Library.SystemUtils.FileUtil;

namespace WELRITEC.ShoppingCartAndOrder
{
    public partial class FrmDownloadInvoice : Form
    {
        /// <summary>
        /// 订单详情
        /// </summary>
        private OrderDetail _orderDetail = null;

        /// <summary>
        /// Invoice list supplied by the second constructor. It is read only in
        /// FrmDownloadInvoice_Shown when justUseForm is "01", and the parameterless constructor
        /// leaves it null.
        /// </summary>
        private List<InvoiceDownloadInfo> outerlistInvoiceInfolist;
        /// <summary>
        /// Worker thread of the latest "01"-path click. CellClick checks IsAlive, so another click
        /// is ignored while the previous DownloadHNInvoice is still running.
        /// </summary>
        private Thread LoadinvoiceDownloadUrl;

        //发票下载信息
        InvoiceDownloadInfo invoiceDownloadInfo;

        //正在下载的发票信息
        InvoiceDownloadInfo currentInvoiceDownloadInfo = null;
        /// <summary>
        /// Compared only with "01". Any other value, including this empty default, selects loading
        /// by order number and the non-"01" click paths.
        /// </summary>
        private string justUseForm = "";//标明窗口是具体做什么业务使用的
        #region 无边框下拖动

        /// <summary>
        /// ReleaseCapture and SendMessage are Win32 imports that panel1_MouseDown uses to let the
        /// borderless form be dragged by its top panel.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion

        /// <summary>
        /// InitializeLanguage must follow InitializeComponent so the localized texts replace the
        /// designer captions. The tree renderer is attached before the column getters are set.
        /// </summary>
        public FrmDownloadInvoice()
        {
            InitializeComponent();
            InitializeLanguage();
            OlvInvoiceList.TreeColumnRenderer = treeRendererEx1;
            // 设置列
            SetupColumnInvent();
        }

        /// <summary>
        /// Stores the mode and the preloaded list before the controls are built. Neither is used
        /// again until the Shown event fires.
        /// </summary>
        public FrmDownloadInvoice(string useFormType, List<InvoiceDownloadInfo> listInvoiceInfolist) //检查、管理  列表数据在加载时就查询出来了
        {
            justUseForm = useFormType;
            outerlistInvoiceInfolist = listInvoiceInfolist;
            InitializeComponent();
            InitializeLanguage();
            OlvInvoiceList.TreeColumnRenderer = treeRendererEx1;
            // 设置列
            SetupColumnInvent();
        }

            /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="orderDetail"></param>
        internal void Init(OrderDetail orderDetail)
        {
            // Must be called before the form is shown in any mode other than "01", because
            // GetInvoiceData reads _orderDetail.OrderNo.
            _orderDetail = orderDetail;
        }

        /// <summary>
        /// 获取发票下载列表
        /// </summary>
        private void GetInvoiceThread()
        {
            // Runs GetInvoiceData off the UI thread so the service call does not freeze the form.
            // As a background thread it does not keep the process alive, and its apartment state
            // is set before Start, as SetApartmentState requires.
            Thread thread = new Thread(GetInvoiceData);
            thread.IsBackground = true;//设置为后台线程
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// 设置列内容
        /// </summary>
        private void SetupColumnInvent()
        {
            // The operation cell text depends on the local file: when InvoiceFilePath names an
            // existing file the cell reads export, otherwise download. File.Exists returns false
            // for a null or empty path, so rows without a path show download.
            olvOperation.AspectGetter = x =>
            {
                InvoiceDownloadInfo info = x as InvoiceDownloadInfo;
                if (File.Exists(info.InvoiceFilePath))
                {
                    return Consts.GetLangHelperInstance().GetValueByKey("daochu", "导出");
                }
                return Consts.GetLangHelperInstance().GetValueByKey("xiazai", "下载");
            };
            // Every row gets the same download icon, whichever text the getter above returns.
            olvOperation.ImageGetter = x => Resources.download;

        }

        /// <summary>
        /// 获取发票下载列表
        /// </summary>
        private void GetInvoiceData()
        {
            // messageInfo is passed by ref so the controller can fill MessageDesc. That text is
            // what the user sees when the list comes back empty.
            CommonMessage.MessageInfo messageInfo = new MessageInfo();
            try
            {
                var lstInvoiceInfo = ShoppingCartController.GetMainController().
                            GetInvoiceList(_orderDetail.OrderNo, ref messageInfo);
                // A null or empty result is treated like a failure. No rows are set, and a
                // CtrlNetWarn panel is placed in pnlMain with Refresh as its retry action.
                if (lstInvoiceInfo != null && lstInvoiceInfo.Count > 0)
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        // Column getters are applied again before SetObjects binds the rows, and
                        // all of this runs on the UI thread through ControlInvoke.
                        SetupColumnInvent();
                        OlvInvoiceList.SetObjects(lstInvoiceInfo);
                        OlvInvoiceList.Refresh();
                    });

                }
                else
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        // The controller's message is shown if it set one; the default no-invoice
                        // text is used only when MessageDesc is null or empty.
                        if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                        {
                            messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("meiyoufapiaokegongxiazai", "没有发票可供下载");
                        }
                        CtrlNetWarn.NewInstance(pnlMain, messageInfo, Refresh);
                    });

                }
            }
            catch (Exception ex)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // Any exception from the controller is logged, and a fixed failure text
                    // replaces whatever MessageDesc the call may have set.
                    LogHelper.WriteLog("获取发票下载列表：" + ex.Message, ex);
                    messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("huoqufapiaoxinxishibai", "获取发票信息失败！");
                    CtrlNetWarn.NewInstance(pnlMain, messageInfo,  Refresh);
                });
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public override void Refresh()
        {
            // Overrides Control.Refresh so that calling it queries the invoice list again instead
            // of only repainting. It runs GetInvoiceData on the calling thread and is the retry
            // callback handed to CtrlNetWarn.
            GetInvoiceData();
        }
        /// <summary>
        /// 窗口显示时加载数据,  可能是 获取订单发票列表  或者是 已经获取好了orderNo对应的发票列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmDownloadInvoice_Shown(object sender, EventArgs e)
        {
            // In "01" mode the caller has already fetched the list, so it is bound directly on the
            // UI thread; otherwise the data for _orderDetail is fetched in the background.
            if (justUseForm == "01")//同步状态 直接查询数据
            {
                SetupColumnInvent();
                OlvInvoiceList.SetObjects(outerlistInvoiceInfolist);
                OlvInvoiceList.Refresh();
            }
            else//获取发票数据
            {
                GetInvoiceThread();
            }
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // 0x112 is WM_SYSCOMMAND, and with 0xF012 Windows moves the window with the mouse as
            // if its caption were dragged. ReleaseCapture first frees the mouse from the panel.
            SendMessage(this.Handle, 0x112, 0xF012, 0);
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 河南投标下载发票
        /// </summary>
        private void DownloadHNInvoice()
        {
            try
            {
                // Runs on LoadinvoiceDownloadUrl. For InvoiceKind "00" or "01" no URL is opened: a
                // modal notice is shown through ControlInvoke and the method returns.
                if (invoiceDownloadInfo.InvoiceKind == "00" || invoiceDownloadInfo.InvoiceKind == "01")
                {
                    //投标 纸质发票   非纸质发票
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("zhizhifapiaoxiazaitishi", "本标段开具纸质发票，由财务线下邮寄。"));
                    });
                    return;
                }
                //下载
                string downloadUrl = invoiceDownloadInfo.DownloadUrl;
                // The URL is opened through the shell only if IsWebUrl accepts it; otherwise the
                // method ends without a message. CellClick has already rejected non-web URLs
                // before starting this thread.
                if (IsWebUrl(downloadUrl))
                {
                    System.Diagnostics.Process.Start(downloadUrl);
                }

            }
            catch (Exception ex)
            {
                // Failures of Process.Start are logged and shown on the UI thread, with the
                // exception message appended.
                LogHelper.WriteLog("打开发票url失败", ex);
                FormController.Instance.ControlInvoke(this, () =>
               {
                   FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("xiazaifapiaoshibai", "打开发票url失败") + ex.Message);
               });
            }

        }

        private static bool IsWebUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        #region 发票下载点击

        /// <summary>
        /// 发票下载点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OlvInvoiceList_CellClick(object sender, CellClickEventArgs e)
        {
            

            // Only the last column (olvOperation, the sixth column added in the designer) reacts
            // to clicks. The row is taken from SelectedObject rather than from e, and a click with
            // nothing selected does nothing.
            if (e.ColumnIndex == OlvInvoiceList.Columns.Count - 1)
            {
                invoiceDownloadInfo = OlvInvoiceList.SelectedObject as InvoiceDownloadInfo;
                if (invoiceDownloadInfo == null)
                {
                    return;
                }

                #region 河南投标下载
                // In "01" mode the URL is checked on the UI thread so the error dialog is modal to
                // this form; DownloadHNInvoice then runs on a background thread.
                if (justUseForm == "01")
                {
                    try
                    {
                        if (string.IsNullOrEmpty(invoiceDownloadInfo.DownloadUrl) || !IsWebUrl(invoiceDownloadInfo.DownloadUrl))
                        {
                            // 下载地址不存在,请重试!
                            FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("xiazaidizhibucunzaiqingchongshi", "下载地址不存在,请重试!"));
                            LogHelper.WriteLog(invoiceDownloadInfo.DownloadUrl);
                            return;
                        }

                        // Ignores the click while an earlier DownloadHNInvoice thread is alive. A
                        // finished thread is simply replaced.
                        if (LoadinvoiceDownloadUrl != null && LoadinvoiceDownloadUrl.IsAlive)
                        {
                            return;
                        }
                        LoadinvoiceDownloadUrl = new Thread(DownloadHNInvoice);
                        LoadinvoiceDownloadUrl.IsBackground = true;
                        LoadinvoiceDownloadUrl.Start();
                       
                        return;
                    }
                    catch (Exception ex)
                    {
                        // This catch does not return, so after an exception control goes on to the
                        // setting-based paths below.
                        LogHelper.WriteLog("打开发票url失败", ex);
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("xiazaifapiaoshibai", "打开发票url失败") + ex.Message);
                    }
                }
#endregion
                // A setting of "00" opens the invoice from its URL instead of saving it to a file.
                // The same URL check as in the "01" path comes first.
                if (Consts.Instance.GetInvoiceDownload() == "00")
                {
                    if (string.IsNullOrEmpty(invoiceDownloadInfo.DownloadUrl) || !IsWebUrl(invoiceDownloadInfo.DownloadUrl))
                    {
                        // 下载地址不存在,请重试!
                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("xiazaidizhibucunzaiqingchongshi", "下载地址不存在,请重试!"));
                        LogHelper.WriteLog(invoiceDownloadInfo.DownloadUrl);
                        return;
                    }
                    // With the CEF setting on, the URL is passed as the argument to the bundled
                    // browser executable under the startup path's utils folder.
                    if (Consts.Instance.GetAppSettingsUseCef())
                    {
                        try
                        {
                            string invoiceDownloadPath = Application.StartupPath + "\\utils\\welritec_plugins\\welritec_order_browser\\" + "WELRITEC.Pay.Browser.Cf.exe";
                            System.Diagnostics.Process.Start(invoiceDownloadPath, invoiceDownloadInfo.DownloadUrl);
                        }
                        catch (Exception ex)
                        {
                            // If starting that executable throws, for example because it is
                            // absent, the URL is handed to the shell instead and the failure is
                            // logged.
                            System.Diagnostics.Process.Start(invoiceDownloadInfo.DownloadUrl);
                            LogHelper.WriteLog("支付界面-使用cef失败", ex);
                        }
                    }
                    else
                    {
                        System.Diagnostics.Process.Start(invoiceDownloadInfo.DownloadUrl);
                    }
                    return;
                }
                // The list is disabled before the dialog opens. Every exit below must call
                // SetEnabled(true) to unlock it: cancel, missing URL, exception, and the
                // download's completion and failure handlers.
                SetEnabled(false);
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = Consts.GetLangHelperInstance().GetValueByKey("baocunfapiao", "保存发票");
                saveFileDialog.Filter = "pdf文件|*.pdf";
                saveFileDialog.DefaultExt = "pdf";
                // With OverwritePrompt off, choosing an existing file name goes ahead without a
                // confirmation.
                saveFileDialog.OverwritePrompt = false;

                // A row without an id gets a 32-character GUID in "N" format, written back to the
                // row object. That id names both the suggested file and the copy made in
                // BiddingInfoFileTranOver.
                if (string.IsNullOrEmpty(invoiceDownloadInfo.InvoiceOrderId))
                {
                    invoiceDownloadInfo.InvoiceOrderId = Guid.NewGuid().ToString("N");
                }
                saveFileDialog.FileName = invoiceDownloadInfo.InvoiceOrderId + ".pdf";
                try
                {
                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        if (!string.IsNullOrEmpty(invoiceDownloadInfo.DownloadUrl))
                        {
                            // pnlLoading is shown now and hidden later by SetEnabled(true) or by
                            // the failure handler.
                            pnlLoading.Visible = true;
                            if (currentInvoiceDownloadInfo == null)
                            {
                                currentInvoiceDownloadInfo = new InvoiceDownloadInfo();
                            }
                            // Remembers the clicked row because the completion handler has no row
                            // of its own and needs its InvoiceOrderId to name the copy.
                            currentInvoiceDownloadInfo = invoiceDownloadInfo;
                            IDownloadFile downloadFile = Consts.Instance.GetDownloadFileInf(invoiceDownloadInfo.DownloadUrl, saveFileDialog.FileName,Consts.MeberShip.LoginAccount.AccessToken);
                            // Each handler is removed before it is added, so if the returned
                            // object already carries these handlers, each is attached only once
                            // and each event is handled once.
                            downloadFile.FileTranOver -= BiddingInfoFileTranOver;
                            downloadFile.FileTransferException -= BiddingInfoFileTransferException;
                            downloadFile.OnTimeChanged -= new OnTimeChangedEventHandler(DownloadFile_OnTimeChanged);
                            downloadFile.ProgressChanged -= new ProgressChangedEventHandler(DownloadFile_ProgressChanged);
                            downloadFile.OnTimeChanged += new OnTimeChangedEventHandler(DownloadFile_OnTimeChanged);
                            downloadFile.ProgressChanged += new ProgressChangedEventHandler(DownloadFile_ProgressChanged);
                            downloadFile.FileTranOver += BiddingInfoFileTranOver;
                            downloadFile.FileTransferException += BiddingInfoFileTransferException;
                            LogHelper.WriteLog("下载地址：" + invoiceDownloadInfo.DownloadUrl);
                            LogHelper.WriteLog("文件Id：" + invoiceDownloadInfo.InvoiceOrderId);
                            LogHelper.WriteLog("开始下载...");
                            // DownFile starts the transfer. Progress and the outcome come back
                            // through the handlers above, which route their UI work through
                            // ControlInvoke.
                            downloadFile.DownFile();
                        }
                        else
                        {
                            FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("xiazaidizhibucunzaiqingchongshi", "下载地址不存在,请重试!"));
                            LogHelper.WriteLog(invoiceDownloadInfo.DownloadUrl);
                            SetEnabled(true);
                        }
                    }
                    else
                    {
                        SetEnabled(true);
                    }
                }
                catch (Exception ex)
                {
                    SetEnabled(true);
                    LogHelper.WriteLog("开始下载发票失败", ex);
                    FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("xiazaifapiaoshibai", "下载发票失败") + ex.Message);
                }
            }
        }

        /// <summary>
        /// 设置可用状态
        /// </summary>
        /// <param name="v"></param>
        private void SetEnabled(bool v)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                foreach (Control ctrl in pnlMain.Controls)
                {
                    ctrl.Enabled = v;
                }
                if (v)
                {
                    pnlLoading.Visible = false;
                }
            });
        }

        //下载进度
        private void DownloadFile_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            try
            {
                // Both sizes are formatted before the UI call. Speed is formatted like a file size
                // and shown with a per-second suffix.
                string size = FileUtil.GetFileSizeString((long)totalBytes);
                string speedStr = FileUtil.GetFileSizeString((long)speed);
                FormController.Instance.ControlInvoke(this, () =>
                {
                    string temp = Consts.GetLangHelperInstance().GetValueByKey("wenjiandaxiao", "文件大小：");
                    lblFileSize.Text = temp + size;
                    temp = Consts.GetLangHelperInstance().GetValueByKey("shangchuansudu", "上传速度：{0}/S");
                    lblSpeed.Text = string.Format(temp, speedStr);
                    //获取剩余时间
                    if (speed > 0)
                    {
                        // Remaining seconds are the bytes left divided by the speed. For example,
                        // total 1,000,000 and transferred 400,000 at 200,000 per second gives 3,
                        // shown as "3秒 ". The speed > 0 guard avoids dividing by zero and leaves
                        // the previous text in place, and a negative result is clamped to 0.
                        double reamainTimeSeconds = (totalBytes - transBytes) / speed;//附件当前上传娥文件大小减去已经传输的文件大小
                        if (reamainTimeSeconds < 0)
                        {
                            reamainTimeSeconds = 0;
                        }
                        temp = Consts.GetLangHelperInstance().GetValueByKey("shengyushijian", "剩余时间：");
                        lblRemainingTime.Text = temp + ParseTimeSeconds(reamainTimeSeconds);
                    }
                });
            }
            catch (Exception ex)
            {
                // A failure while formatting the progress is logged and then shown modally on the
                // UI thread.
                LogHelper.WriteLog("展示发票下载进度失败！", ex);
                FormController.Instance.ControlInvoke(this, () =>
                {
                    FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("xianshifapiaoxiazaijindushibai", "显示发票下载进度失败") + ex.Message);
                });
            }
        }

        /// <summary>
        /// Floors t to whole seconds, then formats it as days, hours, minutes and seconds, leaving
        /// out leading zero units. For example, 59.9 gives "59秒 "; 3725 gives hour 1, minute 125/60
        /// = 2 and second 5, that is "1小时 2分 5秒 "; 90061 gives 1 day, 1 hour, 1 minute and 1
        /// second.
        /// </summary>
        public string ParseTimeSeconds(double t)
        {
            string result = "";
            t = Math.Floor(t);
            if (t >= 60 * 60 * 24)
            {
                int day = Convert.ToInt16(Math.Floor(t / (60 * 60 * 24)));
                int hour = Convert.ToInt16(Math.Floor((t % (60 * 60 * 24)) / (60 * 60)));
                int minute = Convert.ToInt16(Math.Floor((t % (60 * 60 * 24) % (60 * 60)) / 60));
                int second = Convert.ToInt16((t % (60 * 60 * 24) % (60 * 60)) % 60);
                result = day.ToString() + Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_Date", "天 ") + hour.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_hour", "小时 ") + minute.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_minute", "分") + second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_second", "秒 ");
            }
            else if (t >= 60 * 60)
            {
                int hour = Convert.ToInt16(Math.Floor(t / (60 * 60)));
                int minute = Convert.ToInt16(Math.Floor((t % (60 * 60)) / 60));
                int second = Convert.ToInt16((t % (60 * 60)) % 60);
                result = hour.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_hour", "小时 ") + minute.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_minute", "分 ") + second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_second", "秒 ");
            }
            else if (t >= 60)
            {
                int minute = Convert.ToInt16(Math.Floor(t / 60));
                int second = Convert.ToInt16((t % 60));
                result = minute.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_minute", "分 ") + second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_second", "秒 ");
            }
            else
            {
                int second = Convert.ToInt16(t);
                result = second.ToString() + Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitClarify_second", "秒 ");
            }
            return result;
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer, with ties going to even (42.5 becomes
        /// 42). A value outside the bar's range makes the Value setter throw, and that is caught,
        /// logged and shown.
        /// </summary>
        private void DownloadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                try
                {
                    progressBar.Visible = true;
                    progressBar.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("展示发票下载进度失败！", ex);
                    FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("xianshifapiaoxiazaijindushibai", "显示发票下载进度失败") + ex.Message);
                }
            });
        }

        /// <summary>
        /// Runs when the transfer ends; saveInvoicePath is the file the user chose. Unless one
        /// already exists, a copy named InvoiceOrderId.pdf goes into the folder from
        /// ApplicationConsts.GetInvoicePdfFilePath, so an existing copy is never overwritten. The
        /// list is then unlocked and the chosen file's folder is opened through the shell.
        /// </summary>
        private void BiddingInfoFileTranOver(object sender, string saveInvoicePath, string url, ref object responseData)
        {
            try
            {
                if (currentInvoiceDownloadInfo != null)
                {
                    string saveInvoiceFilePath = Path.Combine(ApplicationConsts.GetInvoicePdfFilePath(), currentInvoiceDownloadInfo.InvoiceOrderId + ".pdf");
                    if (!File.Exists(saveInvoiceFilePath))
                    {
                        File.Copy(saveInvoicePath, saveInvoiceFilePath);
                    }
                }

                SetEnabled(true);
                LogHelper.WriteLog("下载结束...");
                // Starting a process with a directory path opens that folder. A failure here or in
                // the copy lands in the catch below, which also unlocks the list.
                System.Diagnostics.Process.Start(Directory.GetParent(saveInvoicePath).FullName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("打开文件失败", ex);
                SetEnabled(true);
                FormController.Instance.ControlInvoke(this, () =>
                {
                    FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("dakaiwenjianshibai", "打开文件失败") + ex.Message);
                });
            }
        }

        /// <summary>
        /// On a transfer error, the user is told and the list is unlocked. abort is set to true
        /// outside the try, so it is set even when the handling above throws.
        /// </summary>
        private void BiddingInfoFileTransferException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                DownloadTask downloadTask = sender as DownloadTask;
                if (downloadTask != null)
                {
                    string saveFileName = downloadTask.SaveFileName;
                    // ".temp" is five characters long, so for example "a.pdf.temp" becomes
                    // "a.pdf".
                    if (downloadTask.SaveFileName.EndsWith(".temp"))
                    {
                        saveFileName = downloadTask.SaveFileName.Substring(0, downloadTask.SaveFileName.Length - 5);
                    }
                }
                // pnlLoading is hidden here directly; the SetEnabled(true) call below would also
                // hide it through ControlInvoke.
                pnlLoading.Visible = false;
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("fapiaoxiazaishibai", "发票下载失败"));
                LogHelper.WriteLog("发票下载失败");
                SetEnabled(true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载发票失败", ex);
            }
            abort = true;
        }

        #endregion

        #region 发票仅可点击查看数据

        /// <summary>
        /// 发票仅可点击查看数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OlvInvoiceList_CellOver(object sender, CellOverEventArgs e)
        {
            // Shows a hand cursor only over column 5 (olvOperation's index in the Columns
            // collection) for rows not marked IsDownloading. Every other cell, and empty space,
            // resets the cursor to the default.
            InvoiceDownloadInfo x = e.Model as InvoiceDownloadInfo;
            if (x != null)
            {
                if (!x.IsDownloading && e.ColumnIndex == 5)
                {
                    //仅此项目表格可点击
                    if (OlvInvoiceList.Cursor != Cursors.Hand)
                    {
                        OlvInvoiceList.Cursor = Cursors.Hand;
                    }
                }
                else
                {
                    OlvInvoiceList.Cursor = Cursors.Default;
                }
            }
            else
            {
                OlvInvoiceList.Cursor = Cursors.Default;
            }
        }

        private void OlvInvoiceList_FormatCell(object sender, FormatCellEventArgs e)
        {
        }
        #endregion

        private void FrmDownloadInvoice_SizeChanged(object sender, EventArgs e)
        {
            // Centers the loading panel on the form. For example, a 933x600 form and a 547x126
            // panel give (193, 237), which is the location set in the designer.
            pnlLoading.Location = new Point((Width - pnlLoading.Width) / 2, (Height - pnlLoading.Height) / 2);
        }

        /// <summary>
        /// 多语言
        /// </summary>
        private void InitializeLanguage()
        {
            // Each caption is looked up by key, with the Chinese text as the second argument to
            // GetValueByKey.
            this.label1.Text = Consts.GetLangHelperInstance().GetValueByKey("fapiaoxiazai", "发票下载");
            this.lblDes.Text = Consts.GetLangHelperInstance().GetValueByKey("xiazaifapiaozhong", "下载发票中...");
            this.lblFileSize.Text = Consts.GetLangHelperInstance().GetValueByKey("wenjiandaxiao", "文件大小：");
            this.lblSpeed.Text = Consts.GetLangHelperInstance().GetValueByKey("shangchuansudu", "上传速度：");
            this.lblRemainingTime.Text = Consts.GetLangHelperInstance().GetValueByKey("shengyushijian", "剩余时间：");
            this.olvInvoiceTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("fukuanfang", "付款方");
            this.olvInvoiceCode.Text = Consts.GetLangHelperInstance().GetValueByKey("shuihao", "税号");
            this.olvCommentInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("beizhu", "备注");
            this.olvCreateTime.Text = Consts.GetLangHelperInstance().GetValueByKey("kaipiaoriqi", "开票日期");
            this.olvOperation.Text = Consts.GetLangHelperInstance().GetValueByKey("caozuo", "操作");
            this.olvTotalAmount.Text = Consts.GetLangHelperInstance().GetValueByKey("hejijine", "合计金额");
        }

    }
}
