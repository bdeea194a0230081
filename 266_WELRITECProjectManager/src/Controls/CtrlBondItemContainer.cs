/*
 * A scrollable list that fetches a tender project's deposit records on a worker thread and shows
 * one CtrlBondItem per record. LoadData stores the project and starts the thread.
 * GetCashDepositInfo calls the service, then marshals back to the UI thread with Invoke to either
 * build the rows or report that nothing came back. _bidCashDepositInfoList is written on the
 * worker thread and read inside the Invoke callback. Completion events from the rows are forwarded
 * through this control's own OnPayCashDepositComplete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.ProjectManager.Controls
{
    /// <summary>
    /// 保证金凭证列表
    /// </summary>
    public class CtrlBondItemContainer : System.Windows.Forms.UserControl
    {
        #region 属性成员
        /// <summary>
        /// Set by GetCashDepositInfo. Null means the service call failed; LoadCashDepositData
        /// expects at least one entry.
        /// </summary>
        private List<WELRITEC.BidPayService.Model.BidCashDepositInfo> _bidCashDepositInfoList = null;
        /// <summary>
        /// Holds only the most recently created row, since each new row overwrites it.
        /// </summary>
        private CtrlBondItem ctrlCashDeposit = null;
        private WELRITEC.ProjectService.Model.TenderProjectPacks _tenderProjectPacks;
        private WELRITEC.BidPayService.IBidPayService _bidPayService = WELRITEC.BidPayService.BidPayServiceFactory.GetBidPayService();
        #endregion

        #region 构造函数
        public CtrlBondItemContainer()
        {
            InitializeComponent();
            // The panel's wheel scrolling is replaced by pnlContent_MouseWheel.
            pnlContent.MouseWheel += new MouseEventHandler(pnlContent_MouseWheel);
        }

        #endregion

        #region 保证金凭证加载
        /// <summary>
        /// Must run on the UI thread with _tenderProjectPacks set and a non-empty list.
        /// GetCashDepositInfo only calls it after checking the count.
        /// </summary>
        public void LoadCashDepositData(object obj)
        {
            this.SuspendLayout();
            picLoading.Visible = true;
            try
            {
                //加载数据检测
                for (int i = pnlContent.Controls.Count - 1; i >= 0; i--)
                    pnlContent.Controls[i].Dispose();
                // The reverse loop above disposes the old rows, since disposing a child removes it
                // from the collection. Clear then empties whatever is left.
                pnlContent.Controls.Clear();
                pnlContent.Visible = false;

                // Projects with packs get one row per record. Otherwise only the first record is
                // shown.
                bool isPack = _tenderProjectPacks.HasPack;
                if (isPack)
                {
                    foreach (WELRITEC.BidPayService.Model.BidCashDepositInfo cashDepositInfo in _bidCashDepositInfoList)
                    {
                        ctrlCashDeposit = new Controls.CtrlBondItem(cashDepositInfo, _tenderProjectPacks);
                        ctrlCashDeposit.OnPayCashDepositComplete += new EventHandler(ctrlCashDeposit_OnPayCashDepositComplete);
                        // With Dock Top, later-added controls dock above earlier ones, so records
                        // A, B, C appear with C at the top.
                        ctrlCashDeposit.Dock = DockStyle.Top;
                        // For example, PackCode "01" and PackName "Lot" give the title "[01]Lot".
                        ctrlCashDeposit.lblTitle.Text = "[" + cashDepositInfo.PackCode + "]" + cashDepositInfo.PackName;
                        pnlContent.Controls.Add(ctrlCashDeposit);
                    }
                }
                else
                {
                    ctrlCashDeposit = new Controls.CtrlBondItem(_bidCashDepositInfoList[0], _tenderProjectPacks);
                    ctrlCashDeposit.Dock = DockStyle.Top;
                    ctrlCashDeposit.OnPayCashDepositComplete += new EventHandler(ctrlCashDeposit_OnPayCashDepositComplete);
                    ctrlCashDeposit.lblTitle.Text = _bidCashDepositInfoList[0].TenderName;
                    pnlContent.Controls.Add(ctrlCashDeposit);
                }
                // Reached only when no exception occurs. On failure the loading image stays
                // visible, though finally still shows the panel.
                picLoading.Visible = false;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so callers see no error.
                Comm.Library.LogHelper.WriteLog("LoadCashDepositData:", ex);
            }
            finally
            {
                pnlContent.Visible = true;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Re-raises with null arguments, matching how the row raises it.
        /// </summary>
        private void ctrlCashDeposit_OnPayCashDepositComplete(object sender, EventArgs e)
        {
            if (OnPayCashDepositComplete != null)
            {
                OnPayCashDepositComplete(null, null);
            }
        }

        public event EventHandler OnPayCashDepositComplete;

        /// <summary>
        /// Returns at once. The records arrive later, through GetCashDepositInfo on a new thread.
        /// </summary>
        public void LoadData(WELRITEC.ProjectService.Model.TenderProjectPacks tenderProjectPacks)
        {
            _tenderProjectPacks = tenderProjectPacks;
            System.Threading.Thread th = new System.Threading.Thread(GetCashDepositInfo);
            th.Start();
        }

        /// <summary>
        /// Runs on the worker thread and touches controls only through Invoke. If the handle does
        /// not exist yet, the fetch still runs but nothing is shown.
        /// </summary>
        private void GetCashDepositInfo()
        {
            if(this.IsHandleCreated)
                this.Invoke(new MethodInvoker(() =>
                {
                    picLoading.Visible = true;
                }));
            string lInfo = "";
            try
            {
                // lInfo receives the service's message by ref and is logged when no records come
                // back.
                _bidCashDepositInfoList = _bidPayService.GetBidCashDepositInfoList(Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, Consts.MeberShip.LoginAccount.LoginAccountPassword, _tenderProjectPacks.TenderNo, _tenderProjectPacks.StageType, _tenderProjectPacks.TenderNoNumber,"",ref lInfo);
            }
            catch (Exception ex)
            {
                // A failed call is treated the same as an empty result: the user sees the no-data
                // message.
                _bidCashDepositInfoList = null;
                Comm.Library.LogHelper.WriteLog("GetCashDepositInfo:", ex);
            }
            if (this.IsHandleCreated)
                this.Invoke(new MethodInvoker(() =>
                {
                    if (_bidCashDepositInfoList != null && _bidCashDepositInfoList.Count > 0)
                    {
                        LoadCashDepositData(_tenderProjectPacks);
                    }
                    else
                    {
                        picLoading.Visible = false;
                        string sMessage = "没有获取到保证金信息";
                        FrmMessage.ShowModal(sMessage);
                        Comm.Library.LogHelper.WriteLog("没有获取到保证金信息:"+lInfo);
                    }
                }));
        }
        #endregion

        #region 组件设计器生成的代码
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.PictureBox picLoading;
        #endregion

        #region 事件
        /// <summary>
        /// Delta is positive for wheel-up, so it is subtracted. For example, Value 50 with Delta
        /// 120 clamps to 0, while Value 300 with Delta -120 becomes 420.
        /// </summary>
        private void pnlContent_MouseWheel(object sender, MouseEventArgs e)
        {
            if (pnlContent.VerticalScroll.Value - e.Delta < 0)
                pnlContent.VerticalScroll.Value = 0;
            else
                pnlContent.VerticalScroll.Value += -e.Delta;
        }
        #endregion
       
        #region 组件设计器生成的代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBondItemContainer));
            this.pnlContent = new System.Windows.Forms.Panel();
            this.picLoading = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Location = new Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new Size(695, 402);
            this.pnlContent.TabIndex = 1;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.BackColor = Color.White;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new Point(320, 185);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(32, 32);
            this.picLoading.TabIndex = 81;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // CtrlBondItemContainer
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.pnlContent);
            this.MinimumSize = new Size(678, 375);
            this.Name = "CtrlBondItemContainer";
            this.Size = new Size(695, 402);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
