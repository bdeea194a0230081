/*
 * Lists the bidding-document packs of one tender project as CtrlBidItem rows and lets the user add
 * checked packs to the shopping cart or go to payment. Init stores the project and hooks the
 * cart/order callback. SendMessage records a bulletin or invent id and calls InitData, which shows
 * the loading overlay, fetches documents through BiddingDocumentController, merges them into the
 * project's packs and builds one row per pack in pnlShow. Row checkboxes, select-all, the cart and
 * pay handlers all share _packInfos, _saleMethod and the rows in pnlShow. Init must run before a
 * load, because loading reads the project it stores.
 */
using WELRITEC.BiddingDocumentInfoV2.Common;
using WELRITEC.BiddingDocumentInfoV2.Controller;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.CommonMessage;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.ProjectService.Model;
using Comm.Library;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;
using WELRITEC.CommonService.Model;
using System.Text;
using WELRITEC.ShoppingCarAndOrderService.Model;
using Newtonsoft.Json;
using WELRITEC.GlobalTimer;
using WELRITEC.ShoppingCartAndOrder.Interface;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.BiddingDocumentInfoV2.View.Controls.BidForAnnouncement
{
    public partial class CtrlBidForAnnouncement : UserControl, IProjectDetails
    {
        #region   变量
        /// <summary>
        /// 当前项目的基础信息
        /// </summary>
        WELRITEC.ProjectService.Model.TenderProjectPacks _tenderProjectPacks;

        /// <summary>
        /// 要加载的数据集
        /// </summary>
        List<PackInfo> _packInfos = new List<PackInfo>();

        /// <summary>
        /// 提示信息
        /// </summary>
        MessageInfo _messageinfo;

        /// <summary>
        /// Shared status object. GetPacksData and lblAddToCart_Click replace it, pass it by ref to
        /// controller and cart calls, then hand it to CtrlNetWarn for display. It is separate from
        /// _messageinfo, which only the free-document check in lblPay_Click uses.
        /// </summary>
        MessageInfo messageInfo;

        /// <summary>
        /// 标段id
        /// </summary>
        StringBuilder stageIds;

        /// <summary>
        /// 支付类型
        /// </summary>
        StringBuilder goodsType;

        /// <summary>
        /// GetPacksData resets this to "00" on every load and sets it to "01" when any document's
        /// sale method is "01". The cart handler then runs per-row tender-method checks on every
        /// row. The pay handler skips row selection and works from the first pack.
        /// </summary>
        string _saleMethod = "00";

        /// <summary>
        /// Set by SendMessage. "00" makes GetPacksData look documents up by _bulletinId plus the
        /// tender number. Any other value, including the initial empty string, looks them up by
        /// _inventId.
        /// </summary>
        string msgData = "";

        /// <summary>
        /// Each id is overwritten only by its own kind of message, so a later message of the other
        /// kind leaves the older id in place.
        /// </summary>
        string _bulletinId = "";
       string _inventId = "";

        OrderInfo _orderInfo = null;

        /// <summary>
        /// Holds the designer text of lblPay so that GetItems can restore it after a load has shown
        /// the paid text.
        /// </summary>
        string _payLabelText = "";

        AutoResetEvent LimitriskAutoResetEvent = new AutoResetEvent(false);

        #endregion

        #region  事件

        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlBidForAnnouncement()
        {
            InitializeComponent();
            // Read after InitializeComponent, since only then does lblPay exist with its designer
            // text.
            _payLabelText = lblPay.Text;

        }

        /// <summary>
        /// Name the host uses for this plugin; it is constant.
        /// </summary>
        public string PluginName
        {
            get { return "BidForAnnouncement"; }
        }
        public bool IsBusy
        {
            get { return false; }
        }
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
                }
            }
        }

        /// <summary>
        /// Raised after a cart add or a forward-status request, with Action
        /// IdentityContralRefreshStatus, Data set to this control's name and Extras "RefData". It
        /// is invoked null-conditionally, so having no subscriber is harmless.
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;

        /// <summary>
        /// 加载数据
        /// </summary>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // Stored for later loads. GetPacksData reads its TenderNoNumber and PackInfoList, and
            // the click handlers read its TenderId.
            _tenderProjectPacks = tenderProjectPacks;
            //没有购物车则隐藏加入购物车按钮，并重置去支付地址
            if (!Controller.BiddingDocumentController.Instance.GetAppSettingsHasShoppingCart())
            {
                // With no shopping cart configured, only the pay button remains, centred in
                // pnlBomton.
                pnlAddToCart.Visible = false;
                // Point(int) takes x from the low 16 bits and y from the high 16 bits. With the
                // designer sizes (280 - 124) / 2 = 78 gives x 78 and y 0, not the designer y of 5.
                // pnlBomton_SizeChanged repeats this on every resize.
                this.pnlPay.Location = new Point((this.pnlBomton.Width - pnlPay.Width) / 2);
            }
            // Removing the handler before adding it keeps a single subscription when Init runs
            // more than once. Without this, one callback would reload the list several times.
            Consts.ShoppingCartOrder.CallbackMessage -= Instance_CallbackRefData;
            Consts.ShoppingCartOrder.CallbackMessage += Instance_CallbackRefData;
            //如果父节点返回的数据为空,加载无数据
            if (tenderProjectPacks == null)
            {
                // With no project, pnlMain is emptied. That removes the table holding pnlShow and
                // the bottom button bar. pnlNoData is then moved from pnlShow into pnlMain so it
                // is the only thing displayed.
                this.pnlNoData.Visible = true;
                this.pnlMain.Controls.Clear();
                this.pnlMain.Controls.Add(this.pnlNoData);
                this.pnlNoData.BringToFront();
                this.pnlFormLoading.Visible = false;
            }

            // When documents are sold by stage, select-all is hidden. cbSelectAll sits in
            // pnlCheckBox, which stays hidden until GetItems finds more than one payable pack, so
            // this setting only shows once that panel is visible.
            if (BiddingDocumentController.Instance.SoldByStage())
            {
                cbSelectAll.Visible = false;
            }
            else
            {
                cbSelectAll.Visible = true;
            }
        }
        public void RefreshData()
        {
        }
        /// <summary>
        /// A null message does nothing. A message whose Data is neither "bulletinId" nor "inventId"
        /// still reloads, using the mode and ids kept from earlier messages.
        /// </summary>
        public void SendMessage(WELRITEC.ProjectManagerV2Models.BroadcastMsgForPM msg)
        {
            if (msg != null)
            {
                if (msg.Data=="bulletinId")
                {
                    msgData = "00";
                    _bulletinId = msg.Extras;
                }
                
                else if(msg.Data=="inventId")
                {
                    msgData = "01";
                    _inventId = msg.Extras;
                }
                // Runs synchronously on the caller's thread. Only the overlay, warning and final
                // button updates inside InitData go through ControlInvoke.
                InitData();
            } 

        }
        /// <summary>
        /// 控件初始化，展示加载动画
        /// </summary>
        private void FormLoading()
        {
            // Centres the overlay in pnlShow. With pnlShow at 332x381 and the overlay at 205x48 it
            // lands at ((332-205)/2, (381-48)/2) = (63, 166).
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.pnlFormLoading.Visible = true;
                this.pnlFormLoading.BringToFront();
                this.pnlFormLoading.Location = new Point(
                    (this.pnlShow.Width - this.pnlFormLoading.Width) / 2,
                    (this.pnlShow.Height - this.pnlFormLoading.Height) / 2);
            }));
        }

        private void CtrlBiddingDocumentItem_Load(object sender, EventArgs e)
        {
            // The setting is compared case-insensitively. Only "true" opens the prompt row;
            // otherwise lblPrompt's row keeps its designer height of 0 and the label is not seen.
            if (Consts.Instance.GetIsShowZBGGShoppingPrompt().ToLower() == "true")
            {
                // Row index 1 is the absolute-height row holding lblPrompt under pnlShow. 120
                // pixels makes room for the localized prompt text.
                tableLayoutPanel1.RowStyles[1].Height = 120;
                lblPrompt.Text = Consts.GetLangHelperInstance().GetValueByKey("zbgggwcts");
            }
        }
        #endregion

        #region  函数

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // FormLoading shows the overlay before Inif clears pnlShow and fetches. Any exception
            // from either is only logged.
            try
            {
                FormLoading();
                Inif();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化招标公告详情招标文件列表失败", ex);
            }
            finally
            {
                // The finally block runs on success and on failure. RefAddBuyALL pushes the
                // current select-all state into every new row and recomputes the buttons, then the
                // overlay is hidden.
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    RefAddBuyALL();
                    this.pnlFormLoading.Visible = false;
                }));
            }
        }

        /// <summary>
        /// 初始化所有对象
        /// </summary>
        private void Inif()
        {
            // Removes any warning left by the previous load before the list is rebuilt.
            CtrlNetWarn.Clear(this);

            // Clears every child of pnlShow, the rows of the previous load included, so rows are
            // never appended twice.
            pnlShow.Controls.Clear();
            //列表数据
            GetPacksData();
        }
        /// <summary>
        /// Shows the warning on the UI thread. Its retry action is this control's Refresh, which
        /// reloads through InitData unless an enabled-state change is in progress.
        /// </summary>
        private void ShowFormNoData(MessageInfo messageInfo)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                CtrlNetWarn.NewInstance(this, messageInfo, this.Refresh);
            }));
        }
        /// <summary>
        /// 加载对象
        /// </summary>
        private void GetItems()
        {
            try
            {
                CtrlNetWarn.Clear(this);
                // A null or empty list shows the no-documents warning and leaves the bottom bar
                // and rows untouched.
                if (_packInfos == null || _packInfos.Count < 1)
                {
                    messageInfo = new MessageInfo()
                    {
                        MessageCode = MessageCodeStatus.NoData,
                        MessageDesc = "没有招标文件信息！"
                    };
                    ShowFormNoData(messageInfo);
                    return;
                }
                // isShow tracks whether any pack so far is not "03". x counts packs that are "00"
                // with a non-empty, non-zero price.
                bool isShow = false;
                int x = 0;
                List<CtrlBidItem> bidItems = new List<CtrlBidItem>();
                foreach (PackInfo p in _packInfos)
                {
                    CtrlBidItem item = new CtrlBidItem();
                    // Init receives the pack first; _packInfo is also set directly because the
                    // cart and pay handlers read it from each row.
                    item.Init(p);
                    item.Dock = DockStyle.Top;
                    // Every row reports checkbox changes to CheckedChanged, which keeps select-all
                    // and both buttons in step.
                    item.checkedChanged += CheckedChanged;
                    item._packInfo = p;
                    // The row is named by ProcfileId, so rows can be found by that key in
                    // pnlShow.Controls.
                    item.Name = p.ProcfileId;
                    bidItems.Add(item);
                    // isShow turns true at the first pack that is not "03" and stays true. The
                    // label is rewritten per pack, so after the last pack it reads paid only when
                    // every pack is "03".
                    if (p.PayStatus != "03")
                    {
                        isShow = true;
                    }
                    // Convert.ToDecimal throws on a non-numeric price. The catch below then logs
                    // it, and no rows are added for this load.
                    if (p.PayStatus == "00" && p.PackPrice != null && p.PackPrice != "" && Convert.ToDecimal(p.PackPrice) != 0)
                    {
                        x++;
                    }
                    if (!isShow)
                    {
                        lblPay.Text = "已支付";
                    }
                    else
                    {
                        lblPay.Text = _payLabelText;
                    }
                }
                // The bottom bar appears whenever at least one pack was loaded, even if every pack
                // is "03".
                pnlButomAddOrBuy.Visible = true;
                // Example: three "00" packs priced "100", "0" and "" give x = 1, so select-all
                // stays hidden. Prices "100" and "50" give x = 2 and show it.
                if(x > 1)
                {
                    pnlCheckBox.Visible = true;
                }

                // All rows are added in one call after the loop, so the panel lays them out once.
                this.pnlShow.Controls.AddRange(bidItems.ToArray());
                // Sets the vertical scroll range to 0 and then sets the scroll position from those
                // maxima, so a reload shows the new list from the top.
                this.pnlShow.VerticalScroll.Maximum = 0;
                this.pnlShow.AutoScrollPosition = new System.Drawing.Point(pnlShow.HorizontalScroll.Maximum, pnlShow.VerticalScroll.Maximum);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);
            }

        }

        /// <summary>
        /// 复选框改变后判断是否可以购物车和支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckedChanged(object sender, EventArgs e)
        {
            // Recomputes select-all and both buttons from every row's checkbox each time any row
            // changes; it keeps no count of its own.
            try
            {

                bool isShowCheckBox = false;
                bool isCanAdd = false;
                bool AddToShopPay = false;

                foreach (var r in this.pnlShow.Controls)
                {
                    CtrlBidItem ctrl = r as CtrlBidItem;
                    if (ctrl != null)
                    {
                        //如果全部不选中 则设置全选不选
                        //判断是否全选就行
                        if (!ctrl.cbSelect.Checked)
                        {
                            // A single unchecked row, disabled or not, clears select-all. When
                            // every row is checked, or no rows exist, select-all becomes checked.
                            // Setting Checked from code does not raise Click, so cbSelectAll_Click
                            // does not run again.
                            isShowCheckBox = true;
                        }

                        if (ctrl.cbSelect.Checked&& ctrl.cbSelect.Enabled)
                        {
                            isCanAdd = true;
                        }
                        if (ctrl.cbSelect.Checked && ctrl.cbSelect.Enabled && !ctrl.PnlAddOverState())
                        {
                            AddToShopPay = true;
                        }
                    }
                }
                if (isShowCheckBox)
                {
                    cbSelectAll.Checked = false;
                }
                else
                {
                    cbSelectAll.Checked = true;
                }

                // Any checked and enabled row enables both buttons and turns the pay panel orange.
                // Otherwise both are disabled and the pay panel takes its grey background.
                if (isCanAdd)
                {
                    lblAddToCart.Enabled = true;
                    pnlAddToCart.Enabled = true;
                    lblPay.Enabled = true;
                    pnlPay.Enabled = true;
                    pnlPay.BackColor = Color.FromArgb(255, 102, 0);
                }
                else
                {
                    lblAddToCart.Enabled = false;
                    pnlAddToCart.Enabled = false;
                    lblPay.Enabled = false;
                    pnlPay.Enabled = false;
                    pnlPay.BackColor = Color.FromArgb(237, 242, 246);
                }
                // This block decides add-to-cart on its own, overriding the block above. Example:
                // one checked, enabled row whose PnlAddOverState is true enables pay but leaves
                // add-to-cart disabled.
                if (AddToShopPay)
                {
                    lblAddToCart.Enabled = true;
                    pnlAddToCart.Enabled = true;
                }
                else
                {
                    lblAddToCart.Enabled = false;
                    pnlAddToCart.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标文件——勾选复选框失败" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 获取招标文件数据
        /// </summary>
        bool GetPacksData()
        {
            // Each call starts with an empty pack list and sale method "00", so only the documents
            // returned now decide the rows and the sale mode.
            try
            {
                CtrlNetWarn.Clear(this);
                _packInfos = new List<PackInfo>();
                _saleMethod = "00";
                List<BiddingDocument> biddingDocuments = new List<BiddingDocument>();
                //获取标段详情数据
                messageInfo = new MessageInfo();
                if (msgData == "00")
                {
                    // The bulletin lookup also needs the project's tender number; the invent-id
                    // lookup takes only the id. Both fill messageInfo by ref.
                    biddingDocuments = BiddingDocumentController.Instance.GetBiddingDocumentList(_bulletinId, _tenderProjectPacks.TenderNoNumber, ref messageInfo);
                }
                else
                {
                    biddingDocuments = BiddingDocumentController.Instance.GetBiddingDocumentList( _inventId,  ref messageInfo);
                }

                // A null or empty result falls to the warning branch below.
                if (biddingDocuments?.Count > 0)
                {

                    // Project packs are the outer loop, so _packInfos keeps the project's pack
                    // order, not the documents' order.
                    foreach (PackInfo p in _tenderProjectPacks.PackInfoList)
                    {

                        foreach (var bidDocument in biddingDocuments)
                        {
                            foreach(var pack in bidDocument.PackList)
                            {
                                // Once any document is sold whole ("01"), _saleMethod becomes
                                // "01". Each load starts again from "00", so only the current
                                // documents decide the mode. In that mode every
                                // pack's price becomes the document price.
                                if (bidDocument.TenderDocumentSaleMethod == "01")
                                {
                                    _saleMethod = "01";
                                    pack.PackPrice = bidDocument.DocumentPrice;
                                }
                            }
                            //找到招标文件对应的标段
                            PackInfo bidPack = bidDocument.PackList.Find(x => x.StageId == p.StageId);
                            // Only project packs whose StageId appears in some document's PackList
                            // become rows.
                            if (bidPack != null)
                            {
                                string path = "";
                                // The platform type chooses which id is used to locate the
                                // download path: StageId for "02", ProcfileId for every other
                                // value.
                                if (PlatFormInfo.PlatFormType == "02")//如果是市级平台使用标段ID而不是包ID
                                {
                                    path = BiddingDocumentDownloadController.Instance.GetBiddingFilePath(bidDocument, p.StageId);//文件下载路径   
                                }
                                else
                                {
                                    path = BiddingDocumentDownloadController.Instance.GetBiddingFilePath(bidDocument, p.ProcfileId);//文件下载路径
                                }
                                // The document, its download path and the project's tender method
                                // are attached to the project's own PackInfo, which then becomes
                                // the row's data.
                                p.BiddingDocument = bidDocument;
                                p.BiddingDocumentPath = path;
                                p.TenderMethod = _tenderProjectPacks.TenderMethod;
                                // Copies every non-null, writable property of the document's pack
                                // onto the project pack; null values leave the project's value in
                                // place. bidPack is itself a PackInfo, so a non-null
                                // BiddingDocument, BiddingDocumentPath or TenderMethod on it
                                // replaces the values set just above, and the whole-sale price set
                                // earlier arrives as PackPrice.
                                PropertyInfo[] propertyInfos = bidPack.GetType().GetProperties();
                                foreach (PropertyInfo pro in propertyInfos)
                                {
                                    var pValue = pro.GetValue(bidPack, null);
                                    if (pValue != null)
                                    {
                                        //判断能否写
                                        if (pro.CanWrite)
                                        {
                                            pro.SetValue(p, pValue, null);
                                        }
                                    }
                                }
                                // A project pack is added once for every document that lists its
                                // StageId, so a stage in two documents gives two entries sharing
                                // one PackInfo object.
                                _packInfos.Add(p);
                            }
                        }
                    }
                    // Cleared again right before GetItems, which builds the rows and shows the
                    // empty-list warning when nothing matched.
                    pnlShow.Controls.Clear();
                    GetItems();
                }
                else
                {
                    // The no-documents text is put in front of whatever description the controller
                    // returned. Retry goes through Refresh.
                    messageInfo.MessageDesc = "没有招标文件信息！" + messageInfo.MessageDesc;
                    CtrlNetWarn.NewInstance(this, messageInfo, this.Refresh);
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
            return false;
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbSelectAll_Click(object sender, EventArgs e)
        {
            // Clicking select-all pushes its new state into every row, checking or unchecking
            // them, then recomputes the buttons.
            RefAddBuyALL();
        }


        /// <summary>
        /// Works like RefAddBuyALL, except that rows are only pushed to checked when select-all is
        /// on. Rows are never unchecked here, so individual choices survive a cart add.
        /// </summary>
        private void RefAddBuy()
        {
            if (this.pnlShow.Controls != null && this.pnlShow.Controls.Count > 0)
            {
                bool isCanAdd = false;
                bool AddToShopPay = false;
                foreach (var r in this.pnlShow.Controls)
                {
                    CtrlBidItem ctrl = r as CtrlBidItem;
                    if (ctrl != null)
                    {

                        if (cbSelectAll.Checked)
                        {
                            ctrl.CheckedItem(cbSelectAll.Checked);
                        }
                        if (ctrl.cbSelect.Checked && ctrl.cbSelect.Enabled)
                        {
                            isCanAdd = true;
                        }
                        if (ctrl.cbSelect.Checked && ctrl.cbSelect.Enabled && !ctrl.PnlAddOverState())
                        {
                            AddToShopPay = true;
                        }
                    }
                }

                if (isCanAdd)
                {
                    lblAddToCart.Enabled = true;
                    pnlAddToCart.Enabled = true;
                    lblPay.Enabled = true;
                    pnlPay.Enabled = true;
                    pnlPay.BackColor = Color.FromArgb(255, 102, 0);
                }
                else
                {
                    lblAddToCart.Enabled = false;
                    pnlAddToCart.Enabled = false;
                    lblPay.Enabled = false;
                    pnlPay.Enabled = false;
                    pnlPay.BackColor = Color.FromArgb(237, 242, 246);
                }
                if (AddToShopPay)
                {
                    lblAddToCart.Enabled = true;
                    pnlAddToCart.Enabled = true;
                }
                else
                {
                    lblAddToCart.Enabled = false;
                    pnlAddToCart.Enabled = false;
                }
            }
        }

        /// <summary>
        /// A checked row disables every other row, and an unchecked row enables them all again. The
        /// exact type comparison skips controls that are only derived from CtrlBidItem.
        /// </summary>
        private void SetOtherItemEnable(CtrlBidItem selectedItem)
        {
            if (selectedItem.cbSelect.Checked)
            {
                if (this.pnlShow.Controls != null && this.pnlShow.Controls.Count > 0)
                {

                    foreach (var r in this.pnlShow.Controls)
                    {
                        if (r.GetType() == typeof(CtrlBidItem))
                        {
                            var ctrl = r as CtrlBidItem;
                            if (selectedItem != ctrl)
                            {
                                ctrl.Enabled = false;
                            }

                        }
                    }
                }
            }
            else
            {
                if (this.pnlShow.Controls != null && this.pnlShow.Controls.Count > 0)
                {

                    foreach (var r in this.pnlShow.Controls)
                    {
                        if (r.GetType() == typeof(CtrlBidItem))
                        {
                            var ctrl = r as CtrlBidItem;
                            if (selectedItem != ctrl)
                            {
                                ctrl.Enabled = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike RefAddBuy, this forwards select-all both ways. So after every load, which calls
        /// it from InitData, the rows start unchecked unless select-all is checked.
        /// </summary>
        private void RefAddBuyALL()
        {
            if (this.pnlShow.Controls != null && this.pnlShow.Controls.Count > 0)
            {
                bool isCanAdd = false;
                bool AddToShopPay = false;
                foreach (var r in this.pnlShow.Controls)
                {
                    CtrlBidItem ctrl = r as CtrlBidItem;
                    if (ctrl != null)
                    {
                        // Rows are updated first, so the checks that follow read the checkbox
                        // states just set.
                        ctrl.CheckedItem(cbSelectAll.Checked);
                        if (ctrl.cbSelect.Checked && ctrl.cbSelect.Enabled)
                        {
                            isCanAdd = true;
                        }
                        if (ctrl.cbSelect.Checked && ctrl.cbSelect.Enabled && !ctrl.PnlAddOverState())
                        {
                            AddToShopPay = true;
                        }
                    }
                }

                if (isCanAdd)
                {
                    lblAddToCart.Enabled = true;
                    pnlAddToCart.Enabled = true;
                    lblPay.Enabled = true;
                    pnlPay.Enabled = true;
                    pnlPay.BackColor = Color.FromArgb(255, 102, 0);
                }
                else
                {
                    lblAddToCart.Enabled = false;
                    pnlAddToCart.Enabled = false;
                    lblPay.Enabled = false;
                    pnlPay.Enabled = false;
                    pnlPay.BackColor = Color.FromArgb(237, 242, 246);
                }
                if (AddToShopPay)
                {
                    lblAddToCart.Enabled = true;
                    pnlAddToCart.Enabled = true;
                }
                else
                {
                    lblAddToCart.Enabled = false;
                    pnlAddToCart.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Keeps the buttons centred whenever the bottom panel resizes. The cart setting is read on
        /// each resize.
        /// </summary>
        private void pnlBomton_SizeChanged(object sender, EventArgs e)
        {
            //没有购物车则隐藏加入购物车按钮，并重置去支付按钮的布局方式
            if (!Controller.BiddingDocumentController.Instance.GetAppSettingsHasShoppingCart())
            {
                pnlAddToCart.Visible = false;
                // Same Point(int) centring as in Init: x is (width - pay width) / 2 and y becomes
                // 0.
                pnlPay.Location = new Point((this.pnlBomton.Width - pnlPay.Width) / 2);
                return;
            }
            // Centres both buttons with an 8-pixel gap between them. With a width of 280 and
            // 124-pixel buttons, add-to-cart sits at (280-124-124-8)/2 = 12 and pay at 12+124+8 =
            // 144; the y values are kept.
            pnlAddToCart.Location = new Point((this.pnlBomton.Width - pnlAddToCart.Width - pnlPay.Width - 8) / 2, pnlAddToCart.Location.Y);
            pnlPay.Location = new Point(pnlAddToCart.Location.X + this.pnlAddToCart.Width + 8, pnlPay.Location.Y);
        }
        public static IShoppingCart ShoppingCart
        {
            get
            {
                // Each read returns the cart interface's shared Instance, which the add-to-cart
                // handler uses.
                return ShoppingCartAndOrder.Interface.ShoppingCart.Instance;
            }
        }
        /// <summary>
        /// Builds a list of stage/pack pairs from the rows, sends it to the cart in one call, then
        /// broadcasts a refresh and recomputes the buttons. The two paths differ by _saleMethod.
        /// </summary>
        private void lblAddToCart_Click(object sender, EventArgs e)
        {
            messageInfo = new MessageInfo();
            try
            {
                List<Dictionary<string, string>> stageIds = new List<Dictionary<string, string>>();

                List<CtrlBidItem> CtrlBids = new List<CtrlBidItem>();
                string msg = "";
                foreach (var r in this.pnlShow.Controls)
                {
                    CtrlBidItem ctrl = r as CtrlBidItem;
                    // In whole-sale mode every row with pack data is examined, checked or not.
                    if (ctrl != null && _saleMethod == "01")
                    {
                        if (ctrl._packInfo != null)
                        {
                                // For tender methods "04" and "09" the forward check comes before
                                // the purchase deadline. For other methods the deadline is checked
                                // first.
                                if (ctrl._packInfo.TenderMethod == "04" || ctrl._packInfo.TenderMethod == "09")
                                {
                                    // A forwardable pack asks the user to confirm. "No" leaves the
                                    // handler with nothing added and no refresh broadcast.
                                    if (ctrl._packInfo.IsCanForward == "01")
                                    {
                                        if (MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                                        {
                                            return;
                                        }
                                        string forward = "";
                                        messageInfo = new MessageInfo();
                                        // forward comes back through out and messageInfo through
                                        // ref. A forward value of "01" broadcasts a refresh; any
                                        // other value shows the returned description.
                                        BiddingDocumentController.Instance.GetCreateStatus(_tenderProjectPacks.TenderId, ctrl._packInfo.PackId, ctrl._packInfo.StageId, out forward, ref messageInfo);

                                        if (forward=="01")
                                        {
                                            BroadcastMsgForPM msg1 = new BroadcastMsgForPM();
                                            msg1.Action = BroadcastMsgForPM.BroadcaseActionType.IdentityContralRefreshStatus;
                                            msg1.Data = "CtrlBidForAnnouncement";
                                            msg1.Extras = "RefData";
                                            ReceviceMessage?.Invoke(msg1);
                                        }
                                        else
                                        {
                                            if (messageInfo != null)
                                            {
                                                MessageBox.Show(this, messageInfo.MessageDesc, "消息");
                                            }
                                        }
                                        // After a forward request the handler returns at once:
                                        // later rows are skipped, no cart call is made and the
                                        // closing refresh broadcast is not sent.
                                        return;
                                    }
                                    else
                                    {

                                        // The end time is parsed with Convert.ToDateTime and
                                        // compared with the shared server time. An empty value
                                        // counts as expired, and an unparsable one throws into the
                                        // catch below.
                                        if (!string.IsNullOrEmpty(ctrl._packInfo.TenderDocumentReceiveEndTime) && Convert.ToDateTime(ctrl._packInfo.TenderDocumentReceiveEndTime) > GlobalTimer.GlobalTimer._ServerTime)
                                        {

                                            CtrlBids.Add(ctrl);
                                            Dictionary<string, string> dic = new Dictionary<string, string>();
                                            dic.Add("stageId", ctrl._packInfo.StageId);
                                            dic.Add("packId", ctrl._packInfo.PackId);
                                            stageIds.Add(dic);
                                        }
                                        else
                                        {
                                            // An expired row only shows a message; the loop
                                            // continues with the next row.
                                            string str = "购买时间已过！";
                                            FrmMessage.Show(str);
                                        }
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(ctrl._packInfo.TenderDocumentReceiveEndTime) && Convert.ToDateTime(ctrl._packInfo.TenderDocumentReceiveEndTime) > GlobalTimer.GlobalTimer._ServerTime)
                                    {
                                        if (ctrl._packInfo.IsCanForward == "01")
                                        {
                                            if (MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                                            {
                                                return;
                                            }
                                            string forward = "";
                                            messageInfo = new MessageInfo();
                                            BiddingDocumentController.Instance.GetCreateStatus(_tenderProjectPacks.TenderId, ctrl._packInfo.PackId, ctrl._packInfo.StageId, out forward, ref messageInfo);

                                            if (forward == "01")
                                            {
                                                BroadcastMsgForPM msg1 = new BroadcastMsgForPM();
                                                msg1.Action = BroadcastMsgForPM.BroadcaseActionType.IdentityContralRefreshStatus;
                                                msg1.Data = "CtrlBidForAnnouncement";
                                                msg1.Extras = "RefData";
                                                ReceviceMessage?.Invoke(msg1);
                                            }
                                            else
                                            {
                                                if (messageInfo != null)
                                                {
                                                    MessageBox.Show(this, messageInfo.MessageDesc, "消息");
                                                }
                                            }
                                            return;
                                        }
                                        CtrlBids.Add(ctrl);
                                        Dictionary<string, string> dic = new Dictionary<string, string>();
                                        dic.Add("stageId", ctrl._packInfo.StageId);
                                        dic.Add("packId", ctrl._packInfo.PackId);
                                        stageIds.Add(dic);
                                    }
                                    else
                                    {
                                        string str = "购买时间已过！";
                                        FrmMessage.Show(str);
                                    }
                                }

                        }

                    }
                    else if (ctrl != null)
                    {
                        // A checked, enabled "02" row is not added. It only adds a note to the
                        // success message shown after the call.
                        if (ctrl._packInfo.PayStatus == "02" && ctrl.cbSelect.Checked && ctrl.cbSelect.Enabled)
                        {
                            // Only the last matching row sets the note, and it is the same text
                            // for any number of rows.
                            msg = "已生成订单的标段不能加入购物车。";
                        }
                        //添加购物车
                        if (ctrl.cbSelect.Enabled && ctrl.CheckedState() && ctrl._packInfo.PayStatus == "00")
                        {
                            // Only enabled rows whose CheckedState is true and whose status is
                            // "00" are sent.
                            if (ctrl._packInfo != null)
                            {
                                CtrlBids.Add(ctrl);
                                Dictionary<string, string> dic = new Dictionary<string, string>();
                                dic.Add("stageId", ctrl._packInfo.StageId);
                                dic.Add("packId", ctrl._packInfo.PackId);
                                stageIds.Add(dic);
                            }
                        }
                    }
                }

                string packStageIds = "";
                bool result = true;
                // With nothing collected there is no cart call and no message, but the refresh
                // broadcast below still runs.
                if (stageIds.Count > 0)
                {
                    // The payload is a JSON array of objects, for example
                    // [{"stageId":"s1","packId":"p1"}], sent with the tender number and type "00".
                    packStageIds = JsonConvert.SerializeObject(stageIds);
                    result = ShoppingCart.AddShoppingCart(_tenderProjectPacks.TenderNoNumber, packStageIds, "00", ref messageInfo);

                    if (!result)
                    {
                        // The service's own description is kept only when its code is Fail. Any
                        // other failure code gets the generic retry-later text.
                        if (messageInfo.MessageCode != MessageCodeStatus.Fail)
                        {
                            messageInfo.MessageDesc = "加入购物车失败，请稍候再试！";
                        }
                        CtrlNetWarn.NewInstance(this, messageInfo, false);
                    }

                    if (result)
                    {
                        // On success every row that was sent switches to its in-cart state before
                        // the success text, plus any note, is shown.
                        foreach (CtrlBidItem c in CtrlBids)
                        {
                            c.AddCartState();
                        }
                        messageInfo.MessageDesc = "加入购物车成功！" + msg;
                        CtrlNetWarn.NewInstance(this, messageInfo, false);

                    }
                }
                BroadcastMsgForPM msg2 = new BroadcastMsgForPM();
                msg2.Action = BroadcastMsgForPM.BroadcaseActionType.IdentityContralRefreshStatus;
                msg2.Data = "CtrlBidForAnnouncement";
                msg2.Extras = "RefData";
                // Sent after every handled click that reaches this point, whether the cart call
                // happened, failed or succeeded.
                ReceviceMessage?.Invoke(msg2);

                // Recomputes the buttons now that the rows are in the cart. Select-all, if
                // checked, checks the rows again.
                RefAddBuy();
            }
            catch (Exception ex)
            {
                // Any exception shows the service message when its code is Fail, otherwise the
                // generic text, and is then logged.
                if (messageInfo.MessageCode != MessageCodeStatus.Fail)
                {
                    messageInfo.MessageDesc = "加入购物车失败，请稍候再试！";
                }
                CtrlNetWarn.NewInstance(this, messageInfo, false);
                LogHelper.WriteLog("招标文件——加入购物车失败" + ex.Message, ex);
            }
        }
        /// <summary>
        /// Collects the chosen stage ids into a comma-separated string and builds the fee type
        /// list. Then, by sale mode, forward status, deadline, blacklist and risk settings, it
        /// either stops with a message or opens the payment form.
        /// </summary>
        private void lblPay_Click(object sender, EventArgs e)
        {
            try
            {
                bool isShowLoadPayMsg = true;

                List<PackInfo> packInfos = new List<PackInfo>();
                List<CtrlBidItem> CtrlBids = new List<CtrlBidItem>();
                int packNumber = 0;//选中的个数
                // stageIds and goodsType are fields rebuilt on every click; other members read
                // them when they open the payment form.
                stageIds = new StringBuilder("");
                foreach (var r in this.pnlShow.Controls)
                {
                    CtrlBidItem ctrl = r as CtrlBidItem;

                    if (ctrl != null)
                    {
                        // In whole-sale mode the loop stops at the first row, so stageIds stays
                        // empty and payment works on the first pack alone.
                        if (this._saleMethod == "01")
                        {
                            break;
                        }
                        // Controls.Count counts all of pnlShow's children. With exactly one child,
                        // a pack that is not "03" and priced above zero is taken without looking
                        // at its checkbox, and packNumber is not incremented. A missing price
                        // makes ToDecimal return 0, so such a pack goes to the checkbox branch.
                        if (this.pnlShow.Controls.Count == 1 && ctrl._packInfo.PayStatus != "03" && Convert.ToDecimal(ctrl._packInfo.PackPrice) > 0)
                        {
                            stageIds.Append(ctrl._packInfo.StageId);
                            stageIds.Append(",");
                        }
                        else
                        {

                            // Otherwise only checked and enabled rows count, and packNumber
                            // records how many were taken.
                            if (ctrl.cbSelect.Enabled && ctrl.cbSelect.Checked)
                            {

                                if (ctrl._packInfo != null)
                                {
                                    stageIds.Append(ctrl._packInfo.StageId);
                                    stageIds.Append(",");
                                    packNumber++;
                                }
                            }
                        }

                    }
                }
                if (ShoppingCartAndOrder.Consts.Instance.SoldByStage())
                {
                    // In per-stage selling, choosing two or more rows stops here with a modal
                    // message; one row continues.
                    if (packNumber > 1)
                    {
                        FrmMessage.ShowModal("仅支持单个标段支付");
                        isShowLoadPayMsg = false;
                        return;
                    }
                }
                if (stageIds.ToString() != "")
                {
                    // Removes only the trailing comma: for stages s1 and s2, "s1,s2," becomes
                    // "s1,s2".
                    stageIds = stageIds.Replace(",", "", stageIds.Length - 1, 1);
                }

                goodsType = new StringBuilder();

                // The document fee is always requested; the service fee is appended after a comma
                // only under the conditions below.
                goodsType.Append(ShoppingCartAndOrder.Consts.BidDocFeeType);

                if (BiddingDocumentController.Instance.GetAppSettingsServiceFee())//如果允许服务费
                {
                    if (_packInfos != null && _packInfos.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(_packInfos[0].IsSaleBidServicefee) && _packInfos[0].IsSaleBidServicefee.Equals("01"))
                        {
                            // The service fee is added only when the first pack sells it ("01")
                            // and its HasPayBidServiceFee is non-empty and not "01". An empty
                            // value adds nothing.
                            if (!string.IsNullOrEmpty(_packInfos[0].HasPayBidServiceFee) && !_packInfos[0].HasPayBidServiceFee.Equals("01"))
                            {
                                goodsType.Append(",");
                                goodsType.Append(ShoppingCartAndOrder.Consts.BidServiceFee);
                            }
                        }
                    }
                }

                // Both branches read _packInfos[0]. With no packs loaded this throws
                // ArgumentOutOfRangeException, which the outer catch only logs.
                if (_saleMethod == "01")
                {
                    if (_packInfos[0].IsCanForward == "01")
                    {
                        // A forwardable pack with tender method "04" or "09" skips the deadline
                        // check and goes straight to the confirmation and forward request.
                        if (_packInfos[0].TenderMethod == "04" || _packInfos[0].TenderMethod == "09")
                        {
                            if (MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }
                            string forward = "";
                            messageInfo = new MessageInfo();
                            BiddingDocumentController.Instance.GetCreateStatus(_tenderProjectPacks.TenderId, _packInfos[0].PackId, _packInfos[0].StageId, out forward, ref messageInfo);

                            // forward "01" broadcasts a refresh; otherwise the controller's
                            // description is shown. In both cases no payment form opens.
                            if (forward == "01")
                            {
                                BroadcastMsgForPM msg1 = new BroadcastMsgForPM();
                                msg1.Action = BroadcastMsgForPM.BroadcaseActionType.IdentityContralRefreshStatus;
                                msg1.Data = "CtrlBidForAnnouncement";
                                msg1.Extras = "RefData";
                                ReceviceMessage?.Invoke(msg1);
                            }
                            else
                            {
                                if (messageInfo != null)
                                {
                                    MessageBox.Show(this, messageInfo.MessageDesc, "消息");
                                }
                            }
                            return;
                        }
                        else
                        {

                            // For other tender methods a forwardable pack must still be within its
                            // purchase deadline before the same confirmation and forward request.
                            if (!string.IsNullOrEmpty(_packInfos[0].TenderDocumentReceiveEndTime) && Convert.ToDateTime(_packInfos[0].TenderDocumentReceiveEndTime) > GlobalTimer.GlobalTimer._ServerTime)
                            {
                                if (MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    return;
                                }
                                string forward = "";
                                messageInfo = new MessageInfo();
                                BiddingDocumentController.Instance.GetCreateStatus(_tenderProjectPacks.TenderId, _packInfos[0].PackId, _packInfos[0].StageId, out forward, ref messageInfo);
       
                                if (forward == "01")
                                {
                                    BroadcastMsgForPM msg1 = new BroadcastMsgForPM();
                                    msg1.Action = BroadcastMsgForPM.BroadcaseActionType.IdentityContralRefreshStatus;
                                    msg1.Data = "CtrlBidForAnnouncement";
                                    msg1.Extras = "RefData";
                                    ReceviceMessage?.Invoke(msg1);
                                }
                                else
                                {
                                    if (messageInfo != null)
                                    {
                                        MessageBox.Show(this, messageInfo.MessageDesc, "消息");
                                    }
                                }
                                return;
                            }
                            else
                            {
                                string str = "购买时间已过！";
                                FrmMessage.Show(str);
                            }
                        }
                    }
                    else
                    {
                        // A pack that is not forwardable opens the payment form with sale flag
                        // "01" after the deadline, blacklist and risk checks.
                        if (!string.IsNullOrEmpty(_packInfos[0].TenderDocumentReceiveEndTime) && Convert.ToDateTime(_packInfos[0].TenderDocumentReceiveEndTime) > GlobalTimer.GlobalTimer._ServerTime)
                        {
                            if (BiddingDocumentController.Instance.GetBlackLimitFunction() == "01")
                            {
                                // With the blacklist function on, a supplier status of "00" shows
                                // the stored reason and stops before any payment.
                                if (_packInfos[0].CheckedBlackSupplierStatus == "00")
                                {

                                    FrmMessage.ShowModal(_packInfos[0].BlackReason);
                                    return;
                                }
                                // With the risk function on, the form opens only when the risk
                                // call succeeds and returns code "00". Code "01" shows the
                                // returned message or a default text. Any other code does nothing.
                                if (BiddingDocumentController.Instance.GetLimitRiskToPurchaseDocFunction() == "01")
                                {
                                    string ShowIndex = "";
                                    string code = "";
                                    string message = "";
                                    // This local messageInfo hides the field of the same name, so
                                    // the risk call's description stays inside this block.
                                    MessageInfo messageInfo = new MessageInfo();
                                    if (BiddingDocumentController.Instance.LimitRiskToPurchaseDoc(_tenderProjectPacks.TenderId, ref messageInfo, ref code, ref message, ref ShowIndex))
                                    {
                                        if (code == "00")
                                        {
                                            Consts.ShoppingCartOrder.LoadPayInfoFrm(_tenderProjectPacks.TenderNoNumber, _tenderProjectPacks.TenderId, stageIds.ToString(), "01", goodsType.ToString(), "WELRITEC.BiddingDocumentInfoV2");
                                        }
                                        else if (code == "01")
                                        {
                                            if (!string.IsNullOrEmpty(message))
                                            {
                                                FrmMessage.ShowModal(message);
                                            }
                                            else
                                            {
                                                FrmMessage.ShowModal("此项目已被封控，不允许购买招标文件！");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A failed risk request is reported together with its
                                        // description, and no payment form opens.
                                        FrmMessage.ShowModal("请求是否被风控接口发生错误！" + messageInfo.MessageDesc);
                                    }
                                }
                                else
                                {
                                    // With the risk function off, or the blacklist function off at
                                    // 1421, payment opens directly once the deadline check has
                                    // passed.
                                    Consts.ShoppingCartOrder.LoadPayInfoFrm(_tenderProjectPacks.TenderNoNumber, _tenderProjectPacks.TenderId, stageIds.ToString(), "01", goodsType.ToString(), "WELRITEC.BiddingDocumentInfoV2");
                                }
                            }
                            else
                            {
                                Consts.ShoppingCartOrder.LoadPayInfoFrm(_tenderProjectPacks.TenderNoNumber, _tenderProjectPacks.TenderId, stageIds.ToString(), "01", goodsType.ToString(), "WELRITEC.BiddingDocumentInfoV2");
                            }
                        }
                        else
                        {
                            string str = "购买时间已过！";
                            FrmMessage.ShowModal(str);
                        }
                    }
                }
                else
                {
                    // In per-stage mode, the contact-information setting "01" first asks whether
                    // the first pack's document must be paid for. The answer is stored in
                    // Consts.Instance.ZNLoadPayFormStr and passed to the payment form below.
                    if (BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                    {
                        //**判断是是否能购买**
                        try
                        {
                            _messageinfo = new CommonMessage.MessageInfo();

                            Consts.Instance.ZNLoadPayFormStr = BiddingDocumentController.Instance.JudgeIsNeedPayDocument(_packInfos[0].PackId, ref _messageinfo);
                            // An empty answer together with a description is an error and stops
                            // the click. An empty answer without a description continues.
                            if (string.IsNullOrEmpty(Consts.Instance.ZNLoadPayFormStr) && !string.IsNullOrEmpty(_messageinfo.MessageDesc))
                            {
                                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("请求是否需要支付标书费数据发生错误：" + _messageinfo.MessageDesc);
                                LogHelper.WriteLog("请求是否需要支付标书费数据发生错误：" + _messageinfo.MessageDesc);
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the check is logged and shown, and payment is not
                            // opened.
                            LogHelper.WriteLog("确认是否需要支付标书费发生错误：" + ex.Message, ex);
                            WELRITEC.FrmMessageBox.FrmMessage.ShowModal("确认是否需要支付标书费发生错误：" + ex.Message);
                            return;
                        }
                    }

                    // When the contact setting is not "01", ZNLoadPayFormStr keeps whatever value
                    // it already had. The form then opens with sale flag "00" and the selected
                    // stage ids.
                    if (!string.IsNullOrEmpty(_packInfos[0].TenderDocumentReceiveEndTime) && Convert.ToDateTime(_packInfos[0].TenderDocumentReceiveEndTime) > GlobalTimer.GlobalTimer._ServerTime)
                    {
                        // Per-stage payment applies only the blacklist check; the risk check is
                        // not made on this path.
                        if (BiddingDocumentController.Instance.GetBlackLimitFunction() == "01")
                        {
                            if (_packInfos[0].CheckedBlackSupplierStatus == "00")
                            {

                                FrmMessage.ShowModal(_packInfos[0].BlackReason);
                                return;
                            }

                        }
                        Consts.ShoppingCartOrder.LoadPayInfoFrm(_tenderProjectPacks.TenderNoNumber, _tenderProjectPacks.TenderId, stageIds.ToString(), "00", goodsType.ToString(), "WELRITEC.BiddingDocumentInfoV2", "", Consts.Instance.ZNLoadPayFormStr);
                    }
                    else
                    {
                        string str = "购买时间已过！";
                        FrmMessage.Show(str);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including bad dates or prices, are only logged, with no message to
                // the user.
                LogHelper.WriteLog("购买失败", ex);
            }

        }
        private void LimitriskThread()
        {
            Thread loadDataThread = new Thread(new ThreadStart(LimitriskThread));
            loadDataThread.IsBackground = true;
            loadDataThread.Start();
            WELRITEC.FormBase.Controller.FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                WELRITEC.FormBase.Controls.CtrlLoading.NewInstance(this.ParentForm).ShowLoading("数据请求中！");
                
                string ShowIndex = "";
                string code = "";
                string message = "";
                MessageInfo messageInfo1 = new MessageInfo();
                if (BiddingDocumentController.Instance.LimitRiskToPurchaseDoc(_tenderProjectPacks.TenderId, ref messageInfo1, ref code, ref message, ref ShowIndex))
                {
                    if (code == "00")
                    {
                        Consts.ShoppingCartOrder.LoadPayInfoFrm(_tenderProjectPacks.TenderNoNumber, _tenderProjectPacks.TenderId, stageIds.ToString(), "01", goodsType.ToString(), "WELRITEC.BiddingDocumentInfoV2");
                    }
                    else if (code == "01")
                    {
                        if (!string.IsNullOrEmpty(message))
                        {
                            FrmMessage.ShowModal(message);
                        }
                        else
                        {
                            FrmMessage.ShowModal("此项目已被封控，不允许购买招标文件！");
                        }
                    }
                }
                else
                {
                    FrmMessage.ShowModal("请求是否被风控接口发生错误！" + messageInfo1.MessageDesc);
                }
                ((System.Windows.Forms.Control)WELRITEC.FormBase.Controls.CtrlLoading.NewInstance((System.Windows.Forms.Control)this.ParentForm)).Hide();
            }));
        }

        /// <summary>
        /// Subscribed in Init to the cart/order module's CallbackMessage so the list reloads after
        /// cart or order changes.
        /// </summary>
        private void Instance_CallbackRefData(string appName)
        {
            // && binds tighter than ||, so this reloads when appName is this plugin's name or
            // "WELRITEC.HomePage". A null or empty name matches neither.
            if (!string.IsNullOrEmpty(appName) && appName.Equals("WELRITEC.BiddingDocumentInfoV2") || "WELRITEC.HomePage".Equals(appName))
            {

                // Reloads on whichever thread raised the callback; only the UI updates inside
                // InitData are marshalled through ControlInvoke.
                InitData();

            }
        }
        #endregion

        /// <summary>
        /// Mono's Control.OnEnabledChanged repaints through Refresh(), which this control overrides to reload:
        /// while the enabled state changes (a modal box opens or closes anywhere) Refresh only repaints, as
        /// .NET does there.
        /// </summary>
        private bool enabledChanging = false;
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The flag is raised only for the duration of the base call, so a Refresh made from
            // inside it just repaints.
            enabledChanging = true;
            try
            {
                base.OnEnabledChanged(e);
            }
            finally
            {
                // Cleared in finally, so an exception in the base call cannot leave later Refresh
                // calls stuck on repaint-only.
                enabledChanging = false;
            }
        }

        /// <summary>
        /// Outside an enabled-state change, Refresh does a full reload. This includes calls from
        /// the CtrlNetWarn retry action, which receives this method.
        /// </summary>
        public override void Refresh()
        {
            if (enabledChanging)
            {
                base.Refresh();
                return;
            }
            InitData();
        }
    }
}
