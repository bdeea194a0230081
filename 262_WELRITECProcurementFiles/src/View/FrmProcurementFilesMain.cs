/*
 * Shows a project package's procurement files as a stacked list of item controls and lets the user
 * save any one of them to a chosen folder. Init records the package and shows a loading panel. On
 * a thread-pool thread it fetches payment info, then the content and attachment file lists, and
 * builds the controls back on the UI thread through FormController.ControlInvoke. A version
 * counter, shared by the worker and the UI callbacks, discards results from a superseded Init.
 * Item controls raise ShowDownload on hover, which moves one shared save label next to the item
 * and stores the item in the label's Tag for the click handler.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls;
using WELRITEC.FormBase;
using WELRITEC.AppFrame;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.BiddingProject.BLL.Model;
using WELRITEC.FormBase.Controller;
using WELRITEC.CommonService;
using WELRITEC.CommonMessage;
using WELRITEC.ProcurementFiles.Controller;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ProcurementFiles.Common;
using Comm.Library.Log;
using WELRITEC.FormBase.Controls;
using WELRITEC.ProcurementFiles.Views.Controls;

#endregion

namespace WELRITEC.ProcurementFiles.View
{
    public partial class FrmProcurementFilesMain : Form, IProjectOperationNonTender
    {
        /// <summary>
        /// Package from the latest Init; it is stored even when null, so a null call also forgets
        /// the previous package.
        /// </summary>
        NonTenderTenderProjectPacks _nonTenderProjectPacks;
        /// <summary>
        /// Raised by each Init that passes the null check; a background load touches the UI only
        /// while its captured number still equals this field.
        /// </summary>
        private int _loadVersion = 0;

        public FrmProcurementFilesMain()
        {
            InitializeComponent();
        }

        #region IProjectOperation
        public event ReceviceMessagesHandle ReceviceMessage;

        private MainNavi mainNavi = null;

        /// <summary>
        /// The name is fixed; the setter discards any value.
        /// </summary>
        public string PluginName
        {
            get { return "PurchaseDocument"; }
            set { }
        }

        /// <summary>
        /// 初始化页面数
        /// </summary>
        /// <param name="nonTenderProjectPacks"></param>
        public void Init(NonTenderTenderProjectPacks nonTenderProjectPacks)
        {
            _nonTenderProjectPacks = nonTenderProjectPacks;
            if (_nonTenderProjectPacks == null)
            {
                return;
            }
            // The local copy is what the closures capture, so retries reload this package even if
            // the field changes later.
            NonTenderTenderProjectPacks pack = _nonTenderProjectPacks;
            // If Init runs twice quickly, the first load captures 1 and the second 2; when the
            // first load's callback runs, the field is 2, so it returns without touching the
            // panel.
            int loadVersion = ++_loadVersion;
            try
            {
                // Old items and any previous warning are removed before the loading panel appears,
                // so results from different loads never mix.
                pnlShowMain.Controls.Clear();
                CtrlNetWarn.Clear(pnlShowMain);
                FormLoading();
                ThreadPool.QueueUserWorkItem(x =>
                {
                    try
                    {
                        MessageInfo messageInfo = new MessageInfo();

                        //判断是否有
                        PaymentInfo paymentInfo = ProcurementFilesController.Instance.GetPaymentInfo(pack.PackId, ref messageInfo);
                        // Without payment info or a procfile id, the load ends here with an empty
                        // panel and no warning; the finally block still hides the loading panel.
                        if (paymentInfo == null || string.IsNullOrEmpty(paymentInfo.ProcfileId))
                        {
                            return;
                        }
                        // Both requests share one messageInfo by ref; the same id is used with the
                        // content type and then the attachment type.
                        List<ProcurementFile> procurementFileList = ProcurementFilesController.Instance.GetProcurementFileList(paymentInfo.FileTypeContent, paymentInfo.ProcfileId, ref messageInfo);
                        List<ProcurementFile> attachmentFileList = ProcurementFilesController.Instance.GetProcurementFileList(paymentInfo.FileTypeAttment, paymentInfo.ProcfileId, ref messageInfo);

                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            if (loadVersion != _loadVersion)
                            {
                                return;
                            }
                            // Attachments are appended after the content files, so their numbers
                            // continue the same sequence.
                            if (attachmentFileList != null && attachmentFileList.Count > 0)
                            {
                                if (procurementFileList == null)
                                {
                                    procurementFileList = new List<ProcurementFile>();
                                }

                                foreach (var item in attachmentFileList)
                                {
                                    procurementFileList.Add(item);
                                }
                            }
                            if (procurementFileList != null && procurementFileList.Count > 0)
                            {
                                List<Control> listcc = new List<Control>();

                                // The loop counts down because Top-docked controls added later sit
                                // higher. For three files the add order is 3, 2, 1, title, and the
                                // panel shows title, 1, 2, 3 from top to bottom.
                                for (int i = procurementFileList.Count; i > 0; i--)
                                {
                                    CtrlProcurementFileItem ctrlProcurementFile = new CtrlProcurementFileItem();

                                    ctrlProcurementFile.ShowDownload += CtrlProcurementFileItem_ShowDownload;
                                    // The displayed number is i, and the entry is at index i - 1.
                                    ctrlProcurementFile.Init(i.ToString(), procurementFileList[i - 1], pack);
                                    ctrlProcurementFile.Dock = DockStyle.Top;
                                    listcc.Add(ctrlProcurementFile);

                                }
                                //加载title
                                CtrlProcurementFileTitle ctrlProcurementTitle = new CtrlProcurementFileTitle();
                                ctrlProcurementTitle.Dock = DockStyle.Top;
                                listcc.Add(ctrlProcurementTitle);

                                this.pnlShowMain.Controls.AddRange(listcc.ToArray());


                            }
                            else
                            {
                                // An empty result shows a warning whose retry action calls Init
                                // again with the same package.
                                messageInfo.MessageDesc = "没有采购文件！";
                                CtrlNetWarn.NewInstance(this.pnlShowMain, messageInfo, () => Init(pack));
                            }


                        });
                    }
                    catch (Exception ex)
                    {
                        // A failure in either fetch or in building the list is logged, then
                        // reported in the panel with the same version check and retry.
                        LogHelper.WriteLog("采购公告--初始化可参与项目列表失败", ex);
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            if (loadVersion != _loadVersion)
                            {
                                return;
                            }
                            MessageInfo errorInfo = new MessageInfo();
                            errorInfo.MessageDesc = "加载采购文件失败！";
                            CtrlNetWarn.NewInstance(this.pnlShowMain, errorInfo, () => Init(pack));
                        });
                    }
                    finally
                    {
                        // This runs on every exit from the worker, including the early return when
                        // there is no payment info.
                        HideFormLoading();
                    }
                });



            }
            catch (Exception ex)
            {

                // This catches only failures in the synchronous setup; exceptions on the worker
                // thread are handled inside the queued delegate.
                LogHelper.WriteLog(ex.Message, ex);
            }

        }
        /// <summary>
        /// Always reports idle, even while a load is running.
        /// </summary>
        public bool IsBusy
        {
            get { return false; }
        }
        public void RefreshData()
        {
        }
        public void SendMessage(BroadcastMsgForPM msg)
        {
        }

        /// <summary>
        /// 导航相关
        /// </summary>
        public ProjectDetailInfoNavi NaviInfo
        {
            // The getter always returns null; the setter only updates the title label.
            get
            {
                return null;
            }
            set
            {
                // A null value is ignored, so the label keeps its previous text.
                if (value == null)
                    return;
                FormController.Instance.ControlInvoke(this, () =>
                {
                    this.lblName.Text = value.ProjectDetailInfoNaviName;
                });
            }
        }
        #endregion
        /// <summary>
        /// 表单加载显示，阻止表单重复点击
        /// </summary>
        private void FormLoading()
        {
            // Nothing happens until the form has a window handle, so an Init before the form is
            // shown runs without the loading panel.
            if (this.IsHandleCreated)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    this.pnlFormLoading.Visible = true;
                    this.pnlFormLoading.BringToFront();
                    // Centres the panel in pnlShowMain using integer division: with the designer
                    // sizes 906x641 and 205x48, it lands at (350, 296).
                    this.pnlFormLoading.Location = new System.Drawing.Point((this.pnlShowMain.Width - this.pnlFormLoading.Width) / 2, (this.pnlShowMain.Height - this.pnlFormLoading.Height) / 2);
                });
            }

        }

        /// <summary>
        /// 表单加载隐藏
        /// </summary>
        private void HideFormLoading()
        {
            if (this.IsHandleCreated)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    this.pnlFormLoading.Visible = false;
                    this.pnlFormLoading.SendToBack();

                });
            }

        }
        /// <summary>
        /// The item that last raised ShowDownload; the MouseLeave handler reads it to decide
        /// whether to hide the label.
        /// </summary>
        CtrlProcurementFileItem _ctrl = null;
        /// <summary>
        /// 显示下载菜单
        /// </summary>
        /// <param name="ctrl">显示ctrl</param>
        /// <param name="b">显示/隐藏</param>
        void CtrlProcurementFileItem_ShowDownload(CtrlProcurementFileItem ctrl, bool b)
        {
            try
            {
                _ctrl = ctrl;
                // The label is shown only when b is true and the item's local file exists on disk.
                if (b && System.IO.File.Exists(ctrl._pathFile))
                {

                    // The label is placed 120 px left of the item's right edge and 62 px below its
                    // top; an item at X 10 with width 886 puts it at x = 776.
                    this.lblDownload.Location = new System.Drawing.Point(ctrl.Width + ctrl.Location.X - 120, ctrl.Location.Y + 62);
                    lblDownload.Visible = true;

                    lblDownload.BringToFront();

                    // The Tag carries the item to lblDownload_Click.
                    this.lblDownload.Tag = ctrl;
                }
                else
                {
                    // The label is hidden only when the pointer is outside both the item's
                    // CtrlLook area and the label, so moving from the item onto the label keeps it
                    // visible.
                    if (!ctrl.CtrlLook().RectangleToScreen(ctrl.CtrlLook().ClientRectangle).Contains(Control.MousePosition))
                    {
                        if (!this.lblDownload.RectangleToScreen(this.lblDownload.ClientRectangle).Contains(Control.MousePosition))
                        {
                            lblDownload.Visible = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载采购文件失败", ex);
            }
        }

        #region 下载

        /// <summary>
        /// 下载采购文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDownload_Click(object sender, EventArgs e)
        {
            CtrlProcurementFileItem _ctrlItem = new CtrlProcurementFileItem();
            // Requires an exact type match; a subclass of the item control would not be taken from
            // the Tag.
            if (lblDownload.Tag != null && lblDownload.Tag.GetType() == typeof(CtrlProcurementFileItem))
            {
                _ctrlItem = (CtrlProcurementFileItem)lblDownload.Tag;
            }
            if (_ctrlItem == null)
            {
                MessageBox.Show("下载失败，未获取到文件信息。");
                return;
            }

            System.Windows.Forms.FolderBrowserDialog path = new System.Windows.Forms.FolderBrowserDialog();
            string selectpath = "选择保存路径";
            // The language lookup may replace the default dialog description through this key.
            Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingDocument_selectExportPath", ref selectpath);
            path.Description = selectpath;
            if (path.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // GetFileName keeps only the last segment of TitleStr, so any directory part in
                // the title is dropped.
                string saveFilePath = System.IO.Path.Combine(path.SelectedPath, System.IO.Path.GetFileName(_ctrlItem._procurementFile.TitleStr));
                try
                {
                    // The controller resolves the file to a URI, and WebClient then downloads it
                    // synchronously on the UI thread.
                    string fileUri = ProcurementFilesController.Instance.DownloadProcurementFile(_ctrlItem._procurementFile.FileId, _ctrlItem._procurementFile.FileType);
                    System.Net.WebClient wc = new System.Net.WebClient();
                    wc.DownloadFile(fileUri, saveFilePath);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("下载采购文件失败", ex);
                    MessageBox.Show("重新下载失败，请稍后再试！", "消息");
                    return;
                }
                // Success is judged only by whether the target file exists after the download.
                if (System.IO.File.Exists(saveFilePath))
                {
                    string msg = "已经成功为保存文件，是否打开目录查看？";
                    string caption = "下载文件成功！";

                    DialogResult result = MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.Yes)
                    {
                        // Opens the chosen folder through the shell, not the saved file.
                        System.Diagnostics.Process p = System.Diagnostics.Process.Start(path.SelectedPath);
                    }
                }
                else MessageBox.Show("重新下载失败，请稍后再试！", "消息");
                
            }

        }


        /// <summary>
        /// 鼠标离开控件时隐藏按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDownload_MouseLeave(object sender, EventArgs e)
        {
            // Applies the same two-area test as the ShowDownload handler, using the item it last
            // stored.
            if (!_ctrl.CtrlLook().RectangleToScreen(_ctrl.CtrlLook().ClientRectangle).Contains(Control.MousePosition))
            {
                if (!this.lblDownload.RectangleToScreen(this.lblDownload.ClientRectangle).Contains(Control.MousePosition))
                {
                    lblDownload.Visible = false;
                }
            }
        }

        #endregion
    }
}
