/*
 * Shows the virtual-account payment records of the current tender project in an ObjectListView and
 * opens follow-up dialogs from action links inside each row. The project is first stored on
 * VirtualAccountController, by Init or InitVirtualAccountPayInfo. Loading, refresh and every
 * post-dialog reload then run InitVirtualAccount through FrmLoading, which fetches the rows and
 * the invoice settings and binds them to the list. The aspect getters built in SetupColumns turn
 * each row's status codes into display text and into a set of action flags, and CellClick maps the
 * clicked flag to a dialog. CellClick also writes _currentVirtualAccountInfo, _DownloadUrl and
 * _filePath before handing work to FrmLoading, and the deferred methods read them back, so those
 * assignments must come first.
 */
using Comm.Controls.VCL;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;
using FrmMessageType = WELRITEC.BaseLibrary.FrmMessageType;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.VirtualAccount.Common;
using WELRITEC.VirtualAccount.Controller;
using WELRITEC.VirtualAccountModels;
using ObjectListViewEx;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;

namespace WELRITEC.VirtualAccount
{
    public partial class FrmVirtualAccountPayInfo : Form, IProjectDetails
    {
        #region 枚举
        /// <summary>
        /// 虚拟账户操作
        /// </summary>
        [Serializable]
        [ComVisible(true)]
        [Flags]
        enum VirtualAccountOper
        {
            /// <summary>
            /// 下载发票
            /// </summary>
            ecodownLoadInvoice = 1,
            /// <summary>
            /// 申请白名单（中标服务费）
            /// </summary>
            ecoBidFreewhiteList = 2,
            /// <summary>
            /// 申请白名单（保证金）
            /// </summary>
            ecoBondwhiteList = 4,
            /// <summary>
            /// 查看白名单（中标服务费）
            /// </summary>
            ecoLookBidFreewhiteList = 8,
            /// <summary>
            /// 查看白名单（保证金）
            /// </summary>
            ecoLookBondwhiteList = 16,
            /// <summary>
            /// 申请保函
            /// </summary>
            ecoApplyGuarantee = 32,
            /// <summary>
            /// 查看保函
            /// </summary>
            ecoLookGuarantee = 64,
            /// <summary>
            /// 撤销保函
            /// </summary>
            ecoRevokeGuarantee = 128,
            /// <summary>
            /// 退款发票确认
            /// </summary>
            ecoInvoiceConfirme = 256
        }
        #endregion
       
        #region Win32事件
        /// <summary>
        /// Win32 message and command values used with SendMessage below to let a borderless form be
        /// dragged by a control.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        /// <summary>
        /// ReleaseCapture frees the mouse capture the control took on mouse-down, so the following
        /// WM_SYSCOMMAND can start a window move.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion
        #region private member
        /// <summary>
        /// Set by CellClick just before DownloadInvoceFile runs, and read by it; together with
        /// _filePath they carry the chosen invoice URL and target path into the deferred download.
        /// </summary>
        private string _DownloadUrl;
        private string _filePath;

        /// <summary>
        /// Column objects are built in code by SetupColumns rather than in the designer; colOper's
        /// aspect getter decides which action links each row gets.
        /// </summary>
        private OLVColumn colPackCode = null;
        private OLVColumn colBankName = null;
        private OLVColumn colVirtualAccount = null;
        private OLVColumn colPayee = null;

        private OLVColumn colAmounts = null;
        private OLVColumn colPaymentInfo = null;
        private OLVColumn colInvoiceStatus = null;
        private OLVColumn colOper = null;
        
