/*
 * Shows the result notices of one project package as a list, and shows one notice's full HTML in a
 * browser when its 查看 cell is clicked. Init must run first: it stores the package, resets paging,
 * installs the operation column getters and starts a background thread that loads the list.
 * Clicking 查看 swaps the list panel for the detail panel and fetches the chosen notice on a
 * thread-pool thread. Both loads share _tenderProjectPacks, pageInfo and _noticeInfo, and route
 * all control updates through FormController.Instance.ControlInvoke. The back label swaps the
 * panels again without reloading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.Membership;
using Comm.Library.Log;
using WELRITEC.FormBase.Controller;
using Comm.Library.FileTransferV3;
using WELRITEC.ProcurementNotice.Controller;
using WELRITEC.FormBase.Controls;

namespace WELRITEC.ProcurementNotice.View
{
    public partial class FrmNoticeMain : Form, WELRITEC.ProjectDetailsPlugin.IProjectOperationNonTender
    {
        #region 成员

        /// <summary>
        /// Win32 message identifiers; of these, only WM_PARENTNOTIFY (528) is compared in WndProc.
        /// </summary>
        public const int WM_PARENTNOTIFY = 0x0210;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_RBUTTONDOWN = 0x204;
        public const int WM_RBUTTONUP = 0x205;

        /// <summary>
        /// Package whose PackId filters the notice list; set only by Init with a non-null value,
        /// and reused by Refresh.
        /// </summary>
        private NonTenderTenderProjectPacks _tenderProjectPacks = null;

        /// <summary>
        /// 通知书信息
        /// </summary>
        private NonNoticeInfo _noticeInfo = null;

        /// <summary>
        /// Paging request for the list query; InitPage resets it, and the controller receives it by
        /// ref, so it may be replaced after each load.
        /// </summary>
        PageInfo pageInfo = new PageInfo();
        /// <summary>
        /// Latest list-loading thread; each InitBidBondList overwrites it, so the Exit message can
        /// abort only the most recent one.
        /// </summary>
        System.Threading.Thread threadInit = null;
        #endregion

        #region 构造函数

        public FrmNoticeMain()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// A null package shows a message box and returns, so any package and list from an earlier
        /// call stay as they were.
        /// </summary>
        public void Init(NonTenderTenderProjectPacks tenderProjectPacks)
        {
            if (tenderProjectPacks == null)
            {
                MessageBox.Show("初始化失败，没有获取到项目信息");
                return;
            }
            _tenderProjectPacks = tenderProjectPacks;
            InitPage();

            SetupColumnInvent();
            InitBidBondList();
        }

        #region 公共接口

        public event WELRITEC.ProjectDetailsPlugin.ReceviceMessagesHandle ReceviceMessage;

        public void RefreshData()
        {
           
        }

        /// <summary>
        /// Only a message whose Data is "Exit" has an effect, aborting the list thread if one was
        /// ever started; other values and null are ignored.
        /// </summary>
        public void SendMessage(BroadcastMsgForPM msg)
        {
            if (msg == null) { return; }
            switch (msg.Data)
            {
                case "Exit":

                    if (threadInit != null)
                    {
                        threadInit.Abort();
                    }
                    break;
            }
        }

        /// <summary>
        /// Passes the message on to ReceviceMessage subscribers; does nothing when there are none.
        /// </summary>
        private void EnterBiddingDocumentDetails(BroadcastMsgForPM msg)
        {
            if (ReceviceMessage != null)
            {
                ReceviceMessage(msg);
            }
        }

       #endregion
        #region 接口属性

        /// <summary>
        /// The getter always returns null; setting a non-null value renames the header label, which
        /// in turn moves the refresh label through lblName_SizeChanged.
        /// </summary>
        public ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                return null;
            }
            set
            {
                if (value != null)
                {
                    lblName.Text = value.ProjectDetailInfoNaviName;
                }
            }
        }

        string WELRITEC.ProjectDetailsPlugin.IProjectOperationNonTender.PluginName
        {
            get
            {
                return "NoticeDetail";
            }
        }

        bool WELRITEC.ProjectDetailsPlugin.IProjectOperationNonTender.IsBusy
        {
            get
            {
                return false;
            }
        }
        
        #endregion
        #region 界面

        /// <summary>
        /// Does nothing before the window handle exists. Centering example with the designer sizes:
        /// x = (906 - 205) / 2 = 350, y = (717 - 48 - 40) / 2 = 314 under integer division, the
        /// header height being taken off first.
        /// </summary>
        private void FormLoading()
        {
            if (this.IsHandleCreated)
            {
                FormController.Instance.ControlInvoke(this, delegate()
                {
                    this.pnlFormLoading.Visible = true;
                    this.pnlFormLoading.BringToFront();
                    this.pnlFormLoading.Location = new Point((this.pnlBackGroud.Width - this.pnlFormLoading.Width) / 2, (this.pnlBackGroud.Height - this.pnlFormLoading.Height - this.pnlTop1.Height) / 2);
                });
            }
        }

        /// <summary>
        /// Same centering as FormLoading: a 200x100 panel in 906x717 with a 40-pixel header lands
        /// at (353, 288).
        /// </summary>
        private void ShowFormNoData()
        {
            if (this.IsHandleCreated)
            {
                FormController.Instance.ControlInvoke(this, delegate()
                {
                    this.pnlNoData.Visible = true;
                    this.pnlNoData.BringToFront();
                    this.pnlNoData.Location = new Point((this.pnlBackGroud.Width - this.pnlNoData.Width) / 2, (this.pnlBackGroud.Height - this.pnlNoData.Height - this.pnlTop1.Height) / 2);
                });
            }
        }

        private void HideFormLading()
        {
            if (this.IsHandleCreated)
            {
                FormController.Instance.ControlInvoke(this, delegate()
                {
                    this.pnlFormLoading.Visible = false;
                });
            }
        }
        
        #endregion
        #region 自定义方法

        /// <summary>
        /// Requests page "1" with 20 rows; both values are strings because PageInfo stores them as
        /// text.
        /// </summary>
        private void InitPage()
        {
            pageInfo = new PageInfo();

            pageInfo.PageSize = "20";
            pageInfo.CurrentPage = "1";
        }

        /// <summary>
        /// 获取通知书列表
        /// </summary>
        private void InitNoticeDetail()
        {

            // Runs on threadInit, so every control change, including clearing any earlier network
            // warning, is marshalled to the UI thread.
            FormController.Instance.ControlInvoke(this, delegate()
            {
                CtrlNetWarn.Clear(pnlShowMain);
            });
            FormLoading();
            FormController.Instance.ControlInvoke(this, delegate()
            {
                this.pnlNoData.Visible = false;
                this.OlvNoticeList.Visible = true;
                this.pnlNoticeList.Visible = true;
                this.pnlNoticeDetile.Visible = false;
                this.lblName.Visible = true;
                this.lblName.BringToFront();
                this.lblBack.Visible = false;
                this.lblRefresh.Visible = true;
            });

            try
            {
                MessageInfo messageInfo = new MessageInfo();
                // Blocking call on the background thread; pageInfo goes in by ref and may be
                // replaced by the paging the controller returns.
                List<NonNoticeInfo> nonNoticeInfoList = ProcurementNoticeController.Instance.GetNoticeInfoList(pageInfo.PageSize, pageInfo.CurrentPage, _tenderProjectPacks.PackId, ref pageInfo,ref messageInfo);
                FormController.Instance.ControlInvoke(this, delegate()
                {

                    if (nonNoticeInfoList != null && nonNoticeInfoList.Count > 0)
                    {

                        // The comparison takes (y, x) and compares x to y, giving newest SendTime
                        // first; a SendTime that Convert.ToDateTime cannot parse throws.
                        nonNoticeInfoList.Sort(delegate(NonNoticeInfo y, NonNoticeInfo x)
                        {
                            return Convert.ToDateTime(x.SendTime).CompareTo(Convert.ToDateTime(y.SendTime));
                        });
                        // Numbers rows from the newest: 1 is the latest notice.
                        for (int i = 0; i < nonNoticeInfoList.Count; i++)
                        {
                            nonNoticeInfoList[i].No = (i + 1).ToString();
                        }
                        // Sorts by No in descending order, so the final order is oldest first.
                        // Example: notices sent on days 1, 2 and 3 get No 3, 2 and 1 and are shown
                        // day 1, day 2, day 3.
                        nonNoticeInfoList.Sort(delegate(NonNoticeInfo y, NonNoticeInfo x)
                        {
                            return int.Parse(x.No).CompareTo(int.Parse(y.No));
                        });
                        OlvNoticeList.SetObjects(nonNoticeInfoList);
                        OlvNoticeList.Focus();
                    }
                    else
                    {
                        OlvNoticeList.ClearObjects();
                        messageInfo.MessageDesc = "没有结果通知书！";
                        // An empty or null result clears the list and shows a warning whose retry
                        // action is Refresh, which runs Init again with the same package.
                        CtrlNetWarn.NewInstance(this, messageInfo, new Action(Refresh));
                    }
                });
            }
            catch (Exception ex)//异常捕获
            {
                // On any failure the list is hidden and the no-data panel shown; the error is only
                // logged.
                FormController.Instance.ControlInvoke(this, delegate()
                {
                    this.OlvNoticeList.Visible = false;
                });
                ShowFormNoData();
                LogHelper.WriteLog("初始化订单列表失败！", ex);
            }
            finally
            {
                FormController.Instance.ControlInvoke(this, delegate()
                {
                    HideFormLading();
                });
            }


        }

        /// <summary>
        /// Called on the UI thread, so the panel swap happens at once; only the fetch moves to the
        /// thread pool.
        /// </summary>
        private void GetNoticeInfo()
        {
            CtrlNetWarn.Clear(pnlShowMain);
            FormLoading();
            this.pnlNoticeList.Visible = false;
            this.pnlNoticeDetile.Visible = true;
            this.lblName.Visible = false;
            this.lblBack.Visible = true;
            this.lblBack.BringToFront();
            this.lblRefresh.Visible = false;
            System.Threading.ThreadPool.QueueUserWorkItem((o) =>
            {
                try
                {
                    MessageInfo messageInfo = new MessageInfo();
                    // _noticeInfo must already hold the row picked in the list, or this throws
                    // into the catch below. A non-null result replaces it; a null result keeps
                    // the row for a later reload.
                    NonNoticeInfo noticeInfo = ProcurementNoticeController.Instance.GetNoticeInfo(_noticeInfo.SupplierId, _noticeInfo.WinningResultId, ref messageInfo);
                    if (noticeInfo != null)
                    {
                        _noticeInfo = noticeInfo;
                    }


                    FormController.Instance.ControlInvoke(this, delegate()
                    {
                        // A notice with no NoticeContext is treated like a missing one: the list
                        // objects are cleared and the warning text is prefixed to any message the
                        // controller returned.
                        if (noticeInfo != null && !string.IsNullOrEmpty(noticeInfo.NoticeContext))
                        {
                            webBrowser1.DocumentText = noticeInfo.NoticeContext;
                        }
                        else
                        {
                            OlvNoticeList.ClearObjects();
                            messageInfo.MessageDesc = "没有结果通知书！" + messageInfo.MessageDesc;
                            CtrlNetWarn.NewInstance(this, messageInfo, new Action(Refresh));
                        }
                    });

                }
                catch (Exception ex)//异常捕获
                {
                    FormController.Instance.ControlInvoke(this, delegate()
                    {
                        this.OlvNoticeList.Visible = false;
                    });
                    ShowFormNoData();
                    LogHelper.WriteLog("初始化订单列表失败！", ex);
                }
                finally
                {
                    FormController.Instance.ControlInvoke(this, delegate()
                    {
                        HideFormLading();
                    });
                }
            });
        }

        /// <summary>
        /// 初始化通知书列表
        /// </summary>
        private void InitBidBondList()
        {
            // A new background thread is created on each call, so the thread does not keep the
            // process alive on exit.
            threadInit = new System.Threading.Thread(InitNoticeDetail);
            threadInit.IsBackground = true;
            threadInit.Start();
        }
        /// <summary>
        /// Every message, including WM_PARENTNOTIFY, still goes to base.WndProc, so default
        /// handling is kept.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.HWnd == Handle)
            {
                if (m.Msg == WM_PARENTNOTIFY)//WM_PARENTNOTIFY == 528
                {
                }
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// The last column has no AspectName; these getters give each row the text 查看 and the
        /// chaKan image regardless of the row object.
        /// </summary>
        private void SetupColumnInvent()
        {
            olvOperation.AspectGetter = delegate(object x)
            {
                return "查看";
            };
            olvOperation.ImageGetter = delegate(object x)
            {
                return WELRITEC.ProcurementNotice.Properties.Resources.chaKan;
            };
        }

        /// <summary>
        /// Overrides Control.Refresh to reload the list through Init; a form never given a package
        /// therefore shows the initialization-failed message box.
        /// </summary>
        public override void Refresh()
        {
            Init(_tenderProjectPacks);
        } 
        #endregion


        private void FrmNoticeMain_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the last selected row as _noticeInfo; an empty selection leaves the previous row
        /// in place.
        /// </summary>
        private void OlvNoticeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ObjectListViewEx.ObjectListView)sender).SelectedItem == null) return;
            if (OlvNoticeList.SelectedItem != null)
            {
                _noticeInfo = (NonNoticeInfo)OlvNoticeList.SelectedItem.RowObject;
            }
        }
        
        private void OlvNoticeList_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            try
            {
                if (e.Item == null)
                    return;
                var order = e.Item.RowObject as NonNoticeInfo;
                // Only the last column (操作) opens a notice, and GetNoticeInfo reads _noticeInfo
                // from the selection handler, not the clicked row variable.
                if (e.ColumnIndex == OlvNoticeList.Columns.Count - 1)//查看
                {
                    GetNoticeInfo();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns to the list without reloading, so the rows shown before opening the notice are
        /// still there.
        /// </summary>
        private void lblBack_Click(object sender, EventArgs e)
        {
            this.pnlNoticeList.Visible = true;
            this.pnlNoticeDetile.Visible = false;
            this.lblName.Visible = true;
            this.lblName.BringToFront();
            this.lblBack.Visible = false;
            this.lblRefresh.Visible = true;
        }
        /// <summary>
        /// Resets paging to page 1 and starts a fresh load thread; the column getters set by Init
        /// are kept.
        /// </summary>
        private void lblRefresh_Click(object sender, EventArgs e)
        {
            InitPage();
            InitBidBondList();
        }
        /// <summary>
        /// Reloads the detail view for the notice currently held in _noticeInfo.
        /// </summary>
        private void lblRef_Click(object sender, EventArgs e)
        {
            GetNoticeInfo();
        }
        private void lblName_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the refresh label 8 pixels right of the title; with lblName at X 3 and width
            // 79 it goes to X 90, the designer position.
            lblRefresh.Location = new Point(lblName.Location.X + lblName.Width + 8, lblRefresh.Location.Y);
        }

        private void OlvNoticeList_CellOver(object sender, ObjectListViewEx.CellOverEventArgs e)
        {
            if (e.Item == null)
                return;
            var order = e.Item.RowObject as OrderInfo;
            // Shows a hand cursor only over the 查看 column, matching the column that CellClick acts
            // on.
            if (e.ColumnIndex == OlvNoticeList.Columns.Count - 1)//查看
            {
                OlvNoticeList.Cursor = Cursors.Hand;

            }
            else
            {
                OlvNoticeList.Cursor = Cursors.Default;
            }
        }
    }
}
