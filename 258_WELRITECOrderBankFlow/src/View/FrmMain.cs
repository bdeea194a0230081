using ObjectListViewEx;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.FrmMessageBox;
using WELRITEC.ObjectListViewExColumnLoad.Model;
using WELRITEC.Order.BankFlow.Controller;
using WELRITEC.Order.BankFlow.Models;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.Order.BankFlow.View
{
    /// <summary>
    /// 银行流水：与本次付款相符的到账流水（每页10条），选中一条确认后以 "selectFinish" 交给调用方关联
    /// </summary>
    public partial class FrmMain : Form
    {
        private static FrmMain _instance = null;
        private BankFlowInfo _bankFlowInfo = null;
        private ReceviceMessageHandle _receviceMessage = null;
        private int _pageNo = 1;
        private int _pages = 1;

        /// <summary>
        /// 单例窗体（关闭后重新创建）
        /// </summary>
        public static FrmMain Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new FrmMain();
                }
                return _instance;
            }
        }

        public FrmMain()
        {
            InitializeComponent();
            CustomTable table = BankFlowController.Instance.GetTableColumns();
            if (table != null && table.Columns != null)
            {
                foreach (ColumnItem item in table.Columns.Where(c => c.IsVisible).OrderBy(c => c.ColIndex))
                {
                    olvBankFlow.AllColumns.Add(new OLVColumn(item.Title, item.AspectName) { Width = item.Width, FillsFreeSpace = item.FillsFreeSpace });
                }
                olvBankFlow.RebuildColumns();
            }
        }

        public void SetTitle(ProjectDetailInfoNavi navi)
        {
            if (navi != null && !string.IsNullOrEmpty(navi.ProjectDetailInfoNaviName))
            {
                this.Text = navi.ProjectDetailInfoNaviName;
            }
        }

        /// <summary>
        /// 异步加载流水：加载完成后回调（有可关联的流水时 Result 为 true，否则 MessageDesc 说明原因）
        /// </summary>
        public void Init<T, TCallBackParam>(T t, PluginCallback<TCallBackParam>.InitCallback asyncCallback, ReceviceMessageHandle receviceMessage) where TCallBackParam : class
        {
            _receviceMessage = receviceMessage;
            _bankFlowInfo = t as BankFlowInfo;
            _pageNo = 1;
            IntPtr handle = this.Handle;
            ThreadPool.QueueUserWorkItem(o =>
            {
                string error = LoadPage();
                if (_bankFlowInfo != null)
                {
                    _bankFlowInfo.Result = string.IsNullOrEmpty(error);
                    _bankFlowInfo.MessageDesc = error;
                }
                asyncCallback?.Invoke(t as TCallBackParam);
            });
        }

        public void Init(BankFlowInfo bankFlowInfo)
        {
            _bankFlowInfo = bankFlowInfo;
            _pageNo = 1;
            LoadPage();
        }

        public void RefreshData()
        {
            LoadPage();
        }

        /// <summary>
        /// 读取当前页的流水并显示；返回错误信息（成功为空）
        /// </summary>
        private string LoadPage()
        {
            if (_bankFlowInfo == null)
            {
                return "没有付款信息！";
            }
            MessageInfo messageInfo = new MessageInfo();
            PageInfo pageInfo = new PageInfo();
            List<BidtFeeBankEntryDailyBill> bills = BankFlowController.Instance.GetBankFlowList(_bankFlowInfo, _pageNo.ToString(), pageInfo, ref messageInfo) ?? new List<BidtFeeBankEntryDailyBill>();
            int pages;
            _pages = int.TryParse(pageInfo.Pages, out pages) && pages > 0 ? pages : 1;
            ShowPage(bills);
            if (bills.Count == 0)
            {
                LogHelper.WriteLog("银行流水-没有匹配的流水：" + messageInfo.MessageDesc);
                return string.IsNullOrEmpty(messageInfo.MessageDesc) ? "没有匹配的银行流水！" : messageInfo.MessageDesc;
            }
            return "";
        }

        private void ShowPage(List<BidtFeeBankEntryDailyBill> bills)
        {
            MethodInvoker show = () =>
            {
                olvBankFlow.SetObjects(bills);
                lblPage.Text = string.Format("{0}/{1}", _pageNo, _pages);
                btnPrev.Enabled = _pageNo > 1;
                btnNext.Enabled = _pageNo < _pages;
            };
            if (InvokeRequired)
                Invoke(show);
            else
                show();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            _pageNo--;
            LoadPage();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            _pageNo++;
            LoadPage();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            BidtFeeBankEntryDailyBill bill = olvBankFlow.SelectedItem == null ? null : olvBankFlow.SelectedItem.RowObject as BidtFeeBankEntryDailyBill;
            if (bill == null)
            {
                FrmMessage.ShowModal("请选择要关联的流水！");
                return;
            }
            _receviceMessage?.Invoke(new BroadcastMsgForPM { Data = "selectFinish", ObjectData = bill });
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Its callers show it as a dialog: ended so, the windows it disabled are enabled again under Mono too.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
