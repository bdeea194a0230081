using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.BidBond.Common;
using WELRITEC.BidBond.Controller;
using WELRITEC.BidBond.View.Controls;
using WELRITEC.BidBondPayService.Model;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.Paging;
using WELRITEC.FormBase.Controller;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectManagerV2Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Management;

namespace WELRITEC.BidBond.View
{
    public partial class FrmMain : Form, WELRITEC.ProjectDetailsPlugin.IProjectDetails
    {
        private TenderProjectPacks tenderProjectPacks = null;
        private System.Threading.Thread threadInit = null;
        private bool hasInit = false;
        private bool isIniting = false;
        /// <summary>
        /// -1 means no scroll position has been recorded yet.
        /// </summary>
        private int lastRightPanelVerticalScrollValue = -1;
        /// <summary>
        /// Page size and current page are kept as strings, as the controller takes them.
        /// </summary>
        PageInfo pageInfo = new PageInfo();
        public FrmMain()
        {
            InitializeComponent();
            Initializelanguage();
            //是否使用浏览器 以及 浏览器类型
            Consts.Instance.GetAppSettingsUseBrowser();
        }

        public void Init()
        {
            ResetForm();
            ctrlPaging.Prev -= ShowPrevList;
            ctrlPaging.Prev += ShowPrevList;
            ctrlPaging.Next -= ShowNextList;
            ctrlPaging.Next += ShowNextList;
            this.InitBidBondList();

        }

        private void ResetForm()
        {
            WELRITEC.FormBase.Controller.FormController.Instance.ControlInvoke(this, () =>
            {
                InitPage();
                pnlFormNoData.Visible = false;
            });
        }

        private void ShowLoading(string message)
        {
            WELRITEC.FormBase.Controller.FormController.Instance.ControlInvoke(this, () =>
            {
                this.picLoading.Image = global::WELRITEC.BidBond.Properties.Resources.loading;
                this.lblLoadingText.Visible = true;
                this.lblRetry.Visible = false;
                // Centres the loading panel in the form. For example (1064 - 205) / 2 = 429.
                this.pnlFormLoading.Location = new Point((this.Width - pnlFormLoading.Width) / 2, (this.Height - pnlFormLoading.Height) / 2);
                this.pnlFormLoading.Visible = true;
                this.pnlFormLoading.BringToFront();
                this.pnlFormLoading.Refresh();
            });
        }

        private void HideLoading()
        {
            WELRITEC.FormBase.Controller.FormController.Instance.ControlInvoke(this, () =>
            {
                this.pnlFormLoading.Visible = false;
            });
        }
        private void InitBidBondList()
        {
            // Only one loader runs at a time. A paging click or a refresh aborts the fetch in
            // progress before a new one starts, so two threads never fill tlpBidBondList together.
            if (this.threadInit != null)
            {
                this.threadInit.Abort();
            }
            this.threadInit = new System.Threading.Thread(GetBidBondList);
            this.threadInit.IsBackground = true;
            this.threadInit.Start();
        }

        private void InitPage()
        {
            // Every Init goes back to page 1 of 10. Refreshes after payment, submit or details
            // therefore always show the first page.
            ctrlPaging.hasInit = false;
            pageInfo.PageSize = "10";// 初始化页面可以显示10条数据
            pageInfo.CurrentPage = "1";// 当前页数
        }
        private void ShowNextList(int pageIndex)
        {
            // Prev and Next keep the page and the paging state. They only reload, without
            // ResetForm.
            pageInfo.CurrentPage = pageIndex.ToString();
            InitBidBondList();
        }

        private void ShowPrevList(int pageIndex)
        {
            pageInfo.CurrentPage = pageIndex.ToString();
            InitBidBondList();
        }

