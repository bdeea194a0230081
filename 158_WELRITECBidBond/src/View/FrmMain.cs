/*
 * Shows a tender project's bid bond list as a page inside a project-details host, with paging,
 * reloading, payment and a bank-account tip banner. Init resets paging and starts GetBidBondList
 * on a background thread, aborting any earlier load. That thread fetches one page through
 * BidBondController, builds a CtrlBidBondItem row per entry on the window's thread, then posts the
 * banner and layout updates. Row actions, payment dialogs, the shopping-cart callback, the refresh
 * label and the pager can each lead back to a new load. Fields pageInfo, threadInit,
 * tenderProjectPacks and isIniting are shared between the window's thread and the load thread.
 */
using Comm.Controls.VCL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.CommonMessage;
using WELRITEC.BidBond.Common;
using WELRITEC.BidBond.Controller;
using WELRITEC.ProjectService.Model;
using Comm.Library.Log;
using WELRITEC.BidBondPayService.Model;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseModel;
using WELRITEC.FormBase.Controller;
using WELRITEC.BidBond.View.Controls;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;

using FrmMessageType = WELRITEC.BaseLibrary.FrmMessageType;

namespace WELRITEC.BidBond.View
{
    // 描述：保证金主界面

    public partial class FrmMain : Form, IProjectDetails
    {
        /// <summary>
        /// Set through the IProjectDetails Init(TenderProjectPacks); GetBidBondList reads its
        /// TenderNoNumber on every load.
        /// </summary>
        TenderProjectPacks tenderProjectPacks = null;
        /// <summary>
        /// The thread running the current load; InitBidBondList and the "Exit" message abort it
        /// when it is set.
        /// </summary>
        Thread threadInit = null;

        bool hasInit = false;
        /// <summary>
        /// True from the start of a load until its rows or its empty-list warning are built; while
        /// true, Init(TenderProjectPacks) keeps the current project.
        /// </summary>
        bool isIniting = false;

        /// <summary>
        /// Scroll value recorded by Panel_MouseWheel after each step. Starting at -1, it matches no
        /// real scroll value, so the first downward wheel turn is never held back by it.
        /// </summary>
        int lastRightPanelVerticalScrollValue = -1;

        public FrmMain()
        {
            // Initializelanguage writes into the designer's controls, so it has to follow
            // InitializeComponent.
            InitializeComponent();
            Initializelanguage();
            //是否使用浏览器 以及 浏览器类型
            Consts.Instance.GetAppSettingsUseBrowser();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // ResetForm returns paging to page 1, so Refresh, the refresh label and every dialog
            // callback reload the first page; the pager's own events skip this step.
            ResetForm();

            // Removing before adding keeps one subscription per event, however often Init runs.
            ctrlPaging.Prev -= ShowPrevList;
            ctrlPaging.Prev += ShowPrevList;

            ctrlPaging.Next -= ShowNextList;
            ctrlPaging.Next += ShowNextList;

            InitBidBondList();
        }

        //初试化窗体内部控件
        private void ResetForm()
        {
            // ControlInvoke runs the block on the window's thread, so the reset holds wherever
            // Init is called from.
            FormController.Instance.ControlInvoke(this, () =>
            {
                InitPage();
                pnlFormNoData.Visible = false;
            });
        }