        /// <summary>
        /// Passed by ref into GetVirtualAccountPayInfo, so every reload may replace it; Load,
        /// FirstIdleAfterShown and LblSetInvoce_Click read its InvoiceFlag or pass it on.
        /// </summary>
        private VirtualAccountInvoiceInfo _virtualAccountInvoiceInfo = null;//开票信息
        /// <summary>
        /// Row last clicked in the list; SetRevokeGuarantee reads its ElgId after the confirmation
        /// dialog and FrmLoading have run.
        /// </summary>
        private VirtualAccountInfo _currentVirtualAccountInfo = null;//当前虚拟账户信息
        #endregion
        /// <summary>
        /// 报名虚拟账户缴费信息
        /// </summary>
        private List<VirtualAccountInfo> packVirtualAccountPayInfoList = null;
        /// <summary>
        /// Order matters: SetupColumns must add the columns before SetStyle loops over
        /// olvVirtualAccountPayInfo.Columns, or the header font and centring would not reach them.
        /// </summary>
        public FrmVirtualAccountPayInfo()
        {
            InitializeComponent();
            // Records where this assembly lives in Consts.StartPath, a shared static that other
            // classes of the namespace can read.
            Consts.StartPath = this.GetType().Assembly.Location;
            SetupColumns();
            SetStyle();
        }
        #region private function
        /// <summary>
        /// 初始化虚拟账户
        /// </summary>
        private void InitVirtualAccount()
        {
            // Any exception is only logged, so a failed reload leaves the list as it was and the
            // caller sees no error.
            try
            {
                string errMsg = "";
                // Cleared first so that, if the call below throws, the field does not keep the
                // previous result.
                packVirtualAccountPayInfoList = null;
                // Fetches the rows for the TenderId set through Init; the same call may also
                // replace the invoice settings through the ref argument and fill errMsg on
                // failure.
                packVirtualAccountPayInfoList = VirtualAccountController.Instance.GetVirtualAccountPayInfo(VirtualAccountController.Instance.TenderProject.TenderId, ref this._virtualAccountInvoiceInfo, ref errMsg);
                // Null and empty results are treated alike: the no-data panel is shown and errMsg
                // is logged. SetObjects is not reached, so rows from an earlier load stay in the
                // list.
                if (packVirtualAccountPayInfoList == null || packVirtualAccountPayInfoList.Count == 0)
                {
                    // Uses Invoke because this method may run off the form's thread; the form's
                    // handle must already exist for Invoke to work.
                    this.Invoke(new MethodInvoker(() => this.pnlBiddingNoData.Visible = true));
                    LogHelper.WriteLog("获取报名的所有包的虚拟账号支付信息失败！" + Environment.NewLine + errMsg);
                    return;
                }
                // InitVirtualAccount is started through FrmLoading, so it supports both cases:
                // marshal the binding onto the list's thread when needed, or bind directly.
                if (this.olvVirtualAccountPayInfo.InvokeRequired)
                {
                    this.olvVirtualAccountPayInfo.Invoke(new MethodInvoker(() =>
                    {
                        this.olvVirtualAccountPayInfo.HideSelection = false;
                        this.olvVirtualAccountPayInfo.SetObjects(packVirtualAccountPayInfoList);
                        // Selecting element 0 is guarded by the count check above; the first
                        // record becomes the highlighted row after each load.
                        olvVirtualAccountPayInfo.SelectedObject = packVirtualAccountPayInfoList[0];
                        this.olvVirtualAccountPayInfo.Refresh();
                    }));
                }
                else
                {
                    this.olvVirtualAccountPayInfo.HideSelection = false;
                    this.olvVirtualAccountPayInfo.SetObjects(packVirtualAccountPayInfoList);
                    olvVirtualAccountPayInfo.SelectedObject = packVirtualAccountPayInfoList[0];
                    this.olvVirtualAccountPayInfo.Refresh();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化虚拟账户失败", ex);
            }
        }
        /// <summary>
        /// 撤销保函
        /// </summary>
        private void SetRevokeGuarantee()
        {
            // Called through FrmLoading after CellClick has set _currentVirtualAccountInfo and the
            // user confirmed; a null current row would throw here and end in the log entry below.
            try
            {
                string errMsg = "";
                // LogoffElg returns success as a bool and puts the server's reason into errMsg on
                // failure.
                if (VirtualAccountController.Instance.LogoffElg(this._currentVirtualAccountInfo.ElgId, ref errMsg))
                {
                    // On success, the reload and the confirmation are posted to the form's thread,
                    // so the list shows the new guarantee state.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        WELRITEC.VirtualAccount.Controls.FrmLoading.GetInstance().ShowLoading("正在加载数据...", this, new MethodInvoker(InitVirtualAccount), true);
                        MessageBox.Show("撤销保函成功。");
                    }));
                    return;
                }
                else
                {
                    // On failure errMsg is appended to the shown message; no reload happens, so
                    // the row keeps its old status.
                    MessageBox.Show("撤销保失败：" + errMsg);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("撤销保函失败", ex);
            }
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmVirtualAccountPayInfo_Load(object sender, EventArgs e)
        {
            // Starts the first load of the list; the same FrmLoading call with InitVirtualAccount
            // is used by every refresh path in this form.
            WELRITEC.VirtualAccount.Controls.FrmLoading.GetInstance().ShowLoading("正在加载数据...", this, new MethodInvoker(InitVirtualAccount), true);
            // InvoiceFlag "01" switches the header link from setting invoice information to
            // viewing it; any other value, null or empty, leaves the designer text.
            if (this._virtualAccountInvoiceInfo != null && !string.IsNullOrEmpty(this._virtualAccountInvoiceInfo.InvoiceFlag) && this._virtualAccountInvoiceInfo.InvoiceFlag == "01")
            {
                this.lblSetInvoce.Text = "查看发票信息";
            }
        }

        /// <summary>
        /// Waits for Application.Idle instead of acting in OnShown, so the tip dialog opens only
        /// after the shown form has processed its pending messages.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.Idle += this.FirstIdleAfterShown;
        }

