/*
 * A WinForms card lists an entity's finance records in an ObjectListView and shows the selected
 * record's details in a table container below the list. Init and InitControl(IModel) rebuild the
 * columns from the model's form info, bind the model's Qualifications and load the first record
 * into the container; a later selection change reloads the container with that row. Clicking the
 * delete column removes the record after confirmation, renumbers the remaining rows, deletes the
 * scan files, serializes the model through the BLL and calls UpStatus. The modify column hands
 * editing to the BLL. financeModel is the shared state, and Init or InitControl(IModel) replaces
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualification.Properties;
using WELRITEC.BidQualification.View.Controls;
using WELRITEC.BidQualificationService.View;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.BidLibrary;
using WELRITEC.BidLibrary.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.EditorPlugins;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.Res;
using LinQManage.Models;
using ObjectListViewEx;
using Comm.Library.XML;

namespace WELRITEC.BidQualification.View.FinanceView
{
    public class FinanceCardV2 : UserControl, IQuaCard
    {
        IModel financeModel;
        IBLL financeBll;
        int currentShowSheetNumber;
        bool isSwitch;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lbl_FinanceCount;
        private Panel pnl_MainSheet;
        private Panel pnl_MainSheetTitle;
        private Panel pnl_MainSheetDetail;
        private ObjectListView olv_Main;
        private OLVColumn none;
        private OLVColumn clmSortNo;
        private Panel pnl_ChildSheet;
        private Panel pnl_Main;
        private OLVColumn clmCompanyName;
        private OLVColumn olvAnnual;
        private OLVColumn olvNetWorth;
        private OLVColumn olvTotal;
        private OLVColumn olvCurrentAssets;
        private OLVColumn olvCurrentLiabilities;
        private OLVColumn olvTotalLiabilities;
        private OLVColumn olvOperatingIncome;
        private OLVColumn olvRetainedProfits;
        private HeaderFormatStyle headerFormatStyle1;
        private OLVColumn olvLiabilitiesRate;
        private OLVColumn olvPrimeOperatingRevenue;
        private OLVColumn olvProfitRatio;
        /// <summary>
        /// Delete column, appended after the model's columns by InitOlv; each of its cells draws
        /// the DELETE flag from the shared renderer.
        /// </summary>
        readonly OLVColumn clmOP = new OLVColumn()
        {
            ForeColor = Color.Empty,
            HeaderTextAlign = HorizontalAlignment.Center,
            Text = "操作",
            TextAlign = HorizontalAlignment.Center
        };
        /// <summary>
        /// Modify column, appended just before clmOP; each of its cells draws the MODIFY flag.
        /// </summary>
        readonly OLVColumn clmModify = new OLVColumn()
        {
            ForeColor = Color.Empty,
            Text = "修改",
        };
        /// <summary>
        /// Created once, on the first bind or the first selection, and then reused through
        /// RefreshCtrl, so pnl_ChildSheet holds at most one detail container.
        /// </summary>
        private CtrlTableContainer ctrlTableContainer = null;
        private IContainer components = null;

        /// <summary>
        /// Only stores the model and BLL; no columns or rows exist until Init is called.
        /// </summary>
        public FinanceCardV2(IModel model, IBLL bll)
        {
            InitializeComponent();
            financeModel = model;
            financeBll = bll;

        }

        /// <summary>
        /// 标识当前总页是否已逻辑选中
        /// </summary>
        public bool IsCardSelected
        {
            // Selection is read from the list each time; assigning the property has no effect.
            get { return olv_Main.SelectedItem != null; }
            set
            {
            }
        }
        public EventHandler UpdateSelectedStatus { get; set; }

        /// <summary>
        /// Returns the selected row cast to T, or default(T) when nothing is selected; the cast
        /// throws if the row object is not a T.
        /// </summary>
        public T GetModel<T>() where T : IStructModel
        {
            return olv_Main.SelectedItem != null ? (T)olv_Main.SelectedItem.RowObject : default(T);
        }

        public UpdateDelegateClass.upDateDelegate UpStatus { get; set; }

        /// <summary>
        /// 初始化列表控件
        /// </summary>
        /// <param name="model"></param>
        public void Init(IModel model = null)
        {
            // A null argument keeps the model already held, so Init() alone rebuilds the current
            // model.
            if (model != null)
            {
                financeModel = model;

            }
            //设置olv表格样式
            Common.BidQualificationConsts.SetOLVGridSttyle(olv_Main, headerFormatStyle1);
            // Columns are rebuilt before the data is bound, so the rows are shown with the
            // model-defined columns.
            InitOlv();
            //初始化ctrlMutiLine控件
            InitControl();
        }
        void InitOlv()
        {
            // Discards every column added in InitializeComponent; if the model defines no columns,
            // only the two action columns remain.
            this.olv_Main.Columns.Clear();
            if (financeModel.FormInfos != null && financeModel.FormInfos.OlvColumnlist != null && financeModel.FormInfos.OlvColumnlist.Count > 0)
            {
                foreach (var item in financeModel.FormInfos.OlvColumnlist)
                {
                    this.olv_Main.Columns.Add(new OLVColumn()
                    {
                        DisplayIndex = item.DisplayIndex,
                        AspectName = item.AspectName,
                        Text = item.Text,
                        FillsFreeSpace = item.FillsFreeSpace,
                        MinimumWidth = item.MinimumWidth,
                        Width = item.Width,
                        HeaderTextAlign = (HorizontalAlignment)item.HeaderTextAlign,
                        TextAlign = (HorizontalAlignment)item.TextAlign,
                        ForeColor = Color.Empty
                    });
                }
            }
            // The action columns always come last, and CellClick and CellOver find them by
            // comparing Index against these two columns.
            this.olv_Main.Columns.Add(clmModify);
            this.olv_Main.Columns.Add(clmOP);

            // One renderer serves both columns; the constant AspectGetters choose which of its
            // flags each column draws.
            FlagRendererEx renderer = new FlagRendererEx();
            renderer.Add(PerformanceFrm.OperTypes.MODIFY, Resources.Qua_Edit, "修改", Color.FromArgb(32, 116, 228));
            renderer.Add(PerformanceFrm.OperTypes.DELETE, Resources.QuaCard_Delete, "删除", Color.FromArgb(255, 97, 97));
            clmOP.Renderer = renderer;
            clmOP.AspectGetter = delegate (object x) { return PerformanceFrm.OperTypes.DELETE; };
            clmModify.Renderer = renderer;
            clmModify.AspectGetter = delegate (object x) { return PerformanceFrm.OperTypes.MODIFY; };
        }
        //初始化文件数据
        void InitControl()
        {
            try
            {
                // Reset first, so a null model or null list shows 0 rather than the designer text
                // "3".
                lbl_FinanceCount.Text = "0";
                if (financeModel != null && financeModel.Qualifications != null)
                {
                    lbl_FinanceCount.Text = financeModel.Qualifications.Count.ToString();
                    if (financeModel.Qualifications.Count > 0)
                    {
                        // The list is bound only when it has rows; an empty list leaves the
                        // previous rows in place, which is why InitControl(IModel) clears the
                        // objects before calling this.
                        this.olv_Main.SetObjects(financeModel.Qualifications);
                        #region 划分控件
                        if (ctrlTableContainer == null)
                        {
                            // The detail container starts on the first record; the "as" cast
                            // passes null when that record is not a Finance.
                            ctrlTableContainer = new CtrlTableContainer(financeModel.FormInfos.TableInfo, financeModel.Qualifications[0] as Finance);
                            ctrlTableContainer.Dock = DockStyle.Fill;
                            pnl_ChildSheet.Controls.Add(ctrlTableContainer);
                        }
                        else
                        {
                            ctrlTableContainer.RefreshCtrl(financeModel.Qualifications[0] as Finance);
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the count label can already show the new
                // count even if binding failed.
                LogHelper.WriteLog("加载财务报告展示页面异常:" + ex.ToString());
            }
        }
        private void FinanceCard_Load(object sender, EventArgs e)
        {
            // Lets rows be dragged and dropped to rearrange them within the list.
            this.olv_Main.DragSource = new DragSource();

            this.olv_Main.DropSink = new RearrangingDropSink(true);
        }

        private void pnl_Main_Paint(object sender, PaintEventArgs e)
        {
            // Draws only the top and bottom edges (width 1); the left and right widths are 0.
            ControlPaint.DrawBorder(e.Graphics, (sender as Panel).ClientRectangle,
TableStyles.TABLE_GRIDLINE_COLOR, 0, ButtonBorderStyle.Solid,//左边
TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid,//上边
TableStyles.TABLE_GRIDLINE_COLOR, 0, ButtonBorderStyle.Solid,//右边
TableStyles.TABLE_GRIDLINE_COLOR, 1, ButtonBorderStyle.Solid);//底边
        }
        /// <summary>
        /// 单击操作列、删除该行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olv_Main_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.ColumnIndex == clmOP.Index)
            {
                if (e.Item != null && e.Item.RowObject is Finance)
                {
                    if (FrmMessage.Show("是否删除该财务状况？", FrmMessageType.Question) == DialogResult.Yes)
                    {
                        //1、删除扫描件
                        Finance finance = e.Item.RowObject as Finance;
                        List<string> allFilePath = new List<string>();
                        // All paths are gathered before anything is removed, so one locked file
                        // cancels the whole delete.
                        foreach (TEQAttachment scan in finance.ScanCertificateList)
                        {
                            string filepath = string.Empty;
                            // A DownloadUrl with more than two backslash-separated parts is used
                            // as a full path. For example, "C:\a\b.pdf" splits into 3 parts and is
                            // kept as is, while "scan\b.pdf" splits into 2 and is joined to
                            // workPath.
                            if (scan.DownloadUrl.Split(new char[] { '\\' }).Length > 2)
                            {
                                filepath = scan.DownloadUrl;
                            }
                            else
                            {
                                filepath = Path.Combine(financeModel.workPath, scan.DownloadUrl);
                            }
                            #region 文件是否被锁定
                            if (BidQualificationConsts.IsFileLocked(filepath))
                            {
                                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(delegate
                                {
                                    FrmMessage.ShowModal(string.Format("删除文件异常：请关闭当前占用文件后再试！"));
                                }), false);
                                // Leaves before the record is removed, so the model, list and
                                // files stay unchanged.
                                return;
                            }
                            #endregion
                            allFilePath.Add(filepath);
                        }
                        financeModel.Qualifications.Remove(finance);
                        lbl_FinanceCount.Text = financeModel.Qualifications.Count.ToString();
                        // Renumbers from 1 with no gaps; deleting the second of three rows gives
                        // the remaining two SortNo 1 and 2.
                        int order = 1;
                        foreach (Finance item in financeModel.Qualifications)
                        {
                            item.SortNo = order++;
                        }
                        this.olv_Main.SetObjects(financeModel.Qualifications);
                        if (olv_Main.Items.Count > 0)
                        {
                            // Selecting the first row raises SelectedIndexChanged, which loads
                            // that record into the detail container.
                            olv_Main.SelectedIndex = 0;
                        }
                        else
                        {
                            // With no rows left, the BLL's RealContainer is emptied instead of
                            // being refreshed.
                            financeBll.RealContainer.Controls.Clear();
                        }
                        //2、删除文件
                        allFilePath.ForEach(a => File.Delete(a));
                        //3、XML序列化文件
                        financeBll.XmlSerializerToFile<Finance>(financeModel);

                        // The model is flagged as changed only after the files are deleted and it
                        // has been serialized; UpStatus is then called directly, so it must be
                        // assigned before a delete is confirmed.
                        this.financeModel.isChange = true;
                        this.UpStatus();
                    }
                }
            }
            else if (e.ColumnIndex == clmModify.Index)//点击编辑、弹出编辑框
            {
                //编辑模式、将弹窗窗口、以及序列化模块放在bll内
                financeBll.ModifyStructData(this);
            }
        }
        /// <summary>
        /// 当选中不同行时、切换页面显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olv_Main_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselection (index -1) is ignored, so the container keeps showing the last selected
            // record.
            if (olv_Main.SelectedIndex != -1)
            {
                if (olv_Main.SelectedItem != null)
                {
                    Finance finance = olv_Main.SelectedItem.RowObject as Finance;
                    if (ctrlTableContainer == null)
                    {
                        ctrlTableContainer = new CtrlTableContainer(financeModel.FormInfos.TableInfo, finance);
                        ctrlTableContainer.Dock = DockStyle.Fill;
                        pnl_ChildSheet.Controls.Add(ctrlTableContainer);
                    }
                    else
                    {
                        // RefreshCtrl reuses the container; a null finance is passed when the row
                        // is not a Finance.
                        ctrlTableContainer.RefreshCtrl(finance);
                    }
                    //确保鼠标滚轮滚动起作用
                    this.olv_Main.Focus();
                }

            }
        }

        /// <summary>
        /// 鼠标移动时改变光标样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olv_Main_CellOver(object sender, CellOverEventArgs e)
        {
            // Shows the hand cursor over the action columns; nothing in this handler restores the
            // cursor.
            if (e.ColumnIndex == clmModify.Index || e.ColumnIndex == clmOP.Index)
            {
                olv_Main.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }

        /// <summary>
        /// Replaces the model and rebinds it from an empty list. When QuaLocation is "01", it also
        /// builds and initializes an attachment control for each scan on each record.
        /// </summary>
        public void InitControl(IModel model)
        {
            olv_Main.ClearObjects();
            financeModel = model;
            InitControl();
            if (OperationData.QuaLocation.Equals("01") && model.Qualifications != null)
            {
                model.Qualifications.ForEach(c => c.ScanCertificateList.ForEach(d =>
                {
                    var attachmentUserccontrol = new AttachmentUserControl(d, 120);
                    var FilePath = Path.Combine(BidQualificationConsts.BidEditPath, (string)d.DownloadUrl);
                    attachmentUserccontrol.FileId = (string)d.FileId;
                    attachmentUserccontrol.Init();
                }));
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // WS_EX_COMPOSITED paints the window and its children double-buffered, bottom to
                // top, which reduces flicker when the list and container redraw.
                param.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED 
                return param;
            }
        }
        
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; child controls are released by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column set built here only lasts until InitOlv replaces it with the model's columns;
        /// the labels, panels and event handlers set here remain.
        /// </summary>
        private void InitializeComponent()
        {
            HeaderStateStyle headerStateStyle1 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle2 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle3 = new HeaderStateStyle();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.lbl_FinanceCount = new Label();
            this.pnl_MainSheet = new Panel();
            this.pnl_MainSheetDetail = new Panel();
            this.olv_Main = new ObjectListView();
            this.none = new OLVColumn();
            this.clmSortNo = new OLVColumn();
            this.clmCompanyName = new OLVColumn();
            this.olvAnnual = new OLVColumn();
            this.olvNetWorth = new OLVColumn();
            this.olvTotal = new OLVColumn();
            this.olvCurrentAssets = new OLVColumn();
            this.olvCurrentLiabilities = new OLVColumn();
            this.olvTotalLiabilities = new OLVColumn();
            this.olvLiabilitiesRate = new OLVColumn();
            this.olvPrimeOperatingRevenue = new OLVColumn();
            this.olvRetainedProfits = new OLVColumn();
            this.olvProfitRatio = new OLVColumn();
            this.olvOperatingIncome = new OLVColumn();
            this.pnl_MainSheetTitle = new Panel();
            this.pnl_ChildSheet = new Panel();
            this.pnl_Main = new Panel();
            this.headerFormatStyle1 = new HeaderFormatStyle();
            this.pnl_MainSheet.SuspendLayout();
            this.pnl_MainSheetDetail.SuspendLayout();
            ((ISupportInitialize)(this.olv_Main)).BeginInit();
            this.pnl_MainSheetTitle.SuspendLayout();
            this.pnl_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.FromArgb(51, 51, 51);
            this.label1.Location = new Point(-2, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(79, 19);
            this.label1.TabIndex = 91;
            this.label1.Text = "年度情况表";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.FromArgb(153, 153, 153);
            this.label2.Location = new Point(94, 16);
            this.label2.Name = "label2";
            this.label2.Size = new Size(37, 20);
            this.label2.TabIndex = 92;
            this.label2.Text = "共有";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.FromArgb(153, 153, 153);
            this.label3.Location = new Point(147, 16);
            this.label3.Name = "label3";
            this.label3.Size = new Size(79, 20);
            this.label3.TabIndex = 93;
            this.label3.Text = "条财务报告";
            // 
            // lbl_FinanceCount
            // 
            this.lbl_FinanceCount.AutoSize = true;
            this.lbl_FinanceCount.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lbl_FinanceCount.ForeColor = Color.FromArgb(255, 102, 0);
            this.lbl_FinanceCount.Location = new Point(129, 17);
            this.lbl_FinanceCount.Name = "lbl_FinanceCount";
            this.lbl_FinanceCount.Size = new Size(18, 19);
            this.lbl_FinanceCount.TabIndex = 94;
            this.lbl_FinanceCount.Text = "3";
            // 
            // pnl_MainSheet
            // 
            this.pnl_MainSheet.Controls.Add(this.pnl_MainSheetDetail);
            this.pnl_MainSheet.Controls.Add(this.pnl_MainSheetTitle);
            this.pnl_MainSheet.Dock = DockStyle.Top;
            this.pnl_MainSheet.Location = new Point(0, 0);
            this.pnl_MainSheet.Name = "pnl_MainSheet";
            this.pnl_MainSheet.Size = new Size(879, 200);
            this.pnl_MainSheet.TabIndex = 95;
            // 
            // pnl_MainSheetDetail
            // 
            this.pnl_MainSheetDetail.Controls.Add(this.olv_Main);
            this.pnl_MainSheetDetail.Dock = DockStyle.Fill;
            this.pnl_MainSheetDetail.Location = new Point(0, 41);
            this.pnl_MainSheetDetail.Name = "pnl_MainSheetDetail";
            this.pnl_MainSheetDetail.Padding = new Padding(1);
            this.pnl_MainSheetDetail.Size = new Size(879, 159);
            this.pnl_MainSheetDetail.TabIndex = 98;
            // 
            // olv_Main
            // 
            this.olv_Main.AllColumns.Add(this.none);
            this.olv_Main.AllColumns.Add(this.clmSortNo);
            this.olv_Main.AllColumns.Add(this.clmCompanyName);
            this.olv_Main.AllColumns.Add(this.olvAnnual);
            this.olv_Main.AllColumns.Add(this.olvNetWorth);
            this.olv_Main.AllColumns.Add(this.olvTotal);
            this.olv_Main.AllColumns.Add(this.olvCurrentAssets);
            this.olv_Main.AllColumns.Add(this.olvCurrentLiabilities);
            this.olv_Main.AllColumns.Add(this.olvTotalLiabilities);
            this.olv_Main.AllColumns.Add(this.olvLiabilitiesRate);
            this.olv_Main.AllColumns.Add(this.olvPrimeOperatingRevenue);
            this.olv_Main.AllColumns.Add(this.olvRetainedProfits);
            this.olv_Main.AllColumns.Add(this.olvProfitRatio);
            this.olv_Main.AllColumns.Add(this.olvOperatingIncome);
            this.olv_Main.AllowSelectNullItem = false;
            this.olv_Main.AlternateRowBackColor = Color.FromArgb(241, 241, 241);
            this.olv_Main.BorderStyle = BorderStyle.None;
            this.olv_Main.CellEditUseWholeCell = false;
            this.olv_Main.Columns.AddRange(new ColumnHeader[] {
            this.none,
            this.clmSortNo,
            this.clmCompanyName,
            this.olvAnnual,
            this.olvTotal,
            this.olvTotalLiabilities,
            this.olvLiabilitiesRate,
            this.olvPrimeOperatingRevenue,
            this.olvRetainedProfits,
            this.olvProfitRatio});
            this.olv_Main.Cursor = Cursors.Default;
            this.olv_Main.Dock = DockStyle.Fill;
            this.olv_Main.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olv_Main.ForeColor = Color.FromArgb(51, 51, 51);
            this.olv_Main.FullRowSelect = true;
            this.olv_Main.GridLineStyle.HasBottomLine = false;
            this.olv_Main.GridLineStyle.HasLeftLine = false;
            this.olv_Main.GridLineStyle.HasRightLine = false;
            this.olv_Main.GridLineStyle.LineColor = Color.FromArgb(224, 224, 224);
            this.olv_Main.HeaderMaximumHeight = 35;
            this.olv_Main.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.olv_Main.HideSelection = false;
            this.olv_Main.Location = new Point(1, 1);
            this.olv_Main.Margin = new Padding(3, 4, 3, 4);
            this.olv_Main.MultiSelect = false;
            this.olv_Main.Name = "olv_Main";
            this.olv_Main.RowHeight = 35;
            this.olv_Main.SelectedBackColor = Color.FromArgb(238, 242, 243);
            this.olv_Main.SelectedForeColor = Color.FromArgb(51, 51, 51);
            this.olv_Main.ShowGroups = false;
            this.olv_Main.ShowItemToolTips = true;
            this.olv_Main.Size = new Size(877, 157);
            this.olv_Main.TabIndex = 97;
            this.olv_Main.UnfocusedSelectedBackColor = Color.FromArgb(238, 242, 243);
            this.olv_Main.UnfocusedSelectedForeColor = Color.FromArgb(51, 51, 51);
            this.olv_Main.UseAlternatingBackColors = true;
            this.olv_Main.UseCompatibleStateImageBehavior = false;
            this.olv_Main.UseHotControls = false;
            this.olv_Main.View = System.Windows.Forms.View.Details;
            this.olv_Main.CellClick += new EventHandler<CellClickEventArgs>(this.olv_Main_CellClick);
            this.olv_Main.CellOver += new EventHandler<CellOverEventArgs>(this.olv_Main_CellOver);
            this.olv_Main.SelectedIndexChanged += new EventHandler(this.olv_Main_SelectedIndexChanged);
            // 
            // none
            // 
            this.none.ForeColor = Color.Empty;
            this.none.HeaderTextAlign = HorizontalAlignment.Center;
            this.none.MaximumWidth = 0;
            this.none.MinimumWidth = 0;
            this.none.Text = "选择";
            this.none.TextAlign = HorizontalAlignment.Center;
            this.none.Width = 0;
            // 
            // clmSortNo
            // 
            this.clmSortNo.AspectName = "SortNo";
            this.clmSortNo.ForeColor = Color.Empty;
            this.clmSortNo.HeaderTextAlign = HorizontalAlignment.Center;
            this.clmSortNo.Text = "序号";
            this.clmSortNo.TextAlign = HorizontalAlignment.Center;
            this.clmSortNo.Width = 40;
            // 
            // clmCompanyName
            // 
            this.clmCompanyName.AspectName = "CompanyName";
            this.clmCompanyName.ForeColor = Color.Empty;
            this.clmCompanyName.Text = "企业名称";
            this.clmCompanyName.TextAlign = HorizontalAlignment.Center;
            this.clmCompanyName.Width = 170;
            // 
            // olvAnnual
            // 
            this.olvAnnual.AspectName = "Annual";
            this.olvAnnual.ForeColor = Color.Empty;
            this.olvAnnual.Text = "财务报告年度";
            this.olvAnnual.TextAlign = HorizontalAlignment.Center;
            this.olvAnnual.Width = 90;
            // 
            // olvNetWorth
            // 
            this.olvNetWorth.AspectName = "NetWorth";
            this.olvNetWorth.DisplayIndex = 3;
            this.olvNetWorth.ForeColor = Color.Empty;
            this.olvNetWorth.IsVisible = false;
            this.olvNetWorth.Text = "净资产（万元）";
            this.olvNetWorth.TextAlign = HorizontalAlignment.Center;
            this.olvNetWorth.Width = 98;
            // 
            // olvTotal
            // 
            this.olvTotal.AspectName = "Total";
            this.olvTotal.ForeColor = Color.Empty;
            this.olvTotal.Text = "资产总额（万元）";
            this.olvTotal.TextAlign = HorizontalAlignment.Center;
            this.olvTotal.Width = 110;
            // 
            // olvCurrentAssets
            // 
            this.olvCurrentAssets.AspectName = "CurrentAssets";
            this.olvCurrentAssets.DisplayIndex = 3;
            this.olvCurrentAssets.ForeColor = Color.Empty;
            this.olvCurrentAssets.IsVisible = false;
            this.olvCurrentAssets.Text = "流动资产总计（万元）";
            this.olvCurrentAssets.TextAlign = HorizontalAlignment.Center;
            this.olvCurrentAssets.Width = 135;
            // 
            // olvCurrentLiabilities
            // 
            this.olvCurrentLiabilities.AspectName = "CurrentLiabilities";
            this.olvCurrentLiabilities.DisplayIndex = 4;
            this.olvCurrentLiabilities.ForeColor = Color.Empty;
            this.olvCurrentLiabilities.IsVisible = false;
            this.olvCurrentLiabilities.Text = "负债总额（万元）";
            this.olvCurrentLiabilities.TextAlign = HorizontalAlignment.Center;
            this.olvCurrentLiabilities.Width = 135;
            // 
            // olvTotalLiabilities
            // 
            this.olvTotalLiabilities.AspectName = "TotalLiabilities";
            this.olvTotalLiabilities.ForeColor = Color.Empty;
            this.olvTotalLiabilities.Text = "负债总额（万元）";
            this.olvTotalLiabilities.TextAlign = HorizontalAlignment.Center;
            this.olvTotalLiabilities.Width = 115;
            // 
            // olvLiabilitiesRate
            // 
            this.olvLiabilitiesRate.AspectName = "LiabilitiesRate";
            this.olvLiabilitiesRate.ForeColor = Color.Empty;
            this.olvLiabilitiesRate.Text = "资产负债率（%）";
            this.olvLiabilitiesRate.Width = 120;
            // 
            // olvPrimeOperatingRevenue
            // 
            this.olvPrimeOperatingRevenue.AspectName = "PrimeOperatingRevenue";
            this.olvPrimeOperatingRevenue.ForeColor = Color.Empty;
            this.olvPrimeOperatingRevenue.Text = "主营业务收入（万元）";
            this.olvPrimeOperatingRevenue.Width = 150;
            // 
            // olvRetainedProfits
            // 
            this.olvRetainedProfits.AspectName = "RetainedProfits";
            this.olvRetainedProfits.ForeColor = Color.Empty;
            this.olvRetainedProfits.Text = "净利润（万元）";
            this.olvRetainedProfits.TextAlign = HorizontalAlignment.Center;
            this.olvRetainedProfits.Width = 98;
            // 
            // olvProfitRatio
            // 
            this.olvProfitRatio.AspectName = "ProfitRatio";
            this.olvProfitRatio.ForeColor = Color.Empty;
            this.olvProfitRatio.Text = "净利率（%）";
            this.olvProfitRatio.Width = 100;
            // 
            // olvOperatingIncome
            // 
            this.olvOperatingIncome.AspectName = "OperatingIncome";
            this.olvOperatingIncome.DisplayIndex = 8;
            this.olvOperatingIncome.ForeColor = Color.Empty;
            this.olvOperatingIncome.IsVisible = false;
            this.olvOperatingIncome.Text = "营业收入（万元）";
            this.olvOperatingIncome.TextAlign = HorizontalAlignment.Center;
            this.olvOperatingIncome.Width = 115;
            // 
            // pnl_MainSheetTitle
            // 
            this.pnl_MainSheetTitle.Controls.Add(this.label1);
            this.pnl_MainSheetTitle.Controls.Add(this.lbl_FinanceCount);
            this.pnl_MainSheetTitle.Controls.Add(this.label3);
            this.pnl_MainSheetTitle.Controls.Add(this.label2);
            this.pnl_MainSheetTitle.Dock = DockStyle.Top;
            this.pnl_MainSheetTitle.Location = new Point(0, 0);
            this.pnl_MainSheetTitle.Name = "pnl_MainSheetTitle";
            this.pnl_MainSheetTitle.Size = new Size(879, 41);
            this.pnl_MainSheetTitle.TabIndex = 95;
            // 
            // pnl_ChildSheet
            // 
            this.pnl_ChildSheet.Dock = DockStyle.Fill;
            this.pnl_ChildSheet.Location = new Point(0, 200);
            this.pnl_ChildSheet.Name = "pnl_ChildSheet";
            this.pnl_ChildSheet.Size = new Size(879, 436);
            this.pnl_ChildSheet.TabIndex = 98;
            // 
            // pnl_Main
            // 
            this.pnl_Main.Controls.Add(this.pnl_ChildSheet);
            this.pnl_Main.Controls.Add(this.pnl_MainSheet);
            this.pnl_Main.Dock = DockStyle.Fill;
            this.pnl_Main.Location = new Point(0, 0);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new Size(879, 636);
            this.pnl_Main.TabIndex = 99;
            this.pnl_Main.Paint += new PaintEventHandler(this.pnl_Main_Paint);
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // FinanceCardV2
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnl_Main);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(13, 16, 13, 16);
            this.Name = "FinanceCardV2";
            this.Size = new Size(879, 636);
            this.Load += new EventHandler(this.FinanceCard_Load);
            this.pnl_MainSheet.ResumeLayout(false);
            this.pnl_MainSheetDetail.ResumeLayout(false);
            ((ISupportInitialize)(this.olv_Main)).EndInit();
            this.pnl_MainSheetTitle.ResumeLayout(false);
            this.pnl_MainSheetTitle.PerformLayout();
            this.pnl_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