        private void GetBidBondList()
        {

            string accountName = "";//账户名称(收款公司)
            string bankName = "";//开户行名称
            string account = "";//账号
            string bankaccount = Consts.MemberShip.LoginAccount.BankAccount;

            // isIniting is cleared only at the end of the try. If an exception is thrown it stays
            // true, and Init(TenderProjectPacks) keeps returning early.
            this.isIniting = true;
            // InvokeRequired is false both on the UI thread and, on this worker, before the form's
            // handle exists. In either case the load is dropped instead of touching controls from
            // the wrong thread.
            if (!this.InvokeRequired)
            {
                this.threadInit.Abort();
                return;
            }
            try
            {

                FormController.Instance.ControlInvoke(this, () =>
                {
                    FormBase.Controls.CtrlLoading.NewInstance(this).ShowLoading(Consts.GetLangHelperInstance().GetValueByKey("jiazaibaozhengjinliebiaozhong", "加载保证金列表中..."));
                });
                CommonMessage.MessageInfo messageInfo = new CommonMessage.MessageInfo();
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // The old warning and items are cleared before the fetch, so a stale page
                    // never shows next to new paging.
                    FormBase.Controls.CtrlNetWarn.Clear(this.pnlMain);
                    this.tlpBidBondList.Controls.Clear();
                });
                // tenderProjectPacks must be set through Init(TenderProjectPacks) first. pageInfo
                // is passed by ref and may be replaced with the paging the controller reports.
                // ctrlPaging.Init then uses that value.
                List<BidBondPayService.Model.BidCashDepositInfo> lstBidCashDepositInfo = BidBondController.Instance.GetSupplierBidBondListNew(this.pageInfo.PageSize, this.pageInfo.CurrentPage, tenderProjectPacks.TenderNoNumber, ref this.pageInfo, ref messageInfo);

                if (lstBidCashDepositInfo != null && lstBidCashDepositInfo.Count > 0)
                {
                    WELRITEC.FormBase.Controller.FormController.Instance.ControlInvoke(this, () =>
                    {
                        this.ctrlPaging.Visible = true;
                        this.ctrlPaging.Init(pageInfo);
                    });
                    //将订单倒序
                    lstBidCashDepositInfo.Reverse();
                    List<Control> controls = new List<Control>();
                    foreach (var bd in lstBidCashDepositInfo)
                    {
                        // Each item is created inside ControlInvoke so the control belongs to the
                        // form's UI thread. bd is a fresh variable on every foreach pass, so each
                        // closure keeps its own record.
                        WELRITEC.FormBase.Controller.FormController.Instance.ControlInvoke(this, () =>
                        {
                            CtrlBidBondItem cbbi = new CtrlBidBondItem();
                            cbbi.Dock = DockStyle.Top;
                            cbbi._bcdi = bd; //当前项信息
                            // The -= before += keeps exactly one subscription per event. The same
                            // pattern is used wherever handlers are attached below.
                            cbbi.Pay -= Cbbi_Pay;
                            cbbi.Pay += Cbbi_Pay;
                            cbbi.LoadPayFrmStatus -= Cbbi_LoadPayFrmStatus;
                            cbbi.LoadPayFrmStatus += Cbbi_LoadPayFrmStatus;
                            cbbi.Init(bd);
                            cbbi.ShowPayInfo -= Cbbi_ShowPayInfo;
                            cbbi.ShowPayInfo += Cbbi_ShowPayInfo;
                            cbbi.ShowSubmitForm -= ShowSubmit;
                            cbbi.ShowSubmitForm += ShowSubmit;
                            cbbi.RefBondList -= Cbbi_RefBondList;
                            cbbi.RefBondList += Cbbi_RefBondList;
                            controls.Add(cbbi);
                        });
                    }

                    //加载进去的单个bidbond 框 加入panel
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        // All items are added in one AddRange, so the panel lays out once rather
                        // than once per record.
                        this.tlpBidBondList.Controls.AddRange(controls.ToArray());
                    });