        /// <summary>
        /// Detaches itself first so the handler runs once per Shown, even though Idle fires again
        /// and again.
        /// </summary>
        private void FirstIdleAfterShown(object sender, EventArgs e)
        {
            Application.Idle -= this.FirstIdleAfterShown;
            // Same InvoiceFlag "01" test as in Load: the pay tip appears only when invoice
            // settings are already present.
            if (this._virtualAccountInvoiceInfo != null && !string.IsNullOrEmpty(this._virtualAccountInvoiceInfo.InvoiceFlag) && this._virtualAccountInvoiceInfo.InvoiceFlag == "01")
            {
                WELRITEC.VirtualAccount.Controls.FrmPayTip frm = new Controls.FrmPayTip();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// 设置样式
        /// </summary>
        private void SetStyle()
        {
            // One shared HeaderFormatStyle for all columns, so changing this font changes every
            // header.
            this.headerFormatStyle1.SetFont(new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel));
            foreach (object olvColunmObj in this.olvVirtualAccountPayInfo.Columns)
            {
                // The cast assumes every entry of Columns is an OLVColumn, which holds for the
                // columns SetupColumns adds.
                OLVColumn olvcol = olvColunmObj as OLVColumn;
                olvcol.HeaderFormatStyle = this.headerFormatStyle1;
                olvcol.HeaderTextAlign = HorizontalAlignment.Center;
            }
        }
        private void SetupColumns()
        {
            // The columns below are added through the list's Invoke, which needs its window: made here.
            IntPtr listHandle = this.olvVirtualAccountPayInfo.Handle;
            // Each column is built fully and then added inside Invoke on the list; the add order
            // fixes the on-screen column order, left to right.
            this.colPackCode = new OLVColumn();
            this.colPackCode.TextAlign = HorizontalAlignment.Center;
            this.colPackCode.Name = "pc";
            this.colPackCode.AspectName = "PackNo";
            this.colPackCode.Text = "";
            // MaximumWidth 0 keeps the pack-code column collapsed: its PackNo aspect is still held
            // by the column but takes no visible space.
            this.colPackCode.MaximumWidth = 0;
            this.olvVirtualAccountPayInfo.Invoke(new MethodInvoker(() =>
            {
                this.olvVirtualAccountPayInfo.Columns.Add(colPackCode);
            }));

            this.colVirtualAccount = new OLVColumn();
            this.colVirtualAccount.TextAlign = HorizontalAlignment.Center;
            this.colVirtualAccount.Name = "va";
            this.colVirtualAccount.Text = "虚拟账号";
            this.colVirtualAccount.Width = 200;
            // Drawn by describedTaskRendererEx1, which can wrap; the getter below returns two
            // lines joined by Environment.NewLine where it shows an account number.
            this.colVirtualAccount.Renderer = this.describedTaskRendererEx1;
            // Builds the account cell from GroupNo: "00", "02" and "03" always show a label plus
            // AccountNo, "01" (deposit) depends on the guarantee fields, and any other code gives
            // null, a blank cell.
            this.colVirtualAccount.AspectGetter = delegate(object o)
            {
                VirtualAccountInfo virtualAccountInfo = o as VirtualAccountInfo;
                if (virtualAccountInfo == null)
                {
                    return null;
                }
                switch (virtualAccountInfo.GroupNo)
                {
                    case "00":
                        return "电招平台使用费账号" + Environment.NewLine + virtualAccountInfo.AccountNo;
                    case "02":
                        return "中标服务费账号" + Environment.NewLine + virtualAccountInfo.AccountNo;
                    case "01":
                        // Deposit paid by guarantee (IsElg "01"). With both ApplyStatus and ElgId
                        // set, statuses "00", "01", "04" and "05" add the guarantee system name;
                        // other statuses show the label alone.
                        if (!string.IsNullOrEmpty(virtualAccountInfo.IsElg) && virtualAccountInfo.IsElg == "01")
                        {
                            if (!string.IsNullOrEmpty(virtualAccountInfo.ApplyStatus) && !string.IsNullOrEmpty(virtualAccountInfo.ElgId))
                            {
                                switch (virtualAccountInfo.ApplyStatus)
                                {
                                    case "00":
                                    case "01":
                                    case "04":
                                    case "05":
                                        return "保证金" + Environment.NewLine + "保函:" + virtualAccountInfo.BaoHanSystemName;
                                }
                                return "保证金";
                            }
                            else
                            {
                                // Without a guarantee application, the account number appears only
                                // after money has arrived (PayStauts "01" or "02"); an unpaid
                                // guarantee row shows just the label.
                                if (!string.IsNullOrEmpty(virtualAccountInfo.PayStauts) && (virtualAccountInfo.PayStauts == "01" || virtualAccountInfo.PayStauts == "02"))
                                {
                                    return "保证金" + Environment.NewLine + "虚拟账号:" + virtualAccountInfo.AccountNo;
                                }
                                return "保证金";
                            }
                        }
                        else
                        {
                            // Deposits not paid by guarantee always show their virtual account
                            // number.
                            return "保证金" + Environment.NewLine + "虚拟账号:" + virtualAccountInfo.AccountNo;
                        }
                    case "03":
                        return "专家费账号" + Environment.NewLine + virtualAccountInfo.AccountNo;
                }
                return null;
            };
            this.olvVirtualAccountPayInfo.Invoke(new MethodInvoker(() =>
            {
                olvVirtualAccountPayInfo.Columns.Add(colVirtualAccount);
            }));


            // Bound by AspectName to ReceivableAmount, which the user must match when paying, as
            // the header hint says.
            this.colAmounts = new OLVColumn();
            this.colAmounts.Name = "colAmounts";
            this.colAmounts.TextAlign = HorizontalAlignment.Center;
            this.colAmounts.AspectName = "ReceivableAmount";
            this.colAmounts.Text = "金额（元）";
            this.colAmounts.Width = 150;
            this.olvVirtualAccountPayInfo.Invoke(new MethodInvoker(() =>
            {
                olvVirtualAccountPayInfo.Columns.Add(colAmounts);
            }));


            this.colPayee = new OLVColumn();
            this.colPayee.TextAlign = HorizontalAlignment.Center;
            this.colPayee.Name = "p";
            this.colPayee.AspectName = "AccountName";
            this.colPayee.Text = "收款人";
            this.colPayee.Width = 250;
            this.colPayee.MinimumWidth = 200;
            this.olvVirtualAccountPayInfo.Invoke(new MethodInvoker(() =>
            {
                olvVirtualAccountPayInfo.Columns.Add(colPayee);
            }));

            this.colBankName = new OLVColumn();
            this.colBankName.Name = "bn";
            this.colBankName.TextAlign = HorizontalAlignment.Center;
            this.colBankName.AspectName = "BankName";
            this.colBankName.Text = "收款银行";
            this.colBankName.MinimumWidth = 200;
            // FillsFreeSpace makes this the column that stretches with the list; MinimumWidth 200
            // stops it from shrinking below that.
            this.colBankName.FillsFreeSpace = true;
            this.olvVirtualAccountPayInfo.Invoke(new MethodInvoker(() =>
            {
                olvVirtualAccountPayInfo.Columns.Add(colBankName);
            }));

            this.colPaymentInfo = new OLVColumn();
            this.colPaymentInfo.Name = "pi";
            this.colPaymentInfo.TextAlign = HorizontalAlignment.Center;
            this.colPaymentInfo.AspectName = "PaymentInfo";
            this.colPaymentInfo.Width = 100;
            this.colPaymentInfo.Text = "缴费状态";
            // Maps PayStauts and, for guarantee deposits, ApplyStatus to status text; codes no
            // branch matches give null, an empty cell.
            this.colPaymentInfo.AspectGetter = delegate(object o)
            {
                VirtualAccountInfo virtualAccountInfo = o as VirtualAccountInfo;
                if (virtualAccountInfo != null)
                {
                    // Only a deposit row with IsElg "01" takes the guarantee branch; all other
                    // rows use the plain payment codes at the end.
                    if (virtualAccountInfo.GroupNo == "01" && !string.IsNullOrEmpty(virtualAccountInfo.IsElg) && virtualAccountInfo.IsElg == "01")//保证金并且是电子保函
                    {
                        if (!string.IsNullOrEmpty(virtualAccountInfo.ApplyStatus) && !string.IsNullOrEmpty(virtualAccountInfo.ElgId))
                        {
                            switch (virtualAccountInfo.ApplyStatus)
                            {
                                case "00":
                                    return "已提交投保申请";
                                case "01":
                                    return "投保成功";
                                // A rejected ("02") or given-up ("03") guarantee application falls
                                // back to the payment state: PayStauts "01" or "02" wins over the
                                // application text. Example: ApplyStatus "03" with PayStauts "02"
                                // shows the partial-payment text.
                                case "02":
                                    switch (virtualAccountInfo.PayStauts)
                                    {
                                        case "01":
                                            return "已缴纳(虚拟账号)";
                                        case "02":
                                            return "部分缴纳(虚拟账号)";
                                    }
                                    return "投保审核未通过";
                                case "03":
                                    switch (virtualAccountInfo.PayStauts)
                                    {
                                        case "01":
                                            return "已缴纳(虚拟账号)";
                                        case "02":
                                            return "部分缴纳(虚拟账号)";
                                    }
                                    return "放弃投保成功";
                                case "04":
                                    return "注销保函申请中";
                                case "05":
                                    return "注销保函失败";
                            }
                        }
                        else
                        {
                            // Guarantee deposit with no application yet: the virtual-account
                            // payment codes are shown, tagged with the virtual-account suffix.
                            switch (virtualAccountInfo.PayStauts)
                            {
                                case "00":
                                    return "未缴纳";
                                case "01":
                                    return "已缴纳(虚拟账号)";
                                case "02":
                                    return "部分缴纳(虚拟账号)";
                            }
                        }
                    }
                    else
                    {
                        // Non-guarantee rows use the same "00"/"01"/"02" codes but without the
                        // virtual-account suffix.
                        switch (virtualAccountInfo.PayStauts)
                        {
                            case "00":
                                return "未缴纳";
                            case "01":
                                return "已缴纳";
                            case "02":
                                return "部分缴纳";
                        }
                    }
                }
                return null;
            };
            this.olvVirtualAccountPayInfo.Invoke(new MethodInvoker(() =>
            {
                olvVirtualAccountPayInfo.Columns.Add(colPaymentInfo);
            }));
           //开票状态
            this.colInvoiceStatus = new OLVColumn();
            this.colInvoiceStatus.Name = "colInvoiceStatus";
            this.colInvoiceStatus.TextAlign = HorizontalAlignment.Center;
            this.colInvoiceStatus.AspectName = "InvoiceStatus";
            this.colInvoiceStatus.Width = 100;
            this.colInvoiceStatus.Text = "开票状态";
            // Unlike the other getters, an unmatched InvoiceStatus (null included) yields a
            // placeholder text rather than a blank cell; only a non-VirtualAccountInfo row gives
            // null.
            this.colInvoiceStatus.AspectGetter = delegate (object o)
            {
                VirtualAccountInfo virtualAccountInfo = o as VirtualAccountInfo;
                if (virtualAccountInfo != null)
                {
                    switch (virtualAccountInfo.InvoiceStatus)
                    {
                        case "00":
                            return "未开票";
                        case "01":
                            return "已开票";
                        case "02":
                            return "开票中";
                        case "03":
                            return "开票失败";
                    }
                    return "暂无";
                }
                else
                    return null;   
            };
            this.olvVirtualAccountPayInfo.Invoke(new MethodInvoker(() =>
            {
                olvVirtualAccountPayInfo.Columns.Add(colInvoiceStatus);
            }));

            //操作
            this.colOper = new OLVColumn();
            this.colOper.TextAlign = HorizontalAlignment.Left;
            this.colOper.Name = "colOper";
            this.colOper.Width = 260;
            this.colOper.Text = "操作";
            // Each flag is registered with its icon, caption and colour; the renderer draws one
            // link per flag set in the aspect value, and CellClick receives the clicked flag as
            // HitTest.UserData.
            FlagRendererEx flagRender = new FlagRendererEx();
            flagRender.Add(VirtualAccountOper.ecodownLoadInvoice, new Bitmap(WELRITEC.VirtualAccount.Properties.Resources.xiazai), "发票下载", Color.FromArgb(18, 67, 133));
            flagRender.Add(VirtualAccountOper.ecoBidFreewhiteList, new Bitmap(WELRITEC.VirtualAccount.Properties.Resources.shezhi), "申请白名单", Color.FromArgb(18, 67, 133));
            flagRender.Add(VirtualAccountOper.ecoBondwhiteList, new Bitmap(WELRITEC.VirtualAccount.Properties.Resources.shezhi), "申请白名单", Color.FromArgb(18, 67, 133));
            flagRender.Add(VirtualAccountOper.ecoLookBidFreewhiteList, new Bitmap(WELRITEC.VirtualAccount.Properties.Resources.shezhi), "查看白名单", Color.FromArgb(18, 67, 133));
            flagRender.Add(VirtualAccountOper.ecoLookBondwhiteList, new Bitmap(WELRITEC.VirtualAccount.Properties.Resources.shezhi), "查看白名单", Color.FromArgb(18, 67, 133));
            flagRender.Add(VirtualAccountOper.ecoApplyGuarantee, new Bitmap(WELRITEC.VirtualAccount.Properties.Resources.shezhi), "缴费", Color.FromArgb(18, 67, 133));
            flagRender.Add(VirtualAccountOper.ecoRevokeGuarantee, new Bitmap(WELRITEC.VirtualAccount.Properties.Resources.shezhi), "撤销保函", Color.FromArgb(18, 67, 133));
            flagRender.Add(VirtualAccountOper.ecoLookGuarantee, new Bitmap(WELRITEC.VirtualAccount.Properties.Resources.shezhi), "查看保函", Color.FromArgb(18, 67, 133));
            flagRender.Add(VirtualAccountOper.ecoInvoiceConfirme, new Bitmap(WELRITEC.VirtualAccount.Properties.Resources.shezhi), "退款发票确认", Color.FromArgb(18, 67, 133));
            this.colOper.Renderer = flagRender;
            // Returns an OR of VirtualAccountOper flags; the enum's powers of two let several
            // actions share one cell, and null means no links.
            this.colOper.AspectGetter = delegate (object o)
            {
                VirtualAccountInfo virtualAccountInfo = o as VirtualAccountInfo;
                if (virtualAccountInfo == null)
                {
                    return null;
                }
                switch (virtualAccountInfo.GroupNo)
                {
                    case "00":
                        // Platform-fee rows get links only once invoiced (InvoiceStatus "01").
                        // Example: a non-empty RefundInvoiceConfirmStatus gives ecodownLoadInvoice
                        // | ecoInvoiceConfirme = 1 | 256 = 257.
                        if (virtualAccountInfo.InvoiceStatus == "01")
                        {
                            if (!string.IsNullOrEmpty(virtualAccountInfo.RefundInvoiceConfirmStatus))
                            {
                                return VirtualAccountOper.ecodownLoadInvoice | VirtualAccountOper.ecoInvoiceConfirme;
                            }
                            return VirtualAccountOper.ecodownLoadInvoice;
                        }
                        return null;
                    case "01"://保证金
                        if (virtualAccountInfo.IsElg == "01")//电子保函
                        {
                            // No application, a rejected ("02") or a submitted ("00") one lets the
                            // user apply again. Example: ApplyStatus "02" with a WhitelistId gives
                            // 32 | 16 = 48, apply plus view whitelist; without WhitelistId it is
                            // 32 | 4 = 36.
                            if (string.IsNullOrEmpty(virtualAccountInfo.ApplyStatus) || virtualAccountInfo.ApplyStatus == "02" || virtualAccountInfo.ApplyStatus == "00")
                            {
                                return VirtualAccountOper.ecoApplyGuarantee | (!string.IsNullOrEmpty(virtualAccountInfo.WhitelistId) ? VirtualAccountOper.ecoLookBondwhiteList : VirtualAccountOper.ecoBondwhiteList);
                            }
                            else
                            {
                                // An accepted guarantee ("01") offers viewing and revoking: 64 |
                                // 128 = 192. Any other status, such as "03", "04" or "05", offers
                                // viewing plus the whitelist link.
                                if (virtualAccountInfo.ApplyStatus == "01")
                                {
                                    return VirtualAccountOper.ecoLookGuarantee | VirtualAccountOper.ecoRevokeGuarantee ;
                                }
                                else
                                {
                                    return VirtualAccountOper.ecoLookGuarantee | (!string.IsNullOrEmpty(virtualAccountInfo.WhitelistId) ? VirtualAccountOper.ecoLookBondwhiteList : VirtualAccountOper.ecoBondwhiteList);
                                }
                            }
                        }
                        else
                        {
                            // Deposits not paid by guarantee only get the whitelist link: view
                            // when WhitelistId is set, apply otherwise.
                            return ((!string.IsNullOrEmpty(virtualAccountInfo.WhitelistId) ? VirtualAccountOper.ecoLookBondwhiteList : VirtualAccountOper.ecoBondwhiteList));
                        }
                    case "02"://中标服务费
                    case "03"://专家费
                        if (virtualAccountInfo.InvoiceStatus == "01")
                        {
                            return VirtualAccountOper.ecodownLoadInvoice;
                        }
                        return null;
                }
                return null;
            };
            this.olvVirtualAccountPayInfo.Invoke(new MethodInvoker(() =>
            {
                olvVirtualAccountPayInfo.Columns.Add(colOper);
            }));
        }

        /// <summary>
        /// Rewrites each group header into "[code]" followed by the pack name looked up with that
        /// code. Example: a header "001" becomes "[001]" plus the name GetPackNameByPackCode
        /// returns for "001" in the current project.
        /// </summary>
        private void olvVirtualAccountPayInfo_AboutToCreateGroups(object sender, CreateGroupsEventArgs e)
        {
            if (e.Groups != null && e.Groups.Count > 0)
            {
                int idx = 0;
                for (int len = e.Groups.Count; idx < len; ++idx)
                {
                    // The lookup uses the header before it is changed, since the right-hand side
                    // is evaluated before the assignment.
                    e.Groups[idx].Header = "[" + e.Groups[idx].Header + "]" + VirtualAccountController.Instance.GetPackNameByPackCode(VirtualAccountController.Instance.TenderProject, e.Groups[idx].Header);
                }
            }
        }

        #endregion
        #region 事件

        /// <summary>
        /// Starts a window drag: 0xF012 is SC_MOVE combined with HTCAPTION (0xF010 | 0x0002), so
        /// the system moves the form as if its caption were dragged.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, 0xF012, 0);
        }
        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmVirtualAccountPayInfo_Paint(object sender, PaintEventArgs e)
        {
           
                // Converts the form's own screen position to client coordinates, so the rectangle
                // starts at the window's top-left corner as seen from the client area.
                Point p = this.PointToClient(this.Location);
                // Width and height are reduced by 1 because DrawRectangle covers one pixel more
                // than its size; without this the right and bottom edges would be clipped.
                Rectangle R = new Rectangle(p.X, p.Y, this.Width - 1, this.Height - 1);
                e.Graphics.DrawRectangle(Pens.Gray, R);
            
        }

