/*
 * A Windows Forms form that serves as a platform plugin and shows a list of orders. Init clears
 * the list, resets paging to page 1 with 10 rows, installs the view icon in the last column and
 * then starts a background query. The query runs on a thread-pool thread using search values
 * captured on the UI thread. Results come back through FormController.ControlInvoke, where they
 * are filtered by _orderState and bound to the list, or replaced by a retry warning or the no-data
 * panel. Clicking the last column opens a modal detail dialog, and a Yes result reloads the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary.Controller;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using ObjectListViewEx;
using Comm.Library.Log;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.ProcurementOrderManagement.Controller;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.PlatFormPlugin;
using WELRITEC.ProcurementOrderManagement.Controls;
using WELRITEC.ProcurementOrderManagement.View;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.AppFrame;

namespace WELRITEC.ProcurementOrderManagement.View
{
    public class FrmOrderListForHomePage : System.Windows.Forms.Form, IPlatFormPlugin
    {
        private ContextMenuStrip cmsHasReceive;
        private ToolStripMenuItem cmsAll;
        private ToolStripMenuItem cmsGetOver;    
        private ToolStripMenuItem cmsNoGet;
        private PanelEx pnlNoData;
        private PictureBox picNoData;
        private Label lblNoData;
        private PanelEx pnlShowMain;
        private ContextMenuStrip cmsTime;
        private PanelEx pnlBackGroud;
        private TreeRendererEx treeRendererEx1;
        private DescribedTaskRenderer describedTaskRenderer1;
        private PanelEx pnlSerch;
        private LabelRound lblCencel;
        private TextBox tbxTenderMethod;
        private LabelRound lblSerch;
        private Label label16;
        private TextBox tbxAgentName;
        private Label label3;
        private Label label1;
        private Label label12;
        private Label label10;
        private Label lbltel;
        private TextBox tbxOrderName;
        private TextBox tbxOrderNo;
        private Label label4;
        private TextBox tbxDepartName;
        private TextBox tbxMoneyMax;
        private TextBox tbxMoneyLow;
        private Label label14;
        private Label label2;
        protected internal DateTimePicker tbxEndTime;
        protected internal DateTimePicker tbxStartTime;
        private ObjectListView OlvOrderList;
        private OLVColumn olvTenderNo;
        private OLVColumn olvOrderName;
        private OLVColumn olvPurchasingUnit;
        private OLVColumn olvPerformUnit;
        private OLVColumn olvPurchaseWay;
        private OLVColumn olvOrderAmount;
        private OLVColumn olvOrderState;
        private OLVColumn olvCreateTime;
        private OLVColumn olvOperation;
        public HeaderFormatStyle headerFormatStyle2;
        private ColumnButtonRenderer columnButtonRenderer1;
        private DescribedTaskRenderer desOperationRenderer;
        protected internal PanelEx pnlMain;
        private HotItemStyle hotItemStyle1;

        public int TenderCount
        {
            get { return 0; }
        }
        /// <summary>
        /// 插件名称
        /// </summary>
        public string PluginName
        {
            get { return "OrderList"; }
            set { }
        }

        public string Type
        {
            get { return ""; }
        }

        /// <summary>
        /// 插件刷新消息通知
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;

        public ProjectDetailInfoNavi NaviInfo
        {
            get { return null; }
            set { if (value!=null) { } }
        }

        /// <summary>
        /// 插件主窗体
        /// </summary>
        public Control MainControl
        {
            // The host receives the form itself as the plugin control, and any value assigned here
            // is discarded.
            get { return this; }
            set { }
        }

        public bool IsBusy
        {
            get { return false; }
        }

         private OrderInfo _orderInfo = null;
        private List<OrderInfo> _orderInfoList = null; 

        /// <summary>
        /// Paging state shared by the UI thread and the worker. The controller receives it by ref
        /// and may replace it, and InitPage writes the page size and page number back before each
        /// Init.
        /// </summary>
        private PageInfo pageInfo = new PageInfo();
        /// <summary>
        /// Read by the worker when results arrive: "00" keeps only orders whose OrderStatus is
        /// "04", and any other value keeps every order except those.
        /// </summary>
        private string _orderState = "00";

        private System.ComponentModel.IContainer components = null;
        
        public FrmOrderListForHomePage()
        {
            InitializeComponent();

        }


        /// <summary>
        /// The order of these calls matters. The list is cleared and paging reset before the
        /// operation renderer is installed, and the query starts last. Init returns before any data
        /// arrives because the query runs on the thread pool.
        /// </summary>
        public void Init()
        {

            ResetForm();
            InitPage();
            SetOperation();
            GetNoIdentifiedData();

        }

        //刷新
        public void RefreshData()
        {
            // A refresh reruns the full Init, so paging goes back to page 1 and the operation
            // renderer is rebuilt.
            Init();
        }

        #region 事件处理

        /// <summary>
        /// 接收消息转发
        /// </summary>
        /// <param name="msg"></param>
        public void SendMessage(BroadcastMsgForPM msg)
        {
           
        }

        private void FrmOrderManagement_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region 页面内容初始化

        /// <summary>
        /// 设置自定义列
        /// </summary>
        private void SetOperation()
        {
            // Value 1 maps to the look icon with the caption 查看. Because the AspectGetter returns
            // 1 for every row, each row shows the same icon.
            FlagRendererEx rOperation = new FlagRendererEx();
            rOperation.Add(1, Properties.Resources.look, "查看");
            olvOperation.Renderer = rOperation;
            olvOperation.AspectGetter = delegate(object x)
            {
                return 1;
            };
        }

        /// <summary>
        /// 重置界面
        /// </summary>
        private void ResetForm()
        {
            OlvOrderList.ClearObjects();
            OlvOrderList.ItemRenderer = describedTaskRenderer1;
        }

        /// <summary>
        /// 页面信息
        /// </summary>
        private void InitPage()
        {
            // PageInfo holds these values as strings, and they are passed to the controller
            // unchanged.
            pageInfo.PageSize = "10";
            pageInfo.CurrentPage = "1";
        }

        /// <summary>
        /// 刷新页面
        /// </summary>
        private void RefreshOrderData()
        {
            // Any warning left by an earlier empty load is cleared, and the list is made visible
            // again before the new query starts.
            ResetForm();
            CtrlNetWarn.Clear(pnlShowMain);
            pnlNoData.Visible = false;
            OlvOrderList.Visible = true;
            ShowLoading("加载数据中...");
            // The search values are read here, on the UI thread, because the worker must not touch
            // controls. The array order must match the indices used in ChangeOrderShow. The start
            // date becomes "yyyy-MM-dd 00:00:00" and the end date "yyyy-MM-dd 23:59:59", so both
            // whole days are included.
            var args = new string[] { tbxMoneyLow.Text.Trim(), tbxMoneyMax.Text.Trim(),
                string.Format("{0} 00:00:00", tbxStartTime.Value.ToString("yyyy-MM-dd")), string.Format("{0} 23:59:59", tbxEndTime.Value.ToString("yyyy-MM-dd")),
                tbxOrderNo.Text.Trim(), tbxOrderName.Text.Trim(), tbxDepartName.Text.Trim(), tbxAgentName.Text.Trim(),
                tbxTenderMethod.Text.Trim() };
            //查询数据
            ThreadPool.QueueUserWorkItem(new WaitCallback(ChangeOrderShow), args);
        }

        private void HideLoading()
        {
        }

        private void ShowLoading(string v)
        {
        }

        private void ShowFormNoData()
        {
            // The work is marshalled through ControlInvoke, so this can be called from the worker.
            // The panel is centred: with pnlShowMain at 1200x717 and the panel at 200x100, it
            // lands at (500, 308).
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlNoData.Visible = true;
                pnlNoData.BringToFront();
                pnlNoData.Location = new Point((pnlShowMain.Width - pnlNoData.Width) / 2,
                    (pnlShowMain.Height - pnlNoData.Height) / 2);
            });
        }
        #endregion

        #region 无标识界面操作
        
        private static string keyWords = "";
        private void ChangeOrderShow(object o)
        {
            try
            {
                var messageInfo = new MessageInfo();
                var args = (string[])o;
                // This blocking call runs on the worker thread. Page size and page number go
                // first, then the nine search values in array order. messageInfo is filled by ref
                // and supplies the warning text if no rows come back.
                _orderInfoList = OrderManagementController.Instance.GetOrderInfoList(pageInfo.PageSize, pageInfo.CurrentPage,
                    args[0], args[1],
                    args[2], args[3],
                    args[4], args[5], args[6], args[7],
                    args[8], ref pageInfo, ref messageInfo);
                // Everything that touches controls or _orderState runs inside this UI-thread
                // callback.
                FormController.Instance.ControlInvoke(this, delegate
                {
                    if (_orderInfoList != null &&_orderInfoList.Count > 0)
                    {
                        // The filter runs on rows already paged by the server. For example, if 10
                        // rows come back and 3 have status "04", mode "00" shows 3. If none match,
                        // an empty list is bound and no warning appears.
                        if (_orderState == "00")
                        {
                            _orderInfoList = _orderInfoList.FindAll(x => x.OrderStatus == "04");
                        }
                        else
                        {
                            _orderInfoList = _orderInfoList.FindAll(x => x.OrderStatus != "04");
                        }
                        OlvOrderList.SetObjects(_orderInfoList);
                    }
                    else
                    {
                        // Reached on a null or empty result. The warning gets RefreshOrderData as
                        // its retry action, which reruns the query with the current search box
                        // values.
                        messageInfo.MessageDesc = "没有订单!";
                        CtrlNetWarn.NewInstance(pnlShowMain, messageInfo, RefreshOrderData);
                    }
                });
            }
            catch (Exception ex)
            {
                // On any failure in the query or binding, the list is hidden and the centred
                // no-data panel is shown instead. The exception is logged rather than rethrown.
                FormController.Instance.ControlInvoke(this, delegate
                {
                    this.OlvOrderList.Visible = false;
                    ShowFormNoData();
                });
                LogHelper.WriteLog("初始化订单列表失败！", ex);
            }
            finally
            {
                // This runs on the success, empty and failure paths alike.
                FormController.Instance.ControlInvoke(this, delegate { HideLoading(); });
            }
        }

        private void GetNoIdentifiedData()
        {
            try
            {
                // The mode is set before the query starts because the worker reads it only when
                // results return.
                _orderState = "00";
                RefreshOrderData();
            }
            catch (Exception ex)
            {
                // This catch covers only the synchronous setup. Exceptions on the worker thread
                // are handled inside ChangeOrderShow.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        #region olv点击事件

        /// <summary>
        /// 鼠标悬停处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OlvOrderList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }

            var orderInfo = e.Item.RowObject as OrderInfo;
            // The last column is olvOperation, so the hand cursor appears only over the view icon.
            if (e.ColumnIndex == OlvOrderList.Columns.Count-1)
            {
                Cursor = Cursors.Hand;
            }
            else
            {
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// 页面点击事件 olv_CellClick 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OlvOrderList_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }
            // If RowObject is not an OrderInfo, this is null and is passed to the detail dialog as
            // is.
            var orderInfo = e.Item.RowObject as OrderInfo;

            if (e.ColumnIndex == OlvOrderList.Columns.Count-1)
            {
                // The using block disposes the dialog once ShowDialog returns, and the BackToOrder
                // subscription goes with it.
                using (var frmOrderDetai = new FrmOrderDetaiToHomePage(orderInfo))
                {
                    frmOrderDetai.BackToOrder += CtrlOrderDetail_BackToOrder;
                    // Only a Yes result reloads the list in mode "00". Any other result leaves the
                    // current rows in place.
                    if (DialogResult.Yes == frmOrderDetai.ShowDialog(this))
                    {
                        _orderState = "00";
                        RefreshOrderData();
                    }
                }
            }
        }

        void CtrlOrderDetail_BackToOrder()
        {
            // Brings the outer background panel, which holds the list, back to the front.
            pnlBackGroud.Visible = true;
            pnlBackGroud.BringToFront();
        }

        #endregion

        #endregion

        /// <summary>
        /// The argument is ignored, and this behaves exactly like Init().
        /// </summary>
        public void Init<T>(T tenderProjectPacks)
        {
            Init();
        }


        private void OlvOrderList_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Colours the operation column text with the same blue used for the search button
            // background.
            if (e.ColumnIndex == olvOperation.Index)
            {
                e.SubItem.ForeColor = Color.FromArgb(18,67, 133);
            }
        }


        /// <summary>
        /// 上级框架回调(主框架通知事件)
        /// </summary>
        /// <param name="msg"></param>
        public void SendMessage(BroadcastMsg msg)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns the two context menus, before the base
            // form cleans up its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the nested layout: pnlBackGroud holds pnlMain, pnlMain holds pnlShowMain, and
        /// pnlShowMain holds the list, the hidden no-data panel and the hidden search panel. It
        /// also wires up the CellClick, CellOver, FormatCell and Load handlers. olvOperation gets
        /// no AspectName here because SetOperation supplies its AspectGetter at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            HeaderStateStyle headerStateStyle1 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle2 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle3 = new HeaderStateStyle();
            TBorderRenderStyle tBorderRenderStyle3 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle4 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle5 = new TBorderRenderStyle();
            this.pnlShowMain = new PanelEx();
            this.pnlNoData = new PanelEx();
            this.picNoData = new PictureBox();
            this.lblNoData = new Label();
            this.OlvOrderList = new ObjectListView();
            this.olvTenderNo = new OLVColumn();
            this.headerFormatStyle2 = new HeaderFormatStyle();
            this.olvOrderName = new OLVColumn();
            this.olvPurchasingUnit = new OLVColumn();
            this.olvPerformUnit = new OLVColumn();
            this.olvPurchaseWay = new OLVColumn();
            this.olvOrderAmount = new OLVColumn();
            this.olvOrderState = new OLVColumn();
            this.olvCreateTime = new OLVColumn();
            this.olvOperation = new OLVColumn();
            this.hotItemStyle1 = new HotItemStyle();
            this.pnlSerch = new PanelEx();
            this.tbxOrderName = new TextBox();
            this.tbxAgentName = new TextBox();
            this.tbxOrderNo = new TextBox();
            this.tbxDepartName = new TextBox();
            this.tbxTenderMethod = new TextBox();
            this.tbxMoneyLow = new TextBox();
            this.tbxEndTime = new DateTimePicker();
            this.tbxStartTime = new DateTimePicker();
            this.lblCencel = new LabelRound();
            this.lblSerch = new LabelRound();
            this.label16 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.label12 = new Label();
            this.label10 = new Label();
            this.lbltel = new Label();
            this.label4 = new Label();
            this.tbxMoneyMax = new TextBox();
            this.label14 = new Label();
            this.label2 = new Label();
            this.columnButtonRenderer1 = new ColumnButtonRenderer();
            this.desOperationRenderer = new DescribedTaskRenderer();
            this.cmsHasReceive = new ContextMenuStrip(this.components);
            this.cmsAll = new ToolStripMenuItem();
            this.cmsGetOver = new ToolStripMenuItem();
            this.cmsNoGet = new ToolStripMenuItem();
            this.cmsTime = new ContextMenuStrip(this.components);
            this.pnlBackGroud = new PanelEx();
            this.pnlMain = new PanelEx();
            this.treeRendererEx1 = new TreeRendererEx();
            this.describedTaskRenderer1 = new DescribedTaskRenderer();
            this.pnlShowMain.SuspendLayout();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OlvOrderList)).BeginInit();
            this.pnlSerch.SuspendLayout();
            this.cmsHasReceive.SuspendLayout();
            this.pnlBackGroud.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlShowMain
            // 
            tBorderRenderStyle1.LineColor = Color.FromArgb(238, 238, 238);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlShowMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlShowMain.Controls.Add(this.pnlNoData);
            this.pnlShowMain.Controls.Add(this.OlvOrderList);
            this.pnlShowMain.Controls.Add(this.pnlSerch);
            this.pnlShowMain.Dock = DockStyle.Fill;
            this.pnlShowMain.Location = new Point(0, 0);
            this.pnlShowMain.Name = "pnlShowMain";
            this.pnlShowMain.Size = new Size(1200, 717);
            this.pnlShowMain.TabIndex = 109;
            // 
            // pnlNoData
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new Point(353, 263);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new Size(200, 100);
            this.pnlNoData.TabIndex = 101;
            this.pnlNoData.Visible = false;
            // 
            // picNoData
            // 
            this.picNoData.Image = Properties.Resources.nodata;
            this.picNoData.Location = new Point(66, 3);
            this.picNoData.Name = "picNoData";
            this.picNoData.Size = new Size(68, 68);
            this.picNoData.TabIndex = 1;
            this.picNoData.TabStop = false;
            // 
            // lblNoData
            // 
            this.lblNoData.AutoEllipsis = true;
            this.lblNoData.Location = new Point(72, 81);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new Size(71, 17);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "没有数据!";
            // 
            // OlvOrderList
            // 
            this.OlvOrderList.AllColumns.Add(this.olvTenderNo);
            this.OlvOrderList.AllColumns.Add(this.olvOrderName);
            this.OlvOrderList.AllColumns.Add(this.olvPurchasingUnit);
            this.OlvOrderList.AllColumns.Add(this.olvPerformUnit);
            this.OlvOrderList.AllColumns.Add(this.olvPurchaseWay);
            this.OlvOrderList.AllColumns.Add(this.olvOrderAmount);
            this.OlvOrderList.AllColumns.Add(this.olvOrderState);
            this.OlvOrderList.AllColumns.Add(this.olvCreateTime);
            this.OlvOrderList.AllColumns.Add(this.olvOperation);
            this.OlvOrderList.AllowSelectNullItem = false;
            this.OlvOrderList.AlternateRowBackColor = Color.FromArgb(246, 246, 246);
            this.OlvOrderList.BorderStyle = BorderStyle.None;
            this.OlvOrderList.CellEditUseWholeCell = false;
            this.OlvOrderList.Columns.AddRange(new ColumnHeader[] {
            this.olvTenderNo,
            this.olvOrderName,
            this.olvPurchasingUnit,
            this.olvPerformUnit,
            this.olvPurchaseWay,
            this.olvOrderAmount,
            this.olvOrderState,
            this.olvCreateTime,
            this.olvOperation});
            this.OlvOrderList.Cursor = Cursors.Default;
            this.OlvOrderList.Dock = DockStyle.Fill;
            this.OlvOrderList.ForeColor = Color.FromArgb(51, 51, 51);
            this.OlvOrderList.FullRowSelect = true;
            this.OlvOrderList.GridLineStyle.LineColor = Color.FromArgb(238, 238, 238);
            this.OlvOrderList.HeaderFont = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.OlvOrderList.HeaderFormatStyle = this.headerFormatStyle2;
            this.OlvOrderList.HeaderMaximumHeight = 30;
            this.OlvOrderList.HeaderMinimumHeight = 30;
            this.OlvOrderList.HeaderStyle = ColumnHeaderStyle.None;
            this.OlvOrderList.HideSelection = false;
            this.OlvOrderList.HotItemStyle = this.hotItemStyle1;
            this.OlvOrderList.Location = new Point(0, 0);
            this.OlvOrderList.MultiSelect = false;
            this.OlvOrderList.Name = "OlvOrderList";
            this.OlvOrderList.RowHeight = 30;
            this.OlvOrderList.SelectedBackColor = Color.FromArgb(238, 242, 243);
            this.OlvOrderList.SelectedForeColor = Color.FromArgb(51, 51, 51);
            this.OlvOrderList.ShowGroups = false;
            this.OlvOrderList.ShowItemToolTips = true;
            this.OlvOrderList.Size = new Size(1200, 717);
            this.OlvOrderList.TabIndex = 118;
            this.OlvOrderList.UseAlternatingBackColors = true;
            this.OlvOrderList.UseCellFormatEvents = true;
            this.OlvOrderList.UseCompatibleStateImageBehavior = false;
            this.OlvOrderList.UseHotControls = false;
            this.OlvOrderList.View = System.Windows.Forms.View.Details;
            this.OlvOrderList.CellClick += new EventHandler<CellClickEventArgs>(this.OlvOrderList_CellClick);
            this.OlvOrderList.CellOver += new EventHandler<CellOverEventArgs>(this.OlvOrderList_CellOver);
            this.OlvOrderList.FormatCell += new EventHandler<FormatCellEventArgs>(this.OlvOrderList_FormatCell);
            // 
            // olvTenderNo
            // 
            this.olvTenderNo.AspectName = "OrderCode";
            this.olvTenderNo.ForeColor = Color.Empty;
            this.olvTenderNo.HeaderFont = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.olvTenderNo.HeaderForeColor = Color.FromArgb(51, 51, 51);
            this.olvTenderNo.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvTenderNo.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvTenderNo.Text = "订单编号";
            this.olvTenderNo.Width = 180;
            // 
            // headerFormatStyle2
            // 
            headerStateStyle1.BackColor = Color.FromArgb(237, 242, 246);
            headerStateStyle1.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            headerStateStyle1.ForeColor = Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = Color.FromArgb(237, 242, 246);
            headerStateStyle2.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameWidth = 0.25F;
            this.headerFormatStyle2.Normal = headerStateStyle2;
            headerStateStyle3.BackColor = Color.FromArgb(237, 242, 246);
            headerStateStyle3.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            headerStateStyle3.ForeColor = Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Pressed = headerStateStyle3;
            // 
            // olvOrderName
            // 
            this.olvOrderName.AspectName = "OrderName";
            this.olvOrderName.FillsFreeSpace = true;
            this.olvOrderName.ForeColor = Color.Empty;
            this.olvOrderName.HeaderFont = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.olvOrderName.HeaderForeColor = Color.FromArgb(51, 51, 51);
            this.olvOrderName.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvOrderName.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvOrderName.Text = "订单名称";
            this.olvOrderName.Width = 38;
            // 
            // olvPurchasingUnit
            // 
            this.olvPurchasingUnit.AspectName = "PurchaseDepartName";
            this.olvPurchasingUnit.ForeColor = Color.Empty;
            this.olvPurchasingUnit.HeaderFont = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.olvPurchasingUnit.HeaderForeColor = Color.FromArgb(51, 51, 51);
            this.olvPurchasingUnit.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvPurchasingUnit.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvPurchasingUnit.Text = "采购单位";
            this.olvPurchasingUnit.Width = 260;
            // 
            // olvPerformUnit
            // 
            this.olvPerformUnit.AspectName = "PurchaseDepartName";
            this.olvPerformUnit.ForeColor = Color.Empty;
            this.olvPerformUnit.HeaderFont = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.olvPerformUnit.HeaderForeColor = Color.FromArgb(51, 51, 51);
            this.olvPerformUnit.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvPerformUnit.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvPerformUnit.Text = "采购执行单位";
            this.olvPerformUnit.Width = 228;
            // 
            // olvPurchaseWay
            // 
            this.olvPurchaseWay.AspectName = "TenderMethodStr";
            this.olvPurchaseWay.ForeColor = Color.Empty;
            this.olvPurchaseWay.HeaderFont = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.olvPurchaseWay.HeaderForeColor = Color.FromArgb(51, 51, 51);
            this.olvPurchaseWay.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvPurchaseWay.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvPurchaseWay.Text = "采购方式";
            this.olvPurchaseWay.TextAlign = HorizontalAlignment.Center;
            this.olvPurchaseWay.Width = 100;
            // 
            // olvOrderAmount
            // 
            this.olvOrderAmount.AspectName = "OrderTotalMoney";
            this.olvOrderAmount.ForeColor = Color.Empty;
            this.olvOrderAmount.HeaderFont = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.olvOrderAmount.HeaderForeColor = Color.FromArgb(51, 51, 51);
            this.olvOrderAmount.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvOrderAmount.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvOrderAmount.Text = "订单总额";
            this.olvOrderAmount.TextAlign = HorizontalAlignment.Center;
            this.olvOrderAmount.Width = 100;
            // 
            // olvOrderState
            // 
            this.olvOrderState.AspectName = "OrderStatusStr";
            this.olvOrderState.ForeColor = Color.Empty;
            this.olvOrderState.HeaderFont = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.olvOrderState.HeaderForeColor = Color.FromArgb(51, 51, 51);
            this.olvOrderState.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvOrderState.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvOrderState.Text = "订单状态";
            this.olvOrderState.TextAlign = HorizontalAlignment.Center;
            this.olvOrderState.Width = 81;
            // 
            // olvCreateTime
            // 
            this.olvCreateTime.AspectName = "CreateTime";
            this.olvCreateTime.ForeColor = Color.Empty;
            this.olvCreateTime.HeaderFont = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.olvCreateTime.HeaderForeColor = Color.FromArgb(51, 51, 51);
            this.olvCreateTime.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvCreateTime.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvCreateTime.Text = "订单时间";
            this.olvCreateTime.TextAlign = HorizontalAlignment.Center;
            this.olvCreateTime.Width = 129;
            // 
            // olvOperation
            // 
            this.olvOperation.ForeColor = Color.Empty;
            this.olvOperation.HeaderFont = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.olvOperation.HeaderForeColor = Color.FromArgb(51, 51, 51);
            this.olvOperation.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvOperation.HeaderTextAlign = HorizontalAlignment.Center;
            this.olvOperation.Text = "操作";
            this.olvOperation.TextAlign = HorizontalAlignment.Center;
            this.olvOperation.Width = 100;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.ForeColor = Color.Blue;
            // 
            // pnlSerch
            // 
            tBorderRenderStyle3.LineColor = Color.FromArgb(228, 228, 228);
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlSerch.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlSerch.Controls.Add(this.tbxOrderName);
            this.pnlSerch.Controls.Add(this.tbxAgentName);
            this.pnlSerch.Controls.Add(this.tbxOrderNo);
            this.pnlSerch.Controls.Add(this.tbxDepartName);
            this.pnlSerch.Controls.Add(this.tbxTenderMethod);
            this.pnlSerch.Controls.Add(this.tbxMoneyLow);
            this.pnlSerch.Controls.Add(this.tbxEndTime);
            this.pnlSerch.Controls.Add(this.tbxStartTime);
            this.pnlSerch.Controls.Add(this.lblCencel);
            this.pnlSerch.Controls.Add(this.lblSerch);
            this.pnlSerch.Controls.Add(this.label16);
            this.pnlSerch.Controls.Add(this.label3);
            this.pnlSerch.Controls.Add(this.label1);
            this.pnlSerch.Controls.Add(this.label12);
            this.pnlSerch.Controls.Add(this.label10);
            this.pnlSerch.Controls.Add(this.lbltel);
            this.pnlSerch.Controls.Add(this.label4);
            this.pnlSerch.Controls.Add(this.tbxMoneyMax);
            this.pnlSerch.Controls.Add(this.label14);
            this.pnlSerch.Controls.Add(this.label2);
            this.pnlSerch.Location = new Point(348, 4);
            this.pnlSerch.Margin = new Padding(3, 4, 3, 4);
            this.pnlSerch.Name = "pnlSerch";
            this.pnlSerch.Size = new Size(516, 263);
            this.pnlSerch.TabIndex = 117;
            this.pnlSerch.Visible = false;
            // 
            // tbxOrderName
            // 
            this.tbxOrderName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbxOrderName.Location = new Point(343, 11);
            this.tbxOrderName.MaxLength = 20;
            this.tbxOrderName.Multiline = true;
            this.tbxOrderName.Name = "tbxOrderName";
            this.tbxOrderName.Size = new Size(155, 26);
            this.tbxOrderName.TabIndex = 2;
            // 
            // tbxAgentName
            // 
            this.tbxAgentName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbxAgentName.Location = new Point(343, 52);
            this.tbxAgentName.MaxLength = 30;
            this.tbxAgentName.Multiline = true;
            this.tbxAgentName.Name = "tbxAgentName";
            this.tbxAgentName.Size = new Size(155, 26);
            this.tbxAgentName.TabIndex = 4;
            // 
            // tbxOrderNo
            // 
            this.tbxOrderNo.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbxOrderNo.Location = new Point(86, 11);
            this.tbxOrderNo.MaxLength = 30;
            this.tbxOrderNo.Multiline = true;
            this.tbxOrderNo.Name = "tbxOrderNo";
            this.tbxOrderNo.Size = new Size(155, 26);
            this.tbxOrderNo.TabIndex = 1;
            // 
            // tbxDepartName
            // 
            this.tbxDepartName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbxDepartName.Location = new Point(86, 52);
            this.tbxDepartName.MaxLength = 30;
            this.tbxDepartName.Multiline = true;
            this.tbxDepartName.Name = "tbxDepartName";
            this.tbxDepartName.Size = new Size(155, 26);
            this.tbxDepartName.TabIndex = 3;
            // 
            // tbxTenderMethod
            // 
            this.tbxTenderMethod.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbxTenderMethod.Location = new Point(86, 93);
            this.tbxTenderMethod.MaxLength = 30;
            this.tbxTenderMethod.Multiline = true;
            this.tbxTenderMethod.Name = "tbxTenderMethod";
            this.tbxTenderMethod.Size = new Size(155, 26);
            this.tbxTenderMethod.TabIndex = 5;
            // 
            // tbxMoneyLow
            // 
            this.tbxMoneyLow.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbxMoneyLow.Location = new Point(86, 134);
            this.tbxMoneyLow.MaxLength = 30;
            this.tbxMoneyLow.Multiline = true;
            this.tbxMoneyLow.Name = "tbxMoneyLow";
            this.tbxMoneyLow.Size = new Size(100, 26);
            this.tbxMoneyLow.TabIndex = 6;
            // 
            // tbxEndTime
            // 
            this.tbxEndTime.Format = DateTimePickerFormat.Custom;
            this.tbxEndTime.Location = new Point(211, 176);
            this.tbxEndTime.Name = "tbxEndTime";
            this.tbxEndTime.Size = new Size(100, 23);
            this.tbxEndTime.TabIndex = 128;
            // 
            // tbxStartTime
            // 
            this.tbxStartTime.Format = DateTimePickerFormat.Custom;
            this.tbxStartTime.Location = new Point(86, 176);
            this.tbxStartTime.Name = "tbxStartTime";
            this.tbxStartTime.Size = new Size(100, 23);
            this.tbxStartTime.TabIndex = 129;
            // 
            // lblCencel
            // 
            this.lblCencel.Anchor = AnchorStyles.Bottom;
            this.lblCencel.BackColor = Color.White;
            this.lblCencel.BorderColor = Color.FromArgb(51, 51, 51);
            this.lblCencel.Cursor = Cursors.Hand;
            this.lblCencel.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblCencel.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblCencel.Location = new Point(262, 221);
            this.lblCencel.Name = "lblCencel";
            this.lblCencel.Radius = 0;
            this.lblCencel.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblCencel.Size = new Size(100, 30);
            this.lblCencel.TabIndex = 126;
            this.lblCencel.Text = "取消";
            this.lblCencel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSerch
            // 
            this.lblSerch.Anchor = AnchorStyles.Bottom;
            this.lblSerch.BackColor = Color.FromArgb(18, 67, 133);
            this.lblSerch.BorderColor = Color.FromArgb(18, 67, 133);
            this.lblSerch.Cursor = Cursors.Hand;
            this.lblSerch.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblSerch.ForeColor = Color.White;
            this.lblSerch.Location = new Point(154, 221);
            this.lblSerch.Name = "lblSerch";
            this.lblSerch.RoundeStyle = LabelRound.RoundStyle.None;
            this.lblSerch.Size = new Size(100, 30);
            this.lblSerch.TabIndex = 125;
            this.lblSerch.Text = "搜索";
            this.lblSerch.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label16.ForeColor = Color.FromArgb(58, 58, 58);
            this.label16.Location = new Point(255, 55);
            this.label16.Name = "label16";
            this.label16.Size = new Size(92, 17);
            this.label16.TabIndex = 107;
            this.label16.Text = "采购执行单位：";
            this.label16.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.FromArgb(58, 58, 58);
            this.label3.Location = new Point(192, 181);
            this.label3.Name = "label3";
            this.label3.Size = new Size(13, 17);
            this.label3.TabIndex = 107;
            this.label3.Text = "-";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.FromArgb(58, 58, 58);
            this.label1.Location = new Point(192, 140);
            this.label1.Name = "label1";
            this.label1.Size = new Size(13, 17);
            this.label1.TabIndex = 107;
            this.label1.Text = "-";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label12.ForeColor = Color.FromArgb(58, 58, 58);
            this.label12.Location = new Point(10, 140);
            this.label12.Name = "label12";
            this.label12.Size = new Size(80, 17);
            this.label12.TabIndex = 107;
            this.label12.Text = "金额（元）：";
            this.label12.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label10.ForeColor = Color.FromArgb(58, 58, 58);
            this.label10.Location = new Point(22, 58);
            this.label10.Name = "label10";
            this.label10.Size = new Size(68, 17);
            this.label10.TabIndex = 107;
            this.label10.Text = "采购单位：";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbltel
            // 
            this.lbltel.AutoSize = true;
            this.lbltel.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbltel.ForeColor = Color.FromArgb(58, 58, 58);
            this.lbltel.Location = new Point(22, 17);
            this.lbltel.Name = "lbltel";
            this.lbltel.Size = new Size(68, 17);
            this.lbltel.TabIndex = 107;
            this.lbltel.Text = "订单编号：";
            this.lbltel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.ForeColor = Color.FromArgb(58, 58, 58);
            this.label4.Location = new Point(279, 17);
            this.label4.Name = "label4";
            this.label4.Size = new Size(68, 17);
            this.label4.TabIndex = 113;
            this.label4.Text = "订单名称：";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbxMoneyMax
            // 
            this.tbxMoneyMax.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbxMoneyMax.Location = new Point(211, 134);
            this.tbxMoneyMax.MaxLength = 30;
            this.tbxMoneyMax.Multiline = true;
            this.tbxMoneyMax.Name = "tbxMoneyMax";
            this.tbxMoneyMax.Size = new Size(100, 26);
            this.tbxMoneyMax.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label14.ForeColor = Color.FromArgb(58, 58, 58);
            this.label14.Location = new Point(22, 181);
            this.label14.Name = "label14";
            this.label14.Size = new Size(68, 17);
            this.label14.TabIndex = 110;
            this.label14.Text = "接受时间：";
            this.label14.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.FromArgb(58, 58, 58);
            this.label2.Location = new Point(22, 99);
            this.label2.Name = "label2";
            this.label2.Size = new Size(68, 17);
            this.label2.TabIndex = 110;
            this.label2.Text = "采购方式：";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // columnButtonRenderer1
            // 
            this.columnButtonRenderer1.ButtonPadding = new Size(10, 10);
            this.columnButtonRenderer1.ButtonSize = new Size(10, 10);
            this.columnButtonRenderer1.CanWrap = true;
            this.columnButtonRenderer1.CellVerticalAlignment = StringAlignment.Center;
            this.columnButtonRenderer1.Offset = new Size(3, 0);
            this.columnButtonRenderer1.UseGdiTextRendering = false;
            // 
            // desOperationRenderer
            // 
            this.desOperationRenderer.DescriptionColor = Color.Red;
            this.desOperationRenderer.DescriptionFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.desOperationRenderer.Offset = new Size(3, 0);
            this.desOperationRenderer.TitleColor = Color.Blue;
            this.desOperationRenderer.TitleFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            // 
            // cmsHasReceive
            // 
            this.cmsHasReceive.Items.AddRange(new ToolStripItem[] {
            this.cmsAll,
            this.cmsGetOver,
            this.cmsNoGet});
            this.cmsHasReceive.Name = "cmsHasReceive";
            this.cmsHasReceive.RenderMode = ToolStripRenderMode.System;
            this.cmsHasReceive.Size = new Size(113, 70);
            // 
            // cmsAll
            // 
            this.cmsAll.Name = "cmsAll";
            this.cmsAll.Size = new Size(112, 22);
            this.cmsAll.Text = "全部";
            // 
            // cmsGetOver
            // 
            this.cmsGetOver.Name = "cmsGetOver";
            this.cmsGetOver.Size = new Size(112, 22);
            this.cmsGetOver.Text = "已获取";
            this.cmsGetOver.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmsNoGet
            // 
            this.cmsNoGet.Name = "cmsNoGet";
            this.cmsNoGet.Size = new Size(112, 22);
            this.cmsNoGet.Text = "未获取";
            // 
            // cmsTime
            // 
            this.cmsTime.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmsTime.Name = "cmsTime";
            this.cmsTime.Size = new Size(61, 4);
            // 
            // pnlBackGroud
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlBackGroud.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlBackGroud.Controls.Add(this.pnlMain);
            this.pnlBackGroud.Dock = DockStyle.Fill;
            this.pnlBackGroud.Location = new Point(0, 0);
            this.pnlBackGroud.Name = "pnlBackGroud";
            this.pnlBackGroud.Size = new Size(1200, 717);
            this.pnlBackGroud.TabIndex = 0;
            // 
            // pnlMain
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlMain.Controls.Add(this.pnlShowMain);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Margin = new Padding(3, 4, 3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(1200, 717);
            this.pnlMain.TabIndex = 11;
            // 
            // treeRendererEx1
            // 
            this.treeRendererEx1.FillTwoBackColor = false;
            this.treeRendererEx1.IsShowGlyphs = false;
            this.treeRendererEx1.IsShowLines = false;
            this.treeRendererEx1.LittleRectangleBackColor = Color.Empty;
            this.treeRendererEx1.LittleRectangleWidth = 0;
            this.treeRendererEx1.Offset = new Size(3, 0);
            this.treeRendererEx1.UseTriangles = false;
            // 
            // describedTaskRenderer1
            // 
            this.describedTaskRenderer1.DescriptionFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.describedTaskRenderer1.Offset = new Size(3, 0);
            this.describedTaskRenderer1.TitleColor = Color.FromArgb(51, 51, 51);
            this.describedTaskRenderer1.TitleFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            // 
            // FrmOrderListForHomePage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1200, 717);
            this.Controls.Add(this.pnlBackGroud);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmOrderListForHomePage";
            this.Text = "Form1";
            this.Load += new EventHandler(this.FrmOrderManagement_Load);
            this.pnlShowMain.ResumeLayout(false);
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OlvOrderList)).EndInit();
            this.pnlSerch.ResumeLayout(false);
            this.pnlSerch.PerformLayout();
            this.cmsHasReceive.ResumeLayout(false);
            this.pnlBackGroud.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