                    // After the Reverse, index 0 is the last record the controller returned. The
                    // tip's account fields come from that record. With no records they stay "".
                    accountName = lstBidCashDepositInfo[0].AccountName;
                    bankName = lstBidCashDepositInfo[0].BankName;
                    account = lstBidCashDepositInfo[0].Account;
                }
                else
                {
                    WELRITEC.FormBase.Controller.FormController.Instance.ControlInvoke(this, () =>
                    {
                        // The "no data" text is put before whatever message the controller
                        // returned. Retry calls Refresh, which reruns Init.
                        messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("meiyoubaozhengjinxinxi", "没有保证金信息！") + messageInfo.MessageDesc;
                        FormBase.Controls.CtrlNetWarn.NewInstance(this.pnlMain, messageInfo, new System.Action(() => { this.Refresh(); }));
                    });
                }
                this.isIniting = false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-获取保证金列表并展示失败!" + ex.Message, ex);
                // Abort from InitBidBondList or from the Exit message ends up here. Messages
                // containing this text are only logged, and no dialog is shown. The finally block
                // still runs after an abort.
                if (!ex.Message.Contains("中止线程"))
                {
                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal("初始化保证金列表信息失败!" + ex.Message);
                }
            }
            finally
            {
                // This runs after success, an empty list, a failure or an abort. The loading
                // overlay is removed and the tip area is rebuilt in every case.
                FormBase.Controls.CtrlLoading.NewInstance(this).Hide();
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // Only "03" shows the payment-choice note and shrinks the tip font to 12 px.
                    if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "03")
                    {
                        lblWXTS.Left = picMessage.Right + 8;
                        lblWXTS.Text = Consts.GetLangHelperInstance().GetValueByKey("lblWXTS", "温馨提示：保证金缴费方式可从保证金现金或保证金保险中二选其一支付。");
                        lblWXTS.Visible = true;
                        pnlTip.Height = 43;
                        lblTipMessage.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
                    }
                    //是否允许显示银行账户信息
                    if (Consts.Instance.GetBankAccountInfo())
                    {
                        // When BankAccountTip1 is empty, the generic FrmMain_lblTipMessage
                        // template is used instead. Its {0} gets ClickedTipURL only when jump
                        // pages are enabled.
                        if (string.IsNullOrEmpty(Consts.GetLangHelperInstance().GetValueByKey("BankAccountTip1")))
                        {
                            if (Consts.Instance.GetAppSettingHasJumpPages())
                            {
                                this.lblTipMessage.Text = string.Format(Consts.GetLangHelperInstance().GetValueByKey("FrmMain_lblTipMessage"), Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL"));
                            }
                            else
                            {
                                // No arguments are passed here, so this template must contain no
                                // placeholders, or string.Format throws FormatException.
                                this.lblTipMessage.Text = string.Format(Consts.GetLangHelperInstance().GetValueByKey("FrmMain_lblTipMessage"));
                            }
                            this.pnlCopy.Visible = true;
                            lblCopy.Visible = true;
                        }
                        else
                        {
                            // Placeholders: {0} login bank account, {1} account name, {2} bank
                            // name, {3} account number, all from the first shown record.
                            this.lblTipMessage.Text = string.Format(Consts.GetLangHelperInstance().GetValueByKey("BankAccountTip1"), bankaccount, accountName, bankName, account);
                            this.pnlCopy.Visible = true;
                            lblCopy.Visible = true;
                        }

                        // In scroll-bar mode the label auto-sizes and docks Top inside the
                        // scrollable panel1. Otherwise it is either fitted to its text or left
                        // undocked at its fixed size.
                        if (Consts.Instance.GetAppSettingHasSscrollBar())
                        {
                            panel1.MouseWheel -= Panel_MouseWheel;
                            panel1.MouseWheel += Panel_MouseWheel;
                            lblTipMessage.MouseWheel -= label_MouseEnter;
                            lblTipMessage.MouseWheel += label_MouseEnter;
                            this.panel1.AutoScroll = true;
                            lblTipMessage.AutoSize = true;
                            lblTipMessage.Dock = DockStyle.Top;
                        }
                        else
                        {
                            lblTipMessage.AutoSize = false;
                            if (Consts.Instance.GetAppSettingHasShowAllTip())
                            {
                                // PreferredHeight is read after AutoSize is turned off, so the
                                // panel grows to the full wrapped text. pnlTip keeps 3 px more
                                // than the label.
                                this.panel1.Height = lblTipMessage.PreferredHeight;
                                this.pnlTip.Height = lblTipMessage.PreferredHeight + 3;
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
                // hasInit is set even after a failed load.
                this.hasInit = true;
                this.SetVerticalScroll();
            }
        }

        private void Cbbi_RefBondList()
        {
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
                    // "00" and "01" are separate ifs. With "00", the default handler opens the URL
                    // and the else-if chain below matches nothing.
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
                        foreach (ManagementObject systemInfo in ms.Get())
                        {
                            ManagementObject obj = (ManagementObject)systemInfo;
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
                if (FrmMessageBox.FrmMessage.Show(Consts.GetLangHelperInstance().GetValueByKey("shifouwanchengzhifu", "是否完成支付？"), Consts.GetLangHelperInstance().GetValueByKey("tishixinxi", "提示信息"), FrmMessageBox.FrmMessageType.YesNo) == DialogResult.Yes)
                {
                    //再次查看支付状态
                    this.Init();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessageBox.FrmMessage.ShowModal(ex.Message);
            }
        }

        private void SetEnabled(bool v)
        {

        }

        /// <summary>
        /// 跳出购物车  进行订单操作
        /// </summary>
        private void Cbbi_Pay(string price, string account, string stageId)
        {
            ShoppingCartAndOrder.FrmMain.Instance.AccountId = account;

            //购物车付款回调
            Consts.Instance.ShoppingCartOrder.CallbackMessage -= ShoppingCartOrder_CallbackMessage;
            // Removing twice and adding once leaves a single subscription however many times Pay
            // fires.
            Consts.Instance.ShoppingCartOrder.CallbackMessage -= ShoppingCartOrder_CallbackMessage;
            Consts.Instance.ShoppingCartOrder.CallbackMessage += ShoppingCartOrder_CallbackMessage;

            //启动购物车
            Consts.Instance.ShoppingCartOrder.LoadPayInfoFrm(Consts.TenderProjectPacks.TenderNoNumber, Consts.TenderProjectPacks.TenderId, stageId, "00", "02", "WELRITEC.BidBond", account, "");

        }

        //购物车页面回调
        private void ShoppingCartOrder_CallbackMessage(string appName)
        {
            //刷新当前支付成功的信息
            if (!String.IsNullOrEmpty(appName) && (appName.Equals("WELRITEC.BidBond") || appName.Equals("WELRITEC.BiddingDocumentInfoV2")))
            {
                this.Init();//刷新
            }
            // The handler unsubscribes itself, so it handles one cart callback per Pay. The list
            // reloads only for the two listed app names.
            Consts.Instance.ShoppingCartOrder.CallbackMessage -= ShoppingCartOrder_CallbackMessage;
        }
        /// <summary>
        /// 触发刷新页面
        /// </summary>
        public override void Refresh()
        {
            // Refresh is routed to Init. Any caller of Control.Refresh, such as the retry in the
            // warning panel, reloads the data.
            this.Init();
        }

       

        private void Cbbi_ShowPayInfo(BidCashDepositInfo bcdi, bool isReturn = false, string transferType = null)
        {
            // "01" selects the alternate details form. Both forms trigger a reload when they
            // report a change.
            if (Common.Consts.Instance.IsNeedBankInfoFuction() == "01")
            {
                FrmShowPayInfozhny frmShowPayInfo = new FrmShowPayInfozhny();
                frmShowPayInfo.Init(bcdi, null);
                frmShowPayInfo.isReturn = isReturn;
                frmShowPayInfo.refreshMainDataEvent += FrmShowPayInfozhny_refreshMainDataEvent;
                frmShowPayInfo.ShowDialog(this);
            }
            else
            {
                FrmShowPayInfo frmShowPayInfo = new FrmShowPayInfo();
                frmShowPayInfo.Init(bcdi, null);
                frmShowPayInfo.isReturn = isReturn;
                frmShowPayInfo.refreshMainDataEvent -= CtrlSubmitBidBond_ClosedForm;
                frmShowPayInfo.refreshMainDataEvent += CtrlSubmitBidBond_ClosedForm;
                frmShowPayInfo.ShowDialog(this);
            }

        }

        private void FrmShowPayInfozhny_refreshMainDataEvent()
        {
            this.Init();
        }

        private void ShowSubmit(BidCashDepositInfo bcdi, string transferType)
        {
            // "01" selects the alternate voucher form. Closing either form reloads the list.
            if (Common.Consts.Instance.UseBRAVOVEXVoucherPaymentInfo() == "01")
            {
                CtrlSubmitBidBondzhny ctlSubmitBidBond = new CtrlSubmitBidBondzhny();
                ctlSubmitBidBond.ClosedForm -= CtrlSubmitBidBond_ClosedForm;
                ctlSubmitBidBond.ClosedForm += CtrlSubmitBidBond_ClosedForm;
                ctlSubmitBidBond.Init(bcdi, transferType);
                ctlSubmitBidBond.ShowDialog(this);
            }
            else
            {
                CtrlSubmitBidBond ctlSubmitBidBond = new CtrlSubmitBidBond();
                ctlSubmitBidBond.ClosedForm -= CtrlSubmitBidBond_ClosedForm;
                ctlSubmitBidBond.ClosedForm += CtrlSubmitBidBond_ClosedForm;
                ctlSubmitBidBond.Init(bcdi, transferType);
                ctlSubmitBidBond.ShowDialog(this);
            }

        }
        void CtrlSubmitBidBond_ClosedForm()
        {
            this.Init();
        }

        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {

        }

        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // Packs passed while a load is running are ignored. That includes the copy kept in
            // Consts.
            if (this.isIniting)
                return;
            if (tenderProjectPacks != null)
            {
                this.tenderProjectPacks = tenderProjectPacks;
            }
            // A null argument keeps the previous packs in the field, but Consts.TenderProjectPacks
            // becomes null. Cbbi_Pay reads the Consts copy.
            Consts.TenderProjectPacks = tenderProjectPacks;
        }

        public bool IsBusy
        {
            get
            {
                // Always false, including while a load is running.
                return false;
            }
        }

        public event WELRITEC.ProjectDetailsPlugin.ReceviceMessageHandle ReceviceMessage;

        public ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                // The getter returns a new empty object each time. The setter only takes the
                // title, and only when PluginName is set.
                return new ProjectDetailInfoNavi() { };
            }
            set
            {
                if (value != null && !string.IsNullOrEmpty(value.PluginName))
                {
                    this.label1.Text = value.ProjectDetailInfoNaviName;
                }
            }
        }

        public string PluginName
        {
            get { return "BidGuee"; }
        }

        #region 和外界插件交流数据
        public void RefreshData()
        {
            this.Init();
        }
        public void SendMessage(BroadcastMsgForPM msg)
        {
            if (msg != null)
            {
                switch (msg.Data)
                {
                    // Exit aborts the running loader, so it does not touch the form after the host
                    // closes it.
                    case "Exit":
                        {
                            if (this.threadInit != null)
                            {
                                this.threadInit.Abort();
                            }
                        }
                        break;
                }
            }
        }
        #endregion

        private void lblRefresh_Click(object sender, EventArgs e)
        {
            this.Init();
        }

        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            this.SetVerticalScroll();
            FormController.Instance.ControlInvoke(this, () =>
            {
                this.pnlFormLoading.Location = new Point((this.Width - pnlFormLoading.Width) / 2, (this.Height - pnlFormLoading.Height) / 2);
                this.pnlFormNoData.Location = new System.Drawing.Point((Width - pnlFormNoData.Width) / 2, (Height - pnlFormNoData.Height) / 2);

                //是否允许显示账户信息
                if (Consts.Instance.GetBankAccountInfo())
                {
                    if (Consts.Instance.GetAppSettingHasShowAllTip())
                    {
                        // Tip text width is the tip panel minus the close and copy panels. At
                        // design size that is 1064 - 36 - 36 = 992.
                        lblTipMessage.Width = pnlTip.Width - panel15.Width - pnlCopy.Width;
                        this.panel1.Height = lblTipMessage.PreferredHeight;
                        this.pnlTip.Height = lblTipMessage.PreferredHeight + 3;
                    }
                }
            });
            // The refresh label sits 6 px right of the title, for example 12 + 79 + 6 = 97. The
            // help icon sits 8 px after the refresh label.
            this.lblRefresh.Location = new Point(this.label1.Location.X + label1.Width + 6, lblRefresh.Location.Y);
            //保证金说明
            picMessage.Left = lblRefresh.Right + 8;
        }
        private void SetVerticalScroll()
        {
            FormController.Instance.ControlBeginInvoke(this, () =>
            {
                if (this.tlpBidBondList.VerticalScroll.Visible)
                {
                    this.tlpBidBondList.Width = pnlMain.Width;
                }
                else
                {
                    // The list is 20 px narrower than pnlMain while its scroll bar is hidden, and
                    // full width while it is shown.
                    this.tlpBidBondList.Width = pnlMain.Width - 20;
                }
            });
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            this.Init();
        }

        private void label1_SizeChanged(object sender, EventArgs e)
        {
            WELRITEC.FormBase.Controller.FormController.Instance.ControlInvoke(this, () =>
            {
                this.lblRefresh.Location = new Point(this.label1.Location.X + label1.Width + 6, lblRefresh.Location.Y);
                picMessage.Left = lblRefresh.Right + 8;
            });
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams _cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED. It paints the form and its children
                // double-buffered, so rebuilding the list flickers less.
                _cp.ExStyle |= 0x02000000;
                return _cp;
            }
        }

        private void ctrlPaging_SizeChanged(object sender, EventArgs e)
        {
            // The pager is hidden and shown again while it moves to 6 px from the right edge. At
            // design size that is 1064 - 6 - 256 = 802.
            this.ctrlPaging.Visible = false;
            this.ctrlPaging.Refresh();
            this.ctrlPaging.Location = new System.Drawing.Point(this.pnlTop.Width - 6 - this.ctrlPaging.Width, ctrlPaging.Location.Y);
            this.ctrlPaging.Visible = true;
            this.ctrlPaging.Refresh();
        }

        private void picMessage_Click(object sender, EventArgs e)
        {
           this.pnlTip.Visible = !this.pnlTip.Visible;
        }

        private void picCloseTip_Click(object sender, EventArgs e)
        {
          
            this.pnlTip.Visible = false;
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
                    if (!string.IsNullOrEmpty(lblTipMessage.Text))
                    {

                        //允许用户点击后跳转浏览器
                        if (Consts.Instance.GetAppSettingHasJumpPages())
                        {
                            // An empty ClickedTipURL stops here, before any process is started.
                            if (string.IsNullOrEmpty(Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL")))
                            {
                                FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("URLEmpty", "网站地址为空，请确认是否有网站地址！"));
                                return;
                            }
                            FrmMessageBox.FrmMessage.Show(Consts.GetLangHelperInstance().GetValueByKey("CopySucceedAndWillJump", "网站地址复制成功！即将打开浏览器并跳转！"));
                            {
                                //是否使用浏览器 以及 浏览器类型
                                if (Consts.Instance.GetAppSettingsUseBrowser())
                                {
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
                                            ManagementObject obj = (ManagementObject)systemInfo;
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
                            // Clipboard.SetText throws on an empty string, which the IsNullOrEmpty
                            // check above rules out.
                            Clipboard.SetText(lblTipMessage.Text);
                            FrmMessageBox.FrmMessage.Show(Consts.GetLangHelperInstance().GetValueByKey("CopyFailedError", "复制成功！"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(Consts.GetLangHelperInstance().GetValueByKey("JumpFailed", "复制失败！"), ex);
                //复制网站地址
                if (Consts.Instance.GetAppSettingHasJumpPages())
                {
                    // If opening the browser fails, the URL is put on the clipboard so the user
                    // can open it by hand.
                    Clipboard.SetText(Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL"));
                    FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("JumpFailedError", "跳转网站地址发生错误：") + ex.Message + Consts.GetLangHelperInstance().GetValueByKey("JumpPageVoluntarily", "已将网站地址复制到剪切板，可自行打开浏览器进行跳转"));
                }
                else
                {
                    FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("CopyFailedError", "复制发生错误！") + ex.Message);
                }
            }
        }
        /// <summary>
        /// 复制公司银行账户
        /// </summary>
        private void lblCopy_Click_1(object sender, EventArgs e)
        {
            try
            {
                //是否允许显示银行账户信息
                if (Consts.Instance.GetBankAccountInfo())
                {
                    if (!string.IsNullOrEmpty(lblTipMessage.Text))
                    {
                        Clipboard.SetText(lblTipMessage.Text);
                        FormBase.Controls.CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("fuzhichenggong", "复制成功"), MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("复制保证金说明失败!", ex);
                FrmMessageBox.FrmMessage.Show("复制失败!" + ex.Message);
            }
        }
        //增加滚轮
        private void Panel_MouseWheel(object sender, MouseEventArgs e)
        {
            // Delta above 0 adds 50 to Value and below 0 subtracts 50. Nothing happens while the
            // bar is hidden, at 0 with positive delta, or at the last stored value with negative
            // delta.
            if (((Panel)sender).VerticalScroll.Visible && (((Panel)sender).VerticalScroll.Value != 0 || e.Delta <= 0) && (((Panel)sender).VerticalScroll.Value != this.lastRightPanelVerticalScrollValue || e.Delta >= 0))
            {
                if (e.Delta > 0)
                {
                    ((Panel)sender).VerticalScroll.Value = ((Panel)sender).VerticalScroll.Value + 50;
                }
                else if (e.Delta < 0)
                {
                    ((Panel)sender).VerticalScroll.Value = ((Panel)sender).VerticalScroll.Value - 50;
                }
                // The -1 start value never equals a real position, so the first scroll is not
                // blocked by this check.
                this.lastRightPanelVerticalScrollValue = ((Panel)sender).VerticalScroll.Value;
                ((Panel)sender).Refresh();
                ((Panel)sender).Invalidate();
                ((Panel)sender).Update();
            }
        }

        //多语言化
        private void Initializelanguage()
        {
            label1.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("toubiaobaozhengjin", "投标保证金");
            lblRefresh.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("shuaxin", "刷新");
            lblCopy.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("fuzhi", "复制");
            label2.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("meiyoushuju", "没有数据!");
            lblLoadingText.Text = Common.Consts.GetLangHelperInstance().GetValueByKey("jiazaishujuzhong", "加载数据中...");
        }

        //鼠标悬浮
        void label_MouseEnter(object sender, EventArgs e)
        {
            // Wheel events go to the focused control. This handler is attached to the label's
            // MouseWheel, and moving focus to panel1 lets Panel_MouseWheel scroll it.
            this.panel1.Focus();
        }

       

      
    }
}