        private void olvVirtualAccountPayInfo_CellOver(object sender, CellOverEventArgs e)
        {
           
        }
        /// <summary>
        /// Clicks that miss a row end here; for other clicks the row is stored in
        /// _currentVirtualAccountInfo before any action, since SetRevokeGuarantee reads it later.
        /// </summary>
        private void olvVirtualAccountPayInfo_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }
            //获取当前选中的虚拟账号对象
            VirtualAccountInfo currentVirtualAccountInfo = e.Item.RowObject as VirtualAccountInfo;
            //当前虚拟账号
            this._currentVirtualAccountInfo = currentVirtualAccountInfo;
            // UserData is set only when the click lands on a link drawn by the operations
            // renderer; clicks elsewhere in the row just update the current row.
            if (currentVirtualAccountInfo != null && e.HitTest.UserData != null)
            {
                // The literal 1 is the value of ecodownLoadInvoice.
                if ((int)e.HitTest.UserData == 1)//下载发票
                {
                    // The suggested file name is GroupNoStr followed by the invoice suffix and
                    // ".pdf"; the user may change it in the dialog.
                    string date = currentVirtualAccountInfo.GroupNoStr + "发票.pdf";
                    SaveFileDialog dialog = new SaveFileDialog();
                    dialog.Title = "发票下载";
                    dialog.Filter = "PDF文件(*.pdf)|*.pdf";
                    dialog.FileName = date;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The URL and path are stored in fields because DownloadInvoceFile takes
                        // no arguments and runs later through FrmLoading.
                        this._DownloadUrl = currentVirtualAccountInfo.InvoiceDownUrl;
                        this._filePath = dialog.FileName;
                        WELRITEC.VirtualAccount.Controls.FrmLoading.GetInstance().ShowLoading("正在下载发票...", this, new MethodInvoker(DownloadInvoceFile), true);
                    }
                    return;
                }
                /******保证金********/
                if ((int)e.HitTest.UserData == (int)VirtualAccountOper.ecoBondwhiteList)//申请白名单
                {
                    // Applying for and viewing a deposit whitelist open the same FrmWhiteList; the
                    // list reloads only when it closes with OK.
                    WELRITEC.VirtualAccount.Controls.FrmWhiteList frmWhiteList = new Controls.FrmWhiteList();
                    frmWhiteList.initData(currentVirtualAccountInfo);
                    if (frmWhiteList.ShowDialog() == DialogResult.OK)
                    {
                        WELRITEC.VirtualAccount.Controls.FrmLoading.GetInstance().ShowLoading("正在加载数据...", this, new MethodInvoker(InitVirtualAccount), true);
                    }
                    return;
                }
                if ((int)e.HitTest.UserData == (int)VirtualAccountOper.ecoLookBondwhiteList)//查看白名单
                {
                    WELRITEC.VirtualAccount.Controls.FrmWhiteList frmWhiteList = new Controls.FrmWhiteList();
                    frmWhiteList.initData(currentVirtualAccountInfo);
                    if (frmWhiteList.ShowDialog() == DialogResult.OK)
                    {
                        WELRITEC.VirtualAccount.Controls.FrmLoading.GetInstance().ShowLoading("正在加载数据...", this, new MethodInvoker(InitVirtualAccount), true);
                    }
                    return;
                }
                /******保证金********/


                /******中标服务费********/
                if ((int)e.HitTest.UserData == (int)VirtualAccountOper.ecoBidFreewhiteList)//申请白名单
                {
                    // The bid-fee whitelist branches use FrmWhiteServiceFee; only the apply path
                    // reloads after OK, the view path never does.
                    WELRITEC.VirtualAccount.Controls.FrmWhiteServiceFee frmWhiteServiceFee = new Controls.FrmWhiteServiceFee();
                    frmWhiteServiceFee.initData(currentVirtualAccountInfo);
                    if (frmWhiteServiceFee.ShowDialog() == DialogResult.OK)
                    {
                        WELRITEC.VirtualAccount.Controls.FrmLoading.GetInstance().ShowLoading("正在加载数据...", this, new MethodInvoker(InitVirtualAccount), true);
                    }
                }
                else if ((int)e.HitTest.UserData == (int)VirtualAccountOper.ecoLookBidFreewhiteList)//查看白名单
                {
                    WELRITEC.VirtualAccount.Controls.FrmWhiteServiceFee frmWhiteServiceFee = new Controls.FrmWhiteServiceFee();
                    frmWhiteServiceFee.initData(currentVirtualAccountInfo);
                    frmWhiteServiceFee.ShowDialog();
                    return;
                }
                /******中标服务费********/




                /***************电子保函*************/
                /// <summary>
                /// 申请保函
                /// </summary>
                else if ((int)e.HitTest.UserData == (int)VirtualAccountOper.ecoApplyGuarantee)
                {
                    // ApplyStatus "00" means an application is already submitted; the user must
                    // answer Yes to apply again, any other answer stops here.
                    if (currentVirtualAccountInfo.ApplyStatus == "00")
                    {
                        DialogResult dialogResult = FrmMessage.Show("您已提交过保函申请，是否重新申请？", "取消", FrmMessageType.IsCancel);
                        if (dialogResult != DialogResult.Yes)
                            return;
                    }
                    #region 选择银行申请弹框
                    // The bank-choice dialog's result is not checked and the list is not reloaded
                    // afterwards, so new statuses show only after a refresh.
                    WELRITEC.VirtualAccount.Controls.FrmSelectGarantee frmSelectGarantee = new WELRITEC.VirtualAccount.Controls.FrmSelectGarantee(currentVirtualAccountInfo);
                    frmSelectGarantee.ShowDialog();
                    #endregion
                }
                /// <summary>
                ///     查看保函         
                /// </summary>
                else if ((int)e.HitTest.UserData == (int)VirtualAccountOper.ecoLookGuarantee)
                {

                    // While revocation is pending ("04") the guarantee view is not opened; only a
                    // notice is shown.
                    if (currentVirtualAccountInfo.ApplyStatus == "04")
                    {
                        FrmMessage.Show("注销保函申请中...");
                        return;
                    }
                    WELRITEC.VirtualAccount.Controls.FrmViewGarantee frm = new WELRITEC.VirtualAccount.Controls.FrmViewGarantee();
                    frm.initData(currentVirtualAccountInfo);
                    frm.ShowDialog();

                }
                /// <summary>
                /// 撤销保函
                /// </summary>
                else if ((int)e.HitTest.UserData == (int)VirtualAccountOper.ecoRevokeGuarantee)
                {
                    // Revoking needs explicit Yes; SetRevokeGuarantee then runs under FrmLoading
                    // using the row stored above.
                    DialogResult dialogResult = FrmMessage.Show("确定撤销保函吗？", "取消", FrmMessageType.IsCancel);
                    if (dialogResult == DialogResult.Yes)
                    {
                        WELRITEC.VirtualAccount.Controls.FrmLoading.GetInstance().ShowLoading("正在撤销保函...", this, new MethodInvoker(SetRevokeGuarantee), true);
                    }
                }
                /// <summary>
                /// 退款发票确认
                /// </summary>
                else if ((int)e.HitTest.UserData == (int)VirtualAccountOper.ecoInvoiceConfirme)
                {
                    // "02" and "03" mean the refund-invoice answer was already given, so only a
                    // notice is shown; only "01" opens the confirmation dialog, and other codes do
                    // nothing.
                    if (currentVirtualAccountInfo.RefundInvoiceConfirmStatus == "02")
                    {
                        MessageBox.Show("您已确认（没有使用发票）。");
                        return;
                    }
                    else if (currentVirtualAccountInfo.RefundInvoiceConfirmStatus == "03")
                    {
                        MessageBox.Show("您已确认（无需退款）。");
                        return;
                    }
                    else if (currentVirtualAccountInfo.RefundInvoiceConfirmStatus == "01")
                    {
                        WELRITEC.VirtualAccount.Controls.FrmRefundInvoiceConfirmStatus frmRefundInvoice = new Controls.FrmRefundInvoiceConfirmStatus();
                        frmRefundInvoice.initData(currentVirtualAccountInfo);
                        // After a confirmed answer the list reloads so RefundInvoiceConfirmStatus
                        // shows the new value.
                        if (frmRefundInvoice.ShowDialog() == DialogResult.OK)
                        {
                            WELRITEC.VirtualAccount.Controls.FrmLoading.GetInstance().ShowLoading("正在加载数据...", this, new MethodInvoker(InitVirtualAccount), true);
                        }
                    }
                }

            }

        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picClose_Click(object sender, EventArgs e)
        {
            // Closes the form.
            this.Close();
        }
        #endregion
        #region 接口实现
        /// <summary>
        /// 插件名称
        /// </summary>
        public string PluginName
        {
            get
            {
                // Fixed plugin identifier reported to the hosting project-details interface.
                return "VirtualAccount";
            }
        }

        /// <summary>
        /// 是否忙碌
        /// </summary>
        public bool IsBusy
        {
            get
            {
                // Always reports not busy, even while a FrmLoading task is running.
                return false;
            }
        }
        /// <summary>
        /// 导航信息
        /// </summary>
        public ProjectDetailInfoNavi NaviInfo { get; set; }
        /// <summary>
        /// 接收消息事件
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;
        /// <summary>
        ///  初始化
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // Stores the project on the controller singleton; InitVirtualAccount, the group header
            // lookup and the export all read it from there, so this must run before the form
            // loads.
            VirtualAccountController.Instance.TenderProject = tenderProjectPacks;
        }
        /// <summary>
        /// 报名窗体（205）打开时的公告，与 userInfo 一起交给 InitVirtualAccountPayInfo
        /// </summary>
        public WELRITEC.BiddingInfoService.Model.Bulletin bulletinInfo { get; set; }
        /// <summary>
        /// 报名窗体（205）的登录用户
        /// </summary>
        public WELRITEC.BaseModel.User.UserInfo userInfo { get; set; }
        /// <summary>
        /// 从公告初始化（报名窗体的“查看虚拟账户”，from 为 "Apply"）：公告的项目成为当前项目，
        /// 加载时按它查询虚拟账户。公告不带项目 Id，以项目编号（tenderNoNumber）查询。
        /// </summary>
        public void InitVirtualAccountPayInfo(string from)
        {
            // bulletinInfo must be set before this call, since its fields are read without a null
            // check.
            TenderProjectPacks tenderProjectPacks = new TenderProjectPacks();
            tenderProjectPacks.TenderNo = bulletinInfo.TenderNo;
            tenderProjectPacks.TenderName = bulletinInfo.TenderName;
            // Only a BulletinInfo carries TenderNoNumber and PackList; for any other Bulletin,
            // TenderId stays unset on the new project.
            WELRITEC.BiddingInfoService.Model.BulletinInfo info = bulletinInfo as WELRITEC.BiddingInfoService.Model.BulletinInfo;
            if (info != null)
            {
                tenderProjectPacks.TenderNoNumber = info.TenderNoNumber;
                // TenderNoNumber is also used as TenderId, because InitVirtualAccount queries by
                // TenderId.
                tenderProjectPacks.TenderId = info.TenderNoNumber;
                // A null PackList is skipped, so the new project keeps whatever PackInfoList it
                // was created with.
                if (info.PackList != null) tenderProjectPacks.PackInfoList = info.PackList;
            }
            Init(tenderProjectPacks);
        }
        public void RefreshData()
        {
            // Same reload path as Load and the refresh link, for callers outside the form.
            WELRITEC.VirtualAccount.Controls.FrmLoading.GetInstance().ShowLoading("正在加载数据...", this, new MethodInvoker(InitVirtualAccount), true);
        }
        /// <summary>
        /// 接收其他插件消息
        /// </summary>
        /// <param name="msg"></param>
        public void SendMessage(BroadcastMsgForPM msg)
        {
           
        }
        #endregion

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Excel文件 (*.xls, *.xlsx) | *.xls; *.xlsx";
            DialogResult dr = fileDialog.ShowDialog();
            // Only Cancel stops the export; any other dialog result goes on with the chosen file
            // name.
            if (dr == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            string filePath = fileDialog.FileName;
            // Exports the list control together with the current project; the file format follows
            // the chosen path as handled by GridOperateController.
            GridOperateController.ExportToExcel(filePath, this.olvVirtualAccountPayInfo, VirtualAccountController.Instance.TenderProject);
        }
        /// <summary>
        /// 设置开票信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblSetInvoce_Click(object sender, EventArgs e)
        {
            // Passes the current invoice settings, which may still be null if no load has filled
            // them.
            WELRITEC.VirtualAccount.Controls.FrmAddInvoice frmAddInvoice = new Controls.FrmAddInvoice();
            frmAddInvoice.initData(this._virtualAccountInvoiceInfo);
            // On OK the list reloads, so the ref argument in InitVirtualAccount can return the new
            // invoice settings, and the pay tip is shown.
            if (frmAddInvoice.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("设置发票成功。");
                WELRITEC.VirtualAccount.Controls.FrmLoading.GetInstance().ShowLoading("正在加载数据...", this, new MethodInvoker(InitVirtualAccount), true);
                WELRITEC.VirtualAccount.Controls.FrmPayTip frm = new Controls.FrmPayTip();
                frm.ShowDialog();
            }
        }

        private void OlvVirtualAccountPayInfo_GroupTaskClicked(object sender, GroupTaskClickedEventArgs e)
        {
            // Toggles the clicked group between collapsed and expanded.
            e.Group.Collapsed = !e.Group.Collapsed;
        }
        #region 发票下载
        /// <summary>
        /// 下载发票
        /// </summary>
        private void DownloadInvoceFile()
        {
            try
            {
                // Builds the transfer from the URL and path CellClick stored, authorised with the
                // logged-in account's access token.
                Comm.Library.FileTransferV3.IDownloadFile idownloadFile = WELRITEC.ProjectManagerCommonInfo.Controller.DownloadFileController.Instance.GetDownloadFileInf(this._DownloadUrl, this._filePath, WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken);
                // Handlers are removed before being added, so if the controller hands back the
                // same object each handler stays attached once.
                idownloadFile.FileTranOver -= TransOver;
                idownloadFile.FileTransferException -= TransException;
                idownloadFile.FileTranOver += TransOver;
                idownloadFile.FileTransferException += TransException;
                // Starts the transfer; its result arrives through TransOver or TransException, and
                // errors thrown while setting up are only logged.
                idownloadFile.DownFile();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("发票文件-下载失败", ex);
            }
        }
        /// <summary>
        /// 下载失败
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void TransException(Object sender, Exception exception, ref Boolean abort)
        {
            // Setting abort to true stops the transfer after the first error instead of letting it
            // go on.
            abort = true;
            // The message is sent through ControlInvoke on this form because the transfer may
            // report from another thread.
            FormBase.Controller.FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                MessageBox.Show(this, "下载发票失败" + Environment.NewLine + "[" + exception.Message + "]");
            }));
        }
        /// <summary>
        /// 下载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void TransOver(Object sender, String fileName, String url, ref Object responseData)
        {
            // Reports success on the form's thread, the same way as the failure handler.
            FormBase.Controller.FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                MessageBox.Show(this, "下载发票成功");

            }));
        }

        #endregion
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the list through the same FrmLoading path used on load.
            WELRITEC.VirtualAccount.Controls.FrmLoading.GetInstance().ShowLoading("正在加载数据...", this, new MethodInvoker(InitVirtualAccount), true);
        }
    }
}
