/*
 * Shows the package bid-opening summary table for one package. The constructor localizes the fixed
 * texts, stores the controller whose PackInfo supplies the package name and number, and shows the
 * loading panel. Once the form loads, a worker thread asks the bid-opening service for the result
 * XML and retries on an empty reply. Every control change is sent back to the UI thread with
 * BeginInvoke. There the XML is deserialized, one of two grid builders fills the list, and the
 * content panel replaces the loading panel. The retry link runs the same path again. The mouse
 * handlers paint in red the columns whose header text is listed in
 * BidOpenningResultToOlv._priceItems.
 */
using ObjectListViewEx;
using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BatchPacksBidOpeningV3.Common;
using WELRITEC.BatchPacksBidOpeningV3.Model;
using WELRITEC.BidOpeningServiceV3;
using System.Threading;
using WELRITEC.FormBase;
using System.Runtime.InteropServices;

namespace WELRITEC.BatchPacksBidOpeningV3.View.Finish
{
    /// <summary>
    /// 包件式开标总表
    /// </summary>
    public partial class FrmFinishOlv : SkinForm.FormUI.FrmSkin
    {
        BatchPacksBidOpeningV3.Model.BidOpeningResult _bidOpeningResult = null;
        /// <summary>
        /// Set only on the UI thread, after a grid has been built, to record which of the two grid
        /// builders was used.
        /// </summary>
        private bool _isPrequalification = false;//资格预审标识
        IBidOpeningService _bidOpeningService = BidOpeningServiceFactory.GetBidOpeningService();

        /// <summary>
        /// Shared scratch value for localized strings. Each lookup first assigns the default text
        /// and then passes it by ref to GetValueByKey. Both the constructor and the UI-thread
        /// callbacks reuse it.
        /// </summary>
        private string langVal = "";