        /// <summary>
        /// Resets the box to its loading look (spinner image, text shown, retry link hidden) before
        /// showing it.
        /// </summary>
        private void ShowLoading(string message)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                picLoading.Image = Properties.Resources.loading;
                lblLoadingText.Visible = true;
                lblRetry.Visible = false;
                // Centres the box in the form; with a 1064-wide form and the 205-wide box, x is
                // (1064 - 205) / 2 = 429.
                pnlFormLoading.Location = new Point((this.Width - pnlFormLoading.Width) / 2, (this.Height - pnlFormLoading.Height) / 2);
                pnlFormLoading.Visible = true;
                // BringToFront puts the box at the top of the form's z-order, over pnlFormNoData,
                // which the designer added earlier and so sits above it.
                pnlFormLoading.BringToFront();
                pnlFormLoading.Refresh();
            });
        }

        private void HideLoading()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlFormLoading.Visible = false;
            });
        }

        /// <summary>
        /// Only one load runs at a time. Aborting the earlier thread raises ThreadAbortException
        /// inside it, which ends in GetBidBondList's catch and finally.
        /// </summary>
        private void InitBidBondList()
        {
            if (threadInit != null)
            {
                threadInit.Abort();
            }

            threadInit = new Thread(GetBidBondList);
            // A background thread does not keep the process alive once the window's thread has
            // ended.
            threadInit.IsBackground = true;
            threadInit.Start();
        }

        void InitPage()
        {
            // Clears the pager's hasInit flag before the next ctrlPaging.Init(pageInfo) call.
            ctrlPaging.hasInit = false;

            // PageInfo holds its paging values as strings, and these go straight to the list
            // service.
            pageInfo.PageSize = "10";
            pageInfo.CurrentPage = "1";
        }

        /// <summary>
        /// The pager passes the page to show. Only CurrentPage changes, so the page size and the
        /// pager's setup stay as they were.
        /// </summary>
        private void ShowNextList(int pageIndex)
        {
            pageInfo.CurrentPage = pageIndex.ToString();
            InitBidBondList();
        }

        private void ShowPrevList(int pageIndex)
        {
            pageInfo.CurrentPage = pageIndex.ToString();
            InitBidBondList();
        }


        /// <summary>
        /// Shared by the pager handlers on the window's thread and by the load thread, which passes
        /// it by ref to the service.
        /// </summary>
        PageInfo pageInfo = new PageInfo();


        private void GetBidBondList()
        {
            // Filled from a row only when the list is not empty, otherwise left empty. They become
            // arguments {1} to {3} of the BankAccountTip1 text.
            string accountName = "";
            string bankName = "";
            string account = "";
            var bankaccount = Consts.MemberShip.LoginAccount.BankAccount;
            isIniting = true;
            // Loading happens only off the window's thread. Called on the window's thread, the
            // method aborts threadInit instead and builds nothing.
            if (!InvokeRequired)
            {
                threadInit.Abort();
            }
            else
            {
                try
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        // NewInstance gives null once the page is gone (it closed while the list loaded; the load's
                        // NullReferenceException on this thread ended the process).
                        CtrlLoading.NewInstance(this)?.ShowLoading(Consts.GetLangHelperInstance().GetValueByKey("jiazaibaozhengjinliebiaozhong", "加载保证金列表中..."));
                    });
                    MessageInfo messageInfo = new MessageInfo();
                    // The previous warning and rows are cleared before the service call, so a
                    // failed call leaves pnlMain empty.
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        CtrlNetWarn.Clear(pnlMain);
                        // The old rows are disposed, not only removed: each row's countdown stops with it (it ticked on).
                        for (int i = tlpBidBondList.Controls.Count - 1; i >= 0; i--)
                            tlpBidBondList.Controls[i].Dispose();
                        tlpBidBondList.Controls.Clear();
                    });
                    // The service call blocks this worker, not the window. pageInfo goes by ref
                    // and may be updated by the call; ctrlPaging.Init then reads it.
                    var list = WELRITEC.BidBond.Controller.BidBondController.Instance.GetSupplierBidBondListNew(pageInfo.PageSize, pageInfo.CurrentPage, tenderProjectPacks.TenderNoNumber, ref pageInfo, ref messageInfo);


                    if (list != null && list.Count > 0)
                    {
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            ctrlPaging.Visible = true;
                            ctrlPaging.Init(pageInfo);
                        });

                        // Rows dock to the top, and docking places the highest-index child first
                        // at the top. For a page [A, B, C], AddRange receives [C, B, A] and A ends
                        // at the top, so rows show in the service's order.
                        list.Reverse();

                        var controlList = new List<Control>();
                        foreach (var data in list)
                        {
                            // Each row is created on the window's thread so that its handle
                            // belongs to that thread. The rows are collected and added together in
                            // one AddRange.
                            FormController.Instance.ControlInvoke(this, () =>
                            {
                                CtrlBidBondItem ctrl = new CtrlBidBondItem();
                                ctrl.Dock = DockStyle.Top;
                                ctrl._bcdi = data;
                                // Pay, LoadPayFrmStatus, ShowPayInfo, ShowSubmitForm and
                                // RefBondList route the row's actions to this form; each can lead
                                // back to Init.
                                ctrl.Pay += Cbbi_Pay;
                                ctrl.LoadPayFrmStatus += Cbbi_LoadPayFrmStatus;
                             
                                ctrl.Init(data);
                                ctrl.ShowPayInfo += Cbbi_ShowPayInfo;
                                ctrl.ShowSubmitForm += ShowSubmit;
                                ctrl.RefBondList += Cbbi_RefBondList;
                                controlList.Add(ctrl);
                            });
                        }
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            tlpBidBondList.Controls.AddRange(controlList.ToArray());
                        });

                        // After the reversal, list[0] is the last entry the service returned; its
                        // account fields feed the banner text built in finally.
                        accountName = list[0].AccountName;
                        bankName = list[0].BankName;
                        account = list[0].Account;
                    }
                    else
                    {

                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            // The service's own message, if any, follows the fixed no-data text.
                            // The warning's retry action is Refresh, which reloads through Init.
                            messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("meiyoubaozhengjinxinxi", "没有保证金信息！") + messageInfo.MessageDesc;
                            CtrlNetWarn.NewInstance(pnlMain, messageInfo, Refresh);
                        });
                    }
                    // Reached only when no exception has left the try body.
                    isIniting = false;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("保证金-获取保证金列表并展示失败!" + ex.Message, ex);

                    // An aborted earlier load reaches this catch as well (its message is in the system's
                    // language); it pops no error dialog. The dialog goes to the window's thread, as the
                    // rest of the load does.
                    if (!(ex is ThreadAbortException))
                    {
                        FormController.Instance.ControlInvoke(this, () => FrmMessage.ShowModal("初始化保证金列表信息失败!" + ex.Message));
                    }
                }
                finally
                {
                    // This block runs even for an aborted load, so the banner is rebuilt on every
                    // attempt.
                    // On the window's thread, as the loading box was shown (Hide from this worker left the layout half done).
                    // Posted, not waited for: a load aborted after its page's thread had gone (the page closed or reloaded)
                    // waited here for good, and the process could not end.
                    FormController.Instance.ControlBeginInvoke(this, () => CtrlLoading.NewInstance(this)?.Hide());
                    // Posted after the hide. It reads accountName, bankName and account from the
                    // closure, so the banner uses what this attempt filled in, which is empty
                    // after a failure or an empty list.
                    FormController.Instance.ControlBeginInvoke(this, () =>
                    {
                        // Config value "03" adds the red reminder beside picMessage, sets the
                        // banner to 43 pixels high and uses a 12-pixel font for the tip.
                        if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                        {
                            lblWXTS.Left = picMessage.Right + 8;
                            lblWXTS.Text = Consts.GetLangHelperInstance().GetValueByKey("lblWXTS", "温馨提示：保证金缴费方式可从保证金现金或保证金保险中二选其一支付。");
                            lblWXTS.Visible = true;
                            pnlTip.Height = 43;
                            lblTipMessage.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
                        }
                        // With bank account info switched off, the banner, its help icon and the
                        // copy button are all hidden.
                        if (Consts.Instance.GetBankAccountInfo())
                        {
                            // An empty BankAccountTip1 text selects a generic tip:
                            // FrmMain_lblTipMessage, formatted with ClickedTipURL when jumping to
                            // pages is enabled.
                            if (string.IsNullOrEmpty( Consts.GetLangHelperInstance().GetValueByKey("BankAccountTip1")))
                            {

                                if (Consts.Instance.GetAppSettingHasJumpPages())
                                {
                                    lblTipMessage.Text = string.Format(Consts.GetLangHelperInstance().GetValueByKey("FrmMain_lblTipMessage"),
                                Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL"));

                                }
                                else
                                {
                                    lblTipMessage.Text = string.Format(Consts.GetLangHelperInstance().GetValueByKey("FrmMain_lblTipMessage"));
                                }
                                pnlCopy.Visible = true;
                                lblCopy.Visible = true;

                            }
                            else
                            {
                                // Argument {0} is the login account's bank account; {1} to {3} are
                                // the account name, bank name and account number of the first
                                // shown row.
                                lblTipMessage.Text = string.Format(Consts.GetLangHelperInstance().GetValueByKey("BankAccountTip1"), bankaccount, accountName, bankName, account);
                                pnlCopy.Visible = true;
                                lblCopy.Visible = true;
                            }


                            //先解绑 再绑定
                            if (Consts.Instance.GetAppSettingHasSscrollBar())//有滚动条
                            {
                                // In scroll mode the label grows to its text and panel1 scrolls.
                                // Wheel turns over panel1 go through Panel_MouseWheel, and the
                                // label's wheel handler moves focus to panel1.
                                panel1.MouseWheel -= Panel_MouseWheel;
                                panel1.MouseWheel += Panel_MouseWheel;

                                lblTipMessage.MouseWheel -= label_MouseEnter;
                                lblTipMessage.MouseWheel += label_MouseEnter;

                                panel1.AutoScroll = true;
                                lblTipMessage.AutoSize = true;
                                lblTipMessage.Dock = DockStyle.Top;
                            }
                            else//无滚动条
                            {
                                // Without scrolling the label takes a fixed size. Show-all mode
                                // fits the banner to the text: a preferred height of 40 gives
                                // panel1 40 and pnlTip 43. Otherwise the label keeps its designer
                                // size and AutoEllipsis cuts long text.
                                lblTipMessage.AutoSize = false;

                                if (Consts.Instance.GetAppSettingHasShowAllTip())
                                {

                                    panel1.Height = lblTipMessage.PreferredHeight;

                                    pnlTip.Height = lblTipMessage.PreferredHeight + 3;
                                    lblTipMessage.Dock = DockStyle.Fill;

                                }
                                else
                                {
                                    lblTipMessage.Dock = DockStyle.None;
                                }


                            }
                            pnlTip.Visible = true;
                            picMessage.Visible = true;
                        }
                        else
                        {
                            pnlTip.Visible = false;
                            picMessage.Visible = false;
                            pnlCopy.Visible = false;
                            lblCopy.Visible = false;
                        }

                    });
                }
                // Runs after the finally on the load thread, also after a failed load;
                // SetVerticalScroll posts its work to the window's thread.
                hasInit = true;

                // The new rows may have shown or hidden the list's scroll bar, which changes the
                // list width.
                SetVerticalScroll();
            }
        }

        private void Cbbi_RefBondList()
        {
            // A row asks for a full reload, which also resets paging to page 1.
            Init();
        }

        /// <summary>
        /// 展示是否完成支付信息
        /// </summary>
        private void Cbbi_LoadPayFrmStatus(string orderNo, string payUrl)
        {
            try
            {
                //是否使用浏览器 以及 浏览器类型
                if (Consts.Instance.GetAppSettingsUseBrowser())
                {
                    // "00" opens the URL with the shell's default handler, while "01", "02" and
                    // "03" name a browser. The check on "01" starts a new if chain, so "00"
                    // matches none of the later branches.
                    if (Consts.Instance.useBrowserType == "00")
                    {
                        System.Diagnostics.Process.Start(payUrl);
                    }
                    if (Consts.Instance.useBrowserType == "01")
                    {
                        //获取 url 强制使用IE打开
                        System.Diagnostics.Process.Start("iexplore.exe", payUrl);
                    }
                    //获取 url 强制使用EDGE打开
                    else if (Consts.Instance.useBrowserType == "02")
                    {
                        System.Diagnostics.Process.Start("msedge", payUrl);
                    }
                    else if (Consts.Instance.useBrowserType == "03")
                    {
                        //查看系统版本 判断浏览器
                        ManagementObjectSearcher ms = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
                        // Only the first operating system entry is read, because the loop breaks
                        // after it. A version starting 6.1 or 6.2 opens Internet Explorer and 10.0
                        // opens Edge; any other version opens nothing.
                        foreach (ManagementObject systemInfo in ms.Get())
                        {
                            ManagementObject obj = systemInfo;
                            object version = obj.GetPropertyValue("Version");
                            if (version.ToString().StartsWith("6.1"))
                            {
                                // 打印操作系统版本号
                                LogHelper.WriteLog("操作系统： Windows 7");
                                System.Diagnostics.Process.Start("iexplore.exe", payUrl);
                            }
                            else if (version.ToString().StartsWith("6.2"))
                            {
                                // 打印操作系统版本号
                                LogHelper.WriteLog("操作系统： Windows 8/8.1");
                                System.Diagnostics.Process.Start("iexplore.exe", payUrl);
                            }
                            else if (version.ToString().StartsWith("10.0"))
                            {
                                // 打印操作系统版本号
                                LogHelper.WriteLog("操作系统： Windows 10或11");
                                System.Diagnostics.Process.Start("msedge", payUrl);
                            }
                            break;
                        }
                    }
                }
                else
                {
                    //获取 url  默认使用EDGE打开
                    System.Diagnostics.Process.Start("msedge", payUrl);
                }
                //完成支付没有
                if (FrmMessageBox.FrmMessage.Show(Consts.GetLangHelperInstance().GetValueByKey("shifouwanchengzhifu", "是否完成支付？"), Consts.GetLangHelperInstance().GetValueByKey("tishixinxi", "提示信息"), FrmMessageType.YesNo) == DialogResult.Yes)
                {
                    //再次查看支付状态
                    this.Init();
                }
            }
            catch (Exception ex)
            {
                // Browser start and WMI errors land here and skip the "payment done?" question, so
                // the list is not reloaded.
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessageBox.FrmMessage.ShowModal(ex.Message);
            }
        }

        private void SetEnabled(bool enabled)
        {
        }

        private void Cbbi_Pay(string price, string account, string stageId)
        {
            WELRITEC.ShoppingCartAndOrder.FrmMain.Instance.AccountId = account;
            // Removing before adding keeps at most one subscription;
            // ShoppingCartOrder_CallbackMessage also removes itself after its first callback.
            Consts.Instance.ShoppingCartOrder.CallbackMessage -= ShoppingCartOrder_CallbackMessage;
            Consts.Instance.ShoppingCartOrder.CallbackMessage -= ShoppingCartOrder_CallbackMessage;
            Consts.Instance.ShoppingCartOrder.CallbackMessage += ShoppingCartOrder_CallbackMessage;

            // Payment goes through the shared shopping-cart module using
            // Consts.TenderProjectPacks, the project last passed to Init(TenderProjectPacks), not
            // this form's tenderProjectPacks field.
            Consts.Instance.ShoppingCartOrder.LoadPayInfoFrm(Consts.TenderProjectPacks.TenderNoNumber, Consts.TenderProjectPacks.TenderId,
                    stageId, "00", "02", "WELRITEC.BidBond", account, "");

        }

        private void ShoppingCartOrder_CallbackMessage(string appName)
        {
            // Reloads only for answers from this module or the bidding-document module. Any other
            // app name, or a null or empty one, leaves the list alone but still ends the
            // subscription.
            if (!string.IsNullOrEmpty(appName) && (appName.Equals("WELRITEC.BidBond") || appName.Equals("WELRITEC.BiddingDocumentInfoV2")))
            {
                Init();
            }
            Consts.Instance.ShoppingCartOrder.CallbackMessage -= ShoppingCartOrder_CallbackMessage;
        }

        public override void Refresh()
        {
            // While Enabled is changing, Refresh only repaints. At any other time it reloads the
            // list, which is also what the empty-list warning's retry calls.
            if (enabledChanging)
            {
                base.Refresh();
                return;
            }
            Init();
        }

        private bool enabledChanging;

        /// <summary>
        /// Mono repaints a control whose Enabled changes through Refresh (Windows invalidates it): a modal
        /// dialog over the page, which disables it, reloaded the list here and took away the row that had
        /// opened the dialog (关联流水's answer then went to a disposed row). That repaint stays a repaint.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The flag is cleared in finally so an exception in the base handler cannot leave
            // Refresh stuck as a plain repaint.
            enabledChanging = true;
            try
            {
                base.OnEnabledChanged(e);
            }
            finally
            {
                enabledChanging = false;
            }
        }

        private void Cbbi_ShowPayInfo(BidCashDepositInfo bcdi, bool isReturn = false, string transferType = null)
        {
            // Config value "01" chooses the FrmShowPayInfozhny dialog, and any other value uses
            // FrmShowPayInfo. Both are shown modally with this form as owner and reload the list
            // when they raise refreshMainDataEvent.
            if (Common.Consts.Instance.IsNeedBankInfoFuction() == "01")
            {
                WELRITEC.BidBond.View.Controls.FrmShowPayInfozhny frmShowPayInfo = new WELRITEC.BidBond.View.Controls.FrmShowPayInfozhny();
                frmShowPayInfo.Init(bcdi, null);
                frmShowPayInfo.isReturn = isReturn;
                frmShowPayInfo.refreshMainDataEvent += FrmShowPayInfozhny_refreshMainDataEvent;
                frmShowPayInfo.ShowDialog(this);
                return;
            }
            WELRITEC.BidBond.View.Controls.FrmShowPayInfo pay = new WELRITEC.BidBond.View.Controls.FrmShowPayInfo();
            pay.Init(bcdi, null);
            pay.isReturn = isReturn;
            pay.refreshMainDataEvent -= CtrlSubmitBidBond_ClosedForm;
            pay.refreshMainDataEvent += CtrlSubmitBidBond_ClosedForm;
            pay.ShowDialog(this);
        }

        private void FrmShowPayInfozhny_refreshMainDataEvent()
        {
            this.Init();
        }

        private void ShowSubmit(BidCashDepositInfo bcdi, string transferType)
        {
            var form = new Controls.CtrlSubmitBidBond();
            form.ClosedForm -= CtrlSubmitBidBond_ClosedForm;
            form.ClosedForm += CtrlSubmitBidBond_ClosedForm;
            form.Init(bcdi, transferType);
            form.ShowDialog(this);
            // ShowDialog does not dispose a form when it closes, so it is disposed here after the
            // dialog returns; its ClosedForm event has already reloaded the list.
            form.Dispose();
        }

        private void CtrlSubmitBidBond_ClosedForm()
        {
            Init();
        }

        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
        }

        #region IProjectDetails 成员

        public new void Init(ProjectService.Model.TenderProjectPacks tenderProjectPacks)
        {
            // While a load is running, the new project is ignored.
            if (isIniting)
            {

            }
            else
            {
                // A null project keeps the field's earlier value, but Consts.TenderProjectPacks is
                // still set to null.
                if (tenderProjectPacks != null)
                {
                    this.tenderProjectPacks = tenderProjectPacks;
                }
                Consts.TenderProjectPacks = tenderProjectPacks;
            }
        }

        public bool IsBusy
        {
            get { return false; }
        }

        public ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                // Each read returns a new, empty ProjectDetailInfoNavi; the setter does not store
                // its value.
                return new ProjectDetailInfoNavi();
            }
            set
            {
                // Only a value with a plugin name renames the page title; label1's SizeChanged
                // then moves the refresh label and help icon.
                if (value != null && !string.IsNullOrEmpty(value.PluginName))
                {

                    label1.Text = value.ProjectDetailInfoNaviName;

                }
            }
        }

        public event ReceviceMessageHandle ReceviceMessage;


        public string PluginName
        {
            get { return "BidGuee"; }
        }

        #endregion

        #region IProjectDetails 成员

       

        public void RefreshData()
        {
            Init();
        }

        public void SendMessage(BroadcastMsgForPM msg)
        {
            if (msg != null)
            {
                switch (msg.Data)
                {
                    // The host's "Exit" message aborts the running load; other messages are
                    // ignored.
                    case "Exit":
                        if (threadInit != null)
                        {
                            threadInit.Abort();
                        }

                        break;

                }
            }
        }

        #endregion

        private void lblRefresh_Click(object sender, EventArgs e)
        {
            Init();
        }

        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            // SetVerticalScroll posts its work; the rest of this handler runs through
            // ControlInvoke.
            this.SetVerticalScroll();
            FormController.Instance.ControlInvoke(this, () =>
            {
                // Both overlays are centred as in ShowLoading. For the designer's 1064 x 735 form,
                // the loading box lands at (429, 343) and the no-data panel at (432, 309).
                this.pnlFormLoading.Location = new Point((this.Width - pnlFormLoading.Width) / 2, (this.Height - pnlFormLoading.Height) / 2);
                this.pnlFormNoData.Location = new System.Drawing.Point((Width - pnlFormNoData.Width) / 2, (Height - pnlFormNoData.Height) / 2);

                //是否允许显示账户信息
                if (Consts.Instance.GetBankAccountInfo())
                {
                    if (Consts.Instance.GetAppSettingHasShowAllTip())
                    {
                        // The label fills the banner beside the two 36-pixel button panels: 1064 -
                        // 36 - 36 = 992. Then panel1 takes the label's preferred height, and the
                        // banner takes it plus 3.
                        lblTipMessage.Width = pnlTip.Width - panel15.Width - pnlCopy.Width;
                        this.panel1.Height = lblTipMessage.PreferredHeight;
                        this.pnlTip.Height = lblTipMessage.PreferredHeight + 3;
                    }
                }
            });
            // Keeps the refresh label 6 pixels right of the title and the help icon 8 pixels right
            // of the refresh label. With the title at x 12 and 79 wide, the refresh label lands at
            // 97.
            this.lblRefresh.Location = new Point(this.label1.Location.X + label1.Width + 6, lblRefresh.Location.Y);
            //保证金说明
            picMessage.Left = lblRefresh.Right + 8;
        }

        /// <summary>
        /// 设置垂直滚动条
        /// 解决tlpBidBondList中的每一项宽度与滚动条是否显示相关连的问题
        /// </summary>
        private void SetVerticalScroll()
        {
            // Posted to the window's thread, so it can be called from the load thread without
            // waiting there.
            FormController.Instance.ControlBeginInvoke(this, () =>
            {
                // With the scroll bar shown, the list takes pnlMain's full width; otherwise it is
                // 20 narrower, so a 1064 panel gives 1044.
                if (tlpBidBondList.VerticalScroll.Visible)
                {
                    tlpBidBondList.Width = pnlMain.Width;
                }
                else
                {
                    tlpBidBondList.Width = pnlMain.Width - 20;
                }
            });
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 界面显示时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            Init();
        }

        private void label1_SizeChanged(object sender, EventArgs e)
        {
            WELRITEC.FormBase.Controller.FormController.Instance.ControlInvoke(this, () =>
            {
                this.lblRefresh.Location = new Point(this.label1.Location.X + label1.Width + 6, lblRefresh.Location.Y);
                picMessage.Left = lblRefresh.Right + 8;
            });
        }


        /// <summary>
        /// 解决多控件嵌套时闪烁的问题
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 extended style WS_EX_COMPOSITED, which paints the window
                // and its children double-buffered; OR-ing keeps the base styles.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void ctrlPaging_SizeChanged(object sender, EventArgs e)
        {
            ctrlPaging.Visible = false;
            ctrlPaging.Refresh();

            // Right-aligns the pager 6 pixels from pnlTop's edge; a 256-wide pager in a 1064-wide
            // bar sits at x 802.
            ctrlPaging.Location = new Point(pnlTop.Width - 6 - ctrlPaging.Width, ctrlPaging.Location.Y);

            // The pager ends visible after every resize, even if it was hidden before.
            ctrlPaging.Visible = true;
            ctrlPaging.Refresh();
        }

        private void picMessage_Click(object sender, EventArgs e)
        {
            // The help icon toggles the banner, while the close icon only hides it.
            pnlTip.Visible = !pnlTip.Visible;
        }

        private void picCloseTip_Click(object sender, EventArgs e)
        {
            pnlTip.Visible = false;
        }

        /// <summary>
        /// 点击后跳转对应的 温馨提示
        /// </summary>
        private void lblTipMessage_Click(object sender, EventArgs e)
        {
            try
            {
                //是否允许显示银行账户信息
                if (Consts.Instance.GetBankAccountInfo())
                {
                    // With jumping enabled, a click opens ClickedTipURL in a browser chosen as for
                    // the payment page. Otherwise the banner text is copied to the clipboard.
                    if (!string.IsNullOrEmpty(lblTipMessage.Text))
                    {

                        //允许用户点击后跳转浏览器
                        if (Consts.Instance.GetAppSettingHasJumpPages())
                        {
                            if (string.IsNullOrEmpty(Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL")))
                            {
                                FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("URLEmpty", "网站地址为空，请确认是否有网站地址！"));
                                return;
                            }
                            // This notice is shown before any browser is started.
                            FrmMessageBox.FrmMessage.Show(Consts.GetLangHelperInstance().GetValueByKey("CopySucceedAndWillJump", "网站地址复制成功！即将打开浏览器并跳转！"));
                            {
                                //是否使用浏览器 以及 浏览器类型
                                if (Consts.Instance.GetAppSettingsUseBrowser())
                                {
                                    // Same browser choice as Cbbi_LoadPayFrmStatus, with
                                    // ClickedTipURL as the address.
                                    if (Consts.Instance.useBrowserType == "00")
                                    {
                                        System.Diagnostics.Process.Start(Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL"));
                                    }


                                    if (Consts.Instance.useBrowserType == "01")
                                    {
                                        //获取 url 强制使用IE打开
                                        System.Diagnostics.Process.Start("iexplore.exe", Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL"));
                                    }
                                    //获取 url 强制使用EDGE打开
                                    else if (Consts.Instance.useBrowserType == "02")
                                    {
                                        System.Diagnostics.Process.Start("msedge", Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL"));
                                    }
                                    else if (Consts.Instance.useBrowserType == "03")
                                    {
                                        //查看系统版本 判断浏览器
                                        ManagementObjectSearcher ms = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
                                        foreach (ManagementObject systemInfo in ms.Get())
                                        {
                                            ManagementObject obj = systemInfo;
                                            object version = obj.GetPropertyValue("Version");
                                            if (version.ToString().StartsWith("6.1"))
                                            {
                                                // 打印操作系统版本号
                                                LogHelper.WriteLog("操作系统： Windows 7");
                                                System.Diagnostics.Process.Start("iexplore.exe", Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL"));
                                            }
                                            else if (version.ToString().StartsWith("6.2"))
                                            {
                                                // 打印操作系统版本号
                                                LogHelper.WriteLog("操作系统： Windows 8/8.1");
                                                System.Diagnostics.Process.Start("iexplore.exe", Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL"));
                                            }
                                            else if (version.ToString().StartsWith("10.0"))
                                            {
                                                // 打印操作系统版本号
                                                LogHelper.WriteLog("操作系统： Windows 10或11");
                                                System.Diagnostics.Process.Start("msedge", Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL"));
                                            }
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    //获取 url  默认使用EDGE打开
                                    System.Diagnostics.Process.Start("msedge", Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL"));
                                }
                            }
                        }
                        else
                        {  //复制公司银行账户信息
                            Clipboard.SetText(lblTipMessage.Text);
                            FrmMessageBox.FrmMessage.Show("复制成功！");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure with jumping enabled, the address itself goes to the clipboard, and
                // the error text tells the user to open it by hand.
                LogHelper.WriteLog(Consts.GetLangHelperInstance().GetValueByKey("JumpFailed", "复制失败！"), ex);
                //复制网站地址
                if (Consts.Instance.GetAppSettingHasJumpPages())
                {
                    Clipboard.SetText(Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL"));
                    FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("JumpFailedError", "跳转网站地址发生错误：") + ex.Message + Consts.GetLangHelperInstance().GetValueByKey("JumpPageVoluntarily", "已将网站地址复制到剪切板，可自行打开浏览器进行跳转"));
                }
                else
                {
                    FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("CopyFailedError", "复制发生错误！") + ex.Message);
                }
            }
        }

        private void lblCopy_Click_1(object sender, EventArgs e)
        {
            try
            {


                // Copies the banner text only while bank account info is enabled and the text is
                // not empty.
                if (Consts.Instance.GetBankAccountInfo())
                {
                    if (!string.IsNullOrEmpty(lblTipMessage.Text))
                    {
                        Clipboard.SetText(lblTipMessage.Text);
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("fuzhichenggong", "复制成功"), MessageBoxButtons.OK);
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("复制保证金说明失败!", ex);
                FrmMessage.Show("复制失败!" + ex.Message);
            }
        }

        private void Panel_MouseWheel(object sender, MouseEventArgs e)
        {
            // A step is taken only when the scroll bar shows, and not for a positive Delta at
            // value 0 or a negative Delta when the value equals the one recorded after the
            // previous step.
            if (((Panel)sender).VerticalScroll.Visible && !(((Panel)sender).VerticalScroll.Value == 0 && e.Delta > 0) && !(((Panel)sender).VerticalScroll.Value == lastRightPanelVerticalScrollValue && e.Delta < 0))
            {
                // A positive Delta adds 50 to the scroll value and a negative one subtracts 50.
                if (e.Delta > 0)
                {
                    ((Panel)sender).VerticalScroll.Value += 50;

                }
                else if (e.Delta < 0)
                {
                    ((Panel)sender).VerticalScroll.Value -= 50;
                }
                // Recorded so the next wheel turn can compare against it.
                lastRightPanelVerticalScrollValue = ((Panel)sender).VerticalScroll.Value;
                ((Panel)sender).Refresh();
                ((Panel)sender).Invalidate();
                ((Panel)sender).Update();
            }
        }


        /// <summary>
        /// Replaces the designer captions with text from the language helper; the second argument
        /// of each call is the same text as the designer caption.
        /// </summary>
        private void Initializelanguage()
        {

            /*文本资源*/
            label1.Text = Consts.GetLangHelperInstance().GetValueByKey("toubiaobaozhengjin", "投标保证金");
            lblRefresh.Text = Consts.GetLangHelperInstance().GetValueByKey("shuaxin", "刷新");
            lblCopy.Text = Consts.GetLangHelperInstance().GetValueByKey("fuzhi", "复制");
            label2.Text = Consts.GetLangHelperInstance().GetValueByKey("meiyoushuju", "没有数据!");
            lblLoadingText.Text = Consts.GetLangHelperInstance().GetValueByKey("jiazaishujuzhong", "加载数据中...");

        }



        void label_MouseEnter(object sender, EventArgs e)
        {
            // Focus moves to panel1, the control whose MouseWheel is wired to Panel_MouseWheel, so
            // later wheel turns reach that handler.
            panel1.Focus();
        }

    }
}
