/*
 * Shows a pack's bid-opening results in a grid. The constructor sets the title, shows the loading
 * panel and starts a worker thread that requests the result XML from the bid-opening service,
 * passing control changes back to the UI thread. A null result closes the form with a message.
 * Non-empty text is deserialised into either the regular or the prequalification summary table,
 * and a failure shows a retry link that restarts the fetch. On load, configuration decides whether
 * the objection button shows, and a second thread may fetch the maximum limit price.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Comm.Library;
using Comm.Library.XML;
using SkinForm.FormUI;
using System.Runtime.InteropServices;
using System.Diagnostics;
using WELRITEC.ProjectManager.Model;
using System.Xml.Serialization;
using WELRITEC.ProjectService.Model;
using WELRITEC.BidOpeningService;
using WELRITEC.ProjectService;
using Comm.Controls;
// The result model and its table builder, which 266 names and does not hold: 175's. Usings of namespaces no part
// declares dropped; 266's Consts is the class WELRITEC.ProjectManager.Consts.
using BidOpeningResult = WELRITEC.BatchPacksBidOpeningV3.Model.BidOpeningResult;
using BidOpenningResultToOlv = WELRITEC.BatchPacksBidOpeningV3.BidOpenningResultToOlv;

namespace WELRITEC.ProjectManager.View.Finish
{
    public partial class FrmFinishOlv : FrmSkin
    {
        /// <summary>
        /// Set once the grid is built: true for the prequalification table, false for the regular
        /// bid-price table.
        /// </summary>
        private bool _isPrequalification = false;
        private BidOpeningResult _bidOpeningResult;
        private PackInfo _packInfo;
        /// <summary>
        /// Bid-opening stage code sent with the result request; "01" also selects the
        /// prequalification grid.
        /// </summary>
        private string _bidOpeningStageType;
        /// <summary>
        /// Stage code read by IsPrequalification; "00" switches both requests to the pack's
        /// PreStageId.
        /// </summary>
        private string _stageType;
        /// <summary>
        /// Created once per form and shared by the result thread and the limit-price thread.
        /// </summary>
        private IBidOpeningService _bidOpeningService = BidOpeningServiceFactory.GetBidOpeningService();


        private bool haspack = false;

        #region
        /// <summary>
        /// Win32 imports that the drag handlers use to move the window from its title area.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion


        /// <summary>
        /// InitializeComponent must run first because InitControlsUI writes to the designer's
        /// controls; loading then starts immediately.
        /// </summary>
        public FrmFinishOlv(PackInfo p, string bidopeningStageType, string stageType,bool HasPack)
        {
            InitializeComponent();

            this._packInfo = p;
            this._bidOpeningStageType = bidopeningStageType;
            this._stageType = stageType;
            this.haspack = HasPack;
            this.InitControlsUI();
            this.AsyncGetBidOpenningResultAndLoad();
        }

        private void InitControlsUI()
        {
            this.lblTitle.Text = _packInfo.PackNameWithCode + "的开标结果";
            pnlLoading.Visible = true;
            pnlContent.Visible = false;
        }

        private void AsyncGetBidOpenningResultAndLoad()
        {
            // Runs the blocking service request off the UI thread so the loading panel stays
            // responsive; each retry starts another thread.
            System.Threading.Thread thr = new System.Threading.Thread(new System.Threading.ThreadStart(this.GetBidOpenningResultAndLoad));
            thr.Start();
        }

        

        
        /// <summary>
        /// Runs on the worker thread, so every control change goes through BeginInvoke, because
        /// WinForms controls may only be touched from their creating thread.
        /// </summary>
        private void GetBidOpenningResultAndLoad()
        {
            try
            {
                LogHelper.WriteLog("开始获取开标结果");
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    LogHelper.WriteLog("00");
                    pnlLoading.Visible = true;
                    pnlContent.Visible = false;
                    lblTip.Text = "正在获取结果数据，请稍等...";
                    lblRetry.Visible = false;
                    // This lambda runs on the UI thread; pumping messages lets the loading panel
                    // repaint at once.
                    Application.DoEvents();
                    LogHelper.WriteLog("01");
                }));

                string lInfo = "";
                LogHelper.WriteLog("开始请求结果数据");
                string stageId = _packInfo.StageId;
                if (IsPrequalification()) 
                {
                    stageId = _packInfo.PreStageId;
                }
                string strResult = GetAllSupplierBidPriceList(_packInfo.PackCode, stageId, out lInfo);
                LogHelper.WriteLog("开始请求结果数据完成");
                // Null and empty are handled differently: null means no result exists and closes
                // the form, and only non-empty text is deserialised.
                if (strResult == null)//没有开标一览表
                {
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        MessageBox.Show("还未开标或尚未上传开标结果！");
                        this.Close();
                    }));
                    return;
                }

                if (!string.IsNullOrEmpty(strResult))
                {
                    LogHelper.WriteLog("获取结果成功--" + strResult);

                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            LogHelper.WriteLog("开始反序列化");
                            // Deserialising and grid building run on the UI thread because they
                            // fill olvFinishList; an exception here is handled inside the
                            // BeginInvoke callback, not the outer catch, so the retry link is
                            // shown from here.
                            BidOpeningResult bidOpeningResult = XmlSerializerHelper.Deserializer<BidOpeningResult>(strResult, "bidOpeningResult", "");
                            LogHelper.WriteLog("开始生成表格");
                            // The table kind depends on both codes. For example, _stageType "01"
                            // with _bidOpeningStageType "01" is fetched with StageId but still
                            // builds the prequalification table.
                            if (!IsPrequalification() && this._bidOpeningStageType != "01")//01是资格预审开标
                            {
                                LogHelper.WriteLog("开始生成表格1");
                                //先删除没有报价的供应商
                                for (int i = bidOpeningResult.SupplierList.Count - 1; i >= 0; i--)
                                {
                                    // Walking backwards means RemoveAt never shifts an unchecked
                                    // entry: for suppliers [A, B(null), C], index 2 keeps C, index
                                    // 1 removes B and index 0 keeps A.
                                    if (bidOpeningResult.SupplierList[i].BidPriceList == null)
                                    {
                                        bidOpeningResult.SupplierList.RemoveAt(i);
                                    }
                                }
                                LogHelper.WriteLog("开始生成表格2");
                                BidOpenningResultToOlv.CreateBidOpenningResultTotalGrid(bidOpeningResult, olvFinishList);
                                _isPrequalification = false;
                            }
                            else
                            {
                                LogHelper.WriteLog("开始生成表格3");
                                BidOpenningResultToOlv.CreatePrequalificationBidOpenningResultTotalGrid(bidOpeningResult, olvFinishList);
                                _isPrequalification = true;
                            }
                            LogHelper.WriteLog("开始生成表格 完成");
                            // The content replaces the loading panel only after the grid is built
                            // without error.
                            pnlLoading.Visible = false;
                            pnlContent.Visible = true;
                        }
                        catch (Exception e)
                        {
                            LogHelper.WriteLog(e.Message, e);
                            MessageBox.Show(e.Message + e.StackTrace);
                            pnlLoading.Visible = true;
                            pnlContent.Visible = false;
                            lblRetry.Visible = true;
                        }
                    }));
                }
            }
            catch (Exception err)
            {
                // Errors from the service request land here, and the retry link is shown through
                // BeginInvoke.
                LogHelper.WriteLog(err.Message, err);
                try
                {
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        pnlLoading.Visible = true;
                        pnlContent.Visible = false;
                        lblRetry.Visible = true;
                    }));
                }
                catch (InvalidOperationException ex)
                {
                    // BeginInvoke throws InvalidOperationException when the form has no window
                    // handle, for example after it closes, so that case is only logged.
                    LogHelper.WriteLog(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Checks _stageType alone; the grid choice also looks at _bidOpeningStageType.
        /// </summary>
        private bool IsPrequalification()
        {
            if (_stageType == "00")
            {
                return true;
            }
            return false;
        }

        private string GetAllSupplierBidPriceList(string packCode, string stageId, out string lInfo)
        {
            // Sends the logged-in account's name, password and access token along with the pack's
            // tender identifiers and both stage codes; the caller does not read lInfo.
            return _bidOpeningService.GetAllSupplierBidPriceList(Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.LoginAccountPassword, Consts.MeberShip.LoginAccount.AccessToken, _packInfo.TenderNo, packCode, _stageType, stageId, _packInfo.TenderNoNumber, _bidOpeningStageType, out lInfo);
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        #region 拖拽窗体代码
        private void pnlTitle_MouseDown_1(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // 0x112 is WM_SYSCOMMAND and 0xF012 starts a system move from the caption, so after
            // ReleaseCapture the window follows the mouse while the button is held.
            SendMessage(base.Handle, 0x112, 0xf012, 0);
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(base.Handle, 0x112, 0xf012, 0);
        }

        private void lblRetry_Click(object sender, EventArgs e)
        {
            // Repeats the whole fetch; the worker first resets the tip text and hides this link.
            this.AsyncGetBidOpenningResultAndLoad();
        }
        #endregion

        private void FrmFinishOlv_Load(object sender, EventArgs e)
        {
            // A configuration setting decides whether the objection icon and label appear.
            if (BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsShowBidOpeningObjection())
            {
                this.picBidOpeningObjection.Visible = true;
                this.labBidOpeningObjection.Visible = true;
            }
            else
            {
                this.picBidOpeningObjection.Visible = false;
                this.labBidOpeningObjection.Visible = false;
            }
            // The limit price is fetched on its own thread so the form shows without waiting for
            // it.
            if (WELRITEC.ProjectManager.Consts.IsShowBidOpeningLimitPrice)
            {
                Thread thread = new Thread(GetLimitPrice);
                thread.Start();
            }
        }
        /// <summary>
        /// Uses the same stage-id choice as the result fetch. Any exception, including one from
        /// Invoke after the form closes, is only logged, and the limit labels stay hidden.
        /// </summary>
        private void GetLimitPrice()
        {
            string LimitPrice = "";
            try
            {
                string stageId = _packInfo.StageId;
                if (IsPrequalification())
                {
                    stageId = _packInfo.PreStageId;
                }
                string lInfo = "";
                LimitPrice = _bidOpeningService.GetMaxLimitPrice(WELRITEC.ProjectManager.Consts.MeberShip.LoginAccount.LoginAccount,
                    WELRITEC.ProjectManager.Consts.MeberShip.LoginAccount.LoginAccountPassword,
                    WELRITEC.ProjectManager.Consts.MeberShip.LoginAccount.AccessToken,
                    _packInfo.TenderNo, _packInfo.PackCode, _stageType, stageId, this._packInfo.TenderNoNumber, out lInfo);
                LogHelper.WriteLog("获取开标最高限价：" + lInfo);
                // The price appears only when text came back and is not the literal "0"; otherwise
                // only a log line is written.
                if (!string.IsNullOrEmpty(LimitPrice) && LimitPrice != "0")
                {
                    // Invoke makes the worker wait until the UI thread has updated the labels.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        lablimitImg.Visible = true;
                        labLimitPrice.Visible = true;
                        labLimitPrice.Text = "最高限价：" + LimitPrice + "元";
                    }));
                }
                else
                {
                    LogHelper.WriteLog("获取开标最高限价为空。");
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
            }
        }

        private void picBidOpeningObjection_Click(object sender, EventArgs e)
        {
            // Opens the objection form modally with the login account, this pack and haspack; both
            // the icon and the label call this handler.
            WELRITEC.BidOpeningObjection.View.FrmMain frmMain = new WELRITEC.BidOpeningObjection.View.FrmMain(Consts.MeberShip.LoginAccount, _packInfo, haspack);
            frmMain.ShowDialog();
        }
    }
}