        private FrmFinishOlv()
        {
            InitializeComponent();
        }
        PackBidOpeningStatusController _packBidOpeningStatusController = null;
        /// <summary>
        /// The chained this() runs InitializeComponent first, so the labels exist before their text
        /// is set. The controller must be stored before InitControlsUI, because that method reads
        /// PackInfo from it.
        /// </summary>
        public FrmFinishOlv(PackBidOpeningStatusController packBidOpeningStatusController)
            : this()
        {
            langVal = "开标结果";
            Consts.GetLangHelperInstance().GetValueByKey("FrmFinishOlv_Title", ref langVal);
            this.Text = langVal;
            langVal = "正在获取结果数据，请稍等...";
            Consts.GetLangHelperInstance().GetValueByKey("FrmFinishOlv_loading", ref langVal);
            this.lblTip.Text = langVal;
            langVal = "重试";
            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_lblTryAgain", ref langVal);
            this.lblRetry.Text = langVal;

            _packBidOpeningStatusController = packBidOpeningStatusController;

            InitControlsUI();

            // Loading starts on Load rather than in the constructor. By then the window handle
            // exists, which the worker's BeginInvoke calls need.
            this.Load += (s, e) => AsyncGetBidOpenningResultAndLoad();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitControlsUI()
        {
            langVal = "开标一览表总表";
            Consts.GetLangHelperInstance().GetValueByKey("FrmFinishOlv_Glist", ref langVal);
            this.lblCaption.Text = langVal;

            this.lblTitle.Text = _packBidOpeningStatusController.PackInfo.PackNameWithCode;

            this.pnlLoading.Visible = true;
            this.pnlContent.Visible = false;
        }
        /// <summary>
        /// 异步线程方式获取开标结果数据
        /// </summary>
        private void AsyncGetBidOpenningResultAndLoad()
        {
            // Each call, including each retry click, starts a new thread. A Thread is a foreground
            // thread by default, so it can keep the process alive until the request loop ends.
            Thread load = new Thread(GetBidOpenningResultAndLoad);
            load.Start();
        }
        /// <summary>
        /// Runs on the worker thread. The service calls happen here, and every control access is
        /// queued to the UI thread with BeginInvoke, which does not wait.
        /// </summary>
        private void GetBidOpenningResultAndLoad()
        {
            try
            {
                LogHelper.WriteLog("开始获取开标结果");
                // Puts the form back into its loading state. This matters on a retry, when the
                // retry link and the failure text are still showing.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    LogHelper.WriteLog("00");
                    pnlLoading.Visible = true;
                    pnlContent.Visible = false;
                    lblTip.Text = "正在获取结果数据，请稍等...";
                    langVal = "正在获取结果数据，请稍等...";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmFinishOlv_loading", ref langVal);
                    this.lblTip.Text = langVal;
                    this.lblRetry.Visible = false;
                    Application.DoEvents();
                    LogHelper.WriteLog("01");
                }));
                string strResult = "";
                string lInfo = "";
                int num = 0;
                // A null or empty result counts as a failure and is retried at once, with no delay. num > 3
                // allows four requests in all: after the fourth failure, num is 4 and the loop gives
                // up.
                while (true)
                {
                    LogHelper.WriteLog("开始请求结果数据");
                    strResult = GetAllSupplierBidPriceList(_packBidOpeningStatusController.PackInfo.PackNo, Consts.GetStageId(_packBidOpeningStatusController.PackInfo), ref lInfo);
                    LogHelper.WriteLog("开始请求结果数据完成");
                    // Only a non-empty value ends the loop.
                    if (!String.IsNullOrEmpty(strResult))
                    {
                        break;
                    }
                    num++;
                    LogHelper.WriteLog("获取开标总表失败！GetAllSupplierBidPriceList" + num.ToString());
                    if (num > 3)
                    {
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            this.lblTip.Text = "获取开标结果数据失败，请稍后重试...";
                            this.lblRetry.Visible = true;
                        }));
                        return;
                    }
                }
                if (!String.IsNullOrEmpty(strResult))
                {
                    LogHelper.WriteLog("获取结果成功--" + strResult);
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            LogHelper.WriteLog("开始反序列化");
                            BidOpeningResult bidOpeningResult = XmlSerializerHelper.Deserializer<BidOpeningResult>(strResult, "bidOpeningResult");
                            LogHelper.WriteLog("开始生成表格");
                            // The normal grid is built only when StageType is not "00" and
                            // BidOpeningStageType is not "01". For example, StageType "00" always
                            // gets the prequalification grid, whatever BidOpeningStageType holds.
                            if (!IsPrequalification() && Consts.BidOpeningStageType != "01")
                            {
                                LogHelper.WriteLog("开始生成表格1");
                                // The loop walks backwards so that RemoveAt does not shift items
                                // still to be visited. With 3 suppliers where index 1 has no price
                                // list, indexes 2, 1 and 0 are checked, and only index 1 is
                                // removed.
                                for (int i = bidOpeningResult.SupplierList.Count - 1; i >= 0; i--)
                                {
                                    if (bidOpeningResult.SupplierList[i].BidPriceList == null) bidOpeningResult.SupplierList.RemoveAt(i); //如果报价为NULL的话剔除这一行
                                }
                                LogHelper.WriteLog("开始生成表格2");
                                BidOpenningResultToOlv.CreateBidOpenningResultTotalGrid(bidOpeningResult, olvFinishList);
                                _isPrequalification = false;
                            }
                            else
                            {
                                //资格预审显示表格信息
                                LogHelper.WriteLog("开始生成表格3");
                                BidOpenningResultToOlv.CreatePrequalificationBidOpenningResultTotalGrid(bidOpeningResult, olvFinishList);
                                _isPrequalification = true;
                            }
                            LogHelper.WriteLog("开始生成表格 完成");

                            // The panels are swapped only after a grid has been built. If
                            // deserializing or building throws, the loading panel stays up.
                            this.pnlLoading.Visible = false;
                            this.pnlContent.Visible = true;
                        }
                        catch (Exception ex)
                        {
                            // This catch runs inside the BeginInvoke callback on the UI thread, so
                            // the rethrown exception goes to the UI thread. The worker's catch
                            // below never sees it.
                            LogHelper.WriteLog(ex.Message, ex);
                            MessageBox.Show(ex.Message + ex.StackTrace);
                            throw ex;
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                // Catches failures on the worker side, such as a throwing service call. It shows
                // the loading panel with the retry link.
                LogHelper.WriteLog(ex.Message, ex);
                try
                {
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        this.pnlLoading.Visible = true;
                        this.pnlContent.Visible = false;
                        this.lblRetry.Visible = true;
                    }));
                }
                catch (InvalidOperationException invEx)
                {
                    LogHelper.WriteLog(invEx.Message, invEx);
                }
            }
        }
        
        /// <summary>
        /// 获取资格预审标识
        /// </summary>
        /// <returns></returns>
        private bool IsPrequalification()
        {
            // True only when Consts.StageType is "00".
            if (Consts.StageType == "00")//资格预审00，只开资格预审01
                return true;
            else
                return false;
        }
        private string GetAllSupplierBidPriceList(string packCode,string stageId,ref string lInfo)
        {
            // The login account, password and access token from Consts.UserInfo go with every
            // request, together with the tender identifiers and stage types held in Consts. Only
            // the package code and the stage id come from the caller. The lInfo reply is not read
            // afterwards.
            string result = _bidOpeningService.GetAllSupplierBidPriceList(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken, Consts.TenderNo, packCode, Consts.StageType, stageId, Consts.TenderNoNumber, Consts.BidOpeningStageType, ref lInfo);
            return result;
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Releases the mouse capture and sends the system-command message for a move, which lets
        /// the user drag the form by its title area.
        /// </summary>
        private void pnlTitle_MouseDown_1(object sender, MouseEventArgs e)
        {
            FrmFinishOlv.ReleaseCapture();
            FrmFinishOlv.SendMessage(this.Handle, 0x112, 0xF012, 0);
        }

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
       

        /// <summary>
        /// Does the same drag move as the title panel, so a press on the title label also moves the
        /// form.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(base.Handle, 0x112, 0xf012, 0);
        }
        private void lblRetry_Click(object sender, EventArgs e)
        {
            this.AsyncGetBidOpenningResultAndLoad();
        }

        /// <summary>
        /// 鼠标移动到指定列以后本轮修改变红
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvFinishList_MouseHover(object sender, EventArgs e)
        {
            // Wired to MouseEnter, MouseHover, MouseMove and CellOver, so it runs again on each of
            // these events. For each column whose header text is in _priceItems, every row's
            // subitem at that column index turns red. For example, if column 2 matches and there
            // are 5 rows, subitem 2 of rows 0 to 4 turns red. The work is columns times rows on
            // every event.
            if (BidOpenningResultToOlv._priceItems != null && BidOpenningResultToOlv._priceItems.Count > 0)
            {
                for (int i = 0; i < olvFinishList.Columns.Count; i++)
                {
                    if (BidOpenningResultToOlv._priceItems.Contains(olvFinishList.Columns[i].Text))
                    {
                        for (int p = 0; p < olvFinishList.Items.Count; p++)
                        {
                            olvFinishList.GetSubItem(p, i).ForeColor = Color.Red;
                        }
                    }
                }
            }
        }
        private void olvFinishList_CellOver(object sender, CellOverEventArgs e)
        {
            // The handler reads neither argument, so passing null for both is harmless.
            olvFinishList_MouseHover(null, null);
        }
    }
}
