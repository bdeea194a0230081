/*
 * Splits a tender project's pack list into pages of ten and shows them as a pick list. Each page
 * gets a tab; tabs are grouped four to a row, one row is shown in the title strip, and a context
 * menu lists every page. Choosing a tab fills the list with one CtrlPackItem per pack. The caller
 * passes a selection list through SetChooseOverPackInfos before Init. Checking items, select-all
 * and the choose button add to or remove from that list directly, and the choose button raises
 * ChoosePacks with it.
 */
namespace WELRITEC.FormBase.ChoosePack.Controls
{
    using Comm.Library.Log;
    using WELRITEC.FormBase.ChoosePackPay;
    using Comm.Controls.VCL;
    using WELRITEC.CommonMessage;
    using WELRITEC.ProjectService.Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WELRITEC.Internationalized.Commom;
    using Comm.Library.Controls;
    using WELRITEC.FormBase.Controls;

    /// <summary>
    /// Can be used through the lazily created Instance or built directly with either public
    /// constructor. Hiding it with close or cancel only sets Visible to false, so the same instance
    /// and its state can be shown again.
    /// </summary>
    public class CtrlChoosePackInfo : UserControl
    {
        /// <summary>
        /// Rows of page tabs, at most four tabs to a row, built by InitPackListTitle. Row 0 is what
        /// the strip shows after Init, and moreNo picks the row once the "more" menu is used.
        /// </summary>
        private List<List<CtrlPackGroupTitle>> _obList;
        /// <summary>
        /// Pack to show as checked. When it is non-null, SelectPageNo rebuilds the list even if the
        /// same page is picked again.
        /// </summary>
        private PackInfo _packInfo;
        /// <summary>
        /// Selection across all pages, supplied by the caller and changed in place by the check
        /// handlers. This same list is what ChoosePacks receives.
        /// </summary>
        private List<PackInfo> _pkInfos;
        private static readonly object instanceLocker = new object();
        private static CtrlChoosePackInfo _instance = null;
        /// <summary>
        /// Given to every item's Init. The choose button brings it in line with the checked state
        /// of the items on the visible page only.
        /// </summary>
        public List<PackInfo> listPackInfo = new List<PackInfo>();
        private List<PackInfo> packInfoList = null;
        private TenderProjectPacks _tenderProjectPacks = null;
        /// <summary>
        /// Maps a page index string such as "0" or "3" to that page's slice of at most ten packs.
        /// </summary>
        private Dictionary<string, List<PackInfo>> dcPackList = new Dictionary<string, List<PackInfo>>();
        private List<CtrlPackGroupTitle> ctrlPackGroupTitleList = null;
        /// <summary>
        /// Key of the page now listed. It starts empty, so the first SelectPageNo always builds the
        /// list.
        /// </summary>
        private string currentPage = "";
        /// <summary>
        /// Index into _obList of the tab row shown in the strip.
        /// </summary>
        private int moreNo = 0;
        private IContainer components = null;
        private PanelEx pnlBackGround;
        private CheckBox cbCheckAll;
        private LabelRound lblCheckAll;
        private PanelEx pnlPackBack;
        private FlowLayoutPanel flpPackTitle;
        private LabelRound lblCancel;
        private LabelRound lblChoosePack;
        private PanelEx panelEx3;
        private PanelEx panelEx1;
        private PanelEx pnlMain;
        public FlowLayoutPanel flpMain;
        private PictureBox lblClose;
        private PanelEx pnlMore;
        private LabelRound lblMore;
        private ContextMenuStrip cmsMorePack;

        public delegate void ChoosePacksHandler(List<PackInfo> packInfos);

        /// <summary>
        /// Raised by the choose button with _pkInfos.
        /// </summary>
        public event ChoosePacksHandler ChoosePacks;

        /// <summary>
        /// Double-checked locking, so concurrent first calls still create only one instance.
        /// </summary>
        public static CtrlChoosePackInfo Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (instanceLocker)
                    {
                        if (_instance == null)
                        {
                            _instance = new CtrlChoosePackInfo();
                        }
                    }
                }
                return _instance;
            }
        }

        public CtrlChoosePackInfo()
        {
            this.InitializeComponent();
            this.listPackInfo.Clear();
            this.dcPackList.Clear();
        }

        public CtrlChoosePackInfo(string button1Text, string button2Text)
        {
            this.InitializeComponent();
            this.listPackInfo.Clear();
            this.dcPackList.Clear();
            this.lblChoosePack.Text = button1Text;
            this.lblCancel.Text = button2Text;
        }

        /// <summary>
        /// A null or empty argument leaves that button's current text unchanged.
        /// </summary>
        public void SetButtonText(string button1, string button2)
        {
            if (!string.IsNullOrEmpty(button1))
            {
                this.lblChoosePack.Text = button1;
            }
            if (!string.IsNullOrEmpty(button2))
            {
                this.lblCancel.Text = button2;
            }
        }


        /// <summary>
        /// Only the width changes; the 22 pixels leave room for padding and a scrollbar, so a width
        /// of 352 gives items 330 wide. Every control in the list is cast to CtrlPackItem.
        /// </summary>
        public void ChangeSize(int width, int height)
        {
            foreach (CtrlPackItem control in this.flpMain.Controls)
            {
                control.Size = new Size(width - 22, control.Height);
            }
        }

        /// <summary>
        /// Drops only the page slices. Tabs and listed items stay until the next Init or page
        /// change.
        /// </summary>
        public void Clear()
        {
            this.dcPackList.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeLanguage()
        {         

            // The current text is the fallback for each key, so text set by the constructor or
            // SetButtonText survives when a key has no translation and is replaced when it has
            // one.
            this.lblCheckAll.Text = Consts.GetLangHelperInstance("WELRITEC.FormBase").GetValueByKey("CtrlChoosePackInfo_lblCheckAll", this.lblCheckAll.Text);
            this.lblChoosePack.Text = Consts.GetLangHelperInstance("WELRITEC.FormBase").GetValueByKey("CtrlChoosePackInfo_lblChoosePack", this.lblChoosePack.Text);
            this.lblCancel.Text = Consts.GetLangHelperInstance("WELRITEC.FormBase").GetValueByKey("CtrlChoosePackInfo_lblCancel", this.lblCancel.Text);
        }

        /// <summary>
        /// Designer layout. A background panel fills the control and holds three docked parts: the
        /// top strip with the page tabs, a hidden "more" button and a close icon on the right; the
        /// item list filling the middle; and the button bar at the bottom. The context menu belongs
        /// to components, so Dispose releases it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBackGround = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblCheckAll = new Comm.Controls.VCL.LabelRound();
            this.lblChoosePack = new Comm.Controls.VCL.LabelRound();
            this.cbCheckAll = new System.Windows.Forms.CheckBox();
            this.lblCancel = new Comm.Controls.VCL.LabelRound();
            this.pnlPackBack = new Comm.Controls.VCL.PanelEx();
            this.pnlMore = new Comm.Controls.VCL.PanelEx();
            this.lblMore = new Comm.Controls.VCL.LabelRound();
            this.flpPackTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblClose = new System.Windows.Forms.PictureBox();
            this.cmsMorePack = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlBackGround.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlPackBack.SuspendLayout();
            this.pnlMore.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackGround
            // 
            this.pnlBackGround.BackColor = System.Drawing.SystemColors.Window;
            borderRenderStyle.LineColor = System.Drawing.Color.FromArgb(174, 194, 217);
            borderRenderStyle.LineWidth = 1F;
            this.pnlBackGround.BorderRenderStyle = borderRenderStyle;
            this.pnlBackGround.Controls.Add(this.pnlMain);
            this.pnlBackGround.Controls.Add(this.panelEx1);
            this.pnlBackGround.Controls.Add(this.pnlPackBack);
            this.pnlBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackGround.Location = new System.Drawing.Point(0, 0);
            this.pnlBackGround.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBackGround.Name = "pnlBackGround";
            this.pnlBackGround.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBackGround.Size = new System.Drawing.Size(352, 302);
            this.pnlBackGround.TabIndex = 0;
            // 
            // pnlMain
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.flpMain);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(1, 41);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(350, 224);
            this.pnlMain.TabIndex = 4;
            // 
            // flpMain
            // 
            this.flpMain.BackColor = System.Drawing.SystemColors.Window;
            this.flpMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.flpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpMain.Location = new System.Drawing.Point(0, 0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.flpMain.Size = new System.Drawing.Size(350, 224);
            this.flpMain.TabIndex = 2;
            // 
            // panelEx1
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.lblCheckAll);
            this.panelEx1.Controls.Add(this.lblChoosePack);
            this.panelEx1.Controls.Add(this.cbCheckAll);
            this.panelEx1.Controls.Add(this.lblCancel);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Location = new System.Drawing.Point(1, 265);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(350, 36);
            this.panelEx1.TabIndex = 3;
            // 
            // lblCheckAll
            // 
            this.lblCheckAll.BorderColor = System.Drawing.Color.White;
            this.lblCheckAll.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCheckAll.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCheckAll.Location = new System.Drawing.Point(23, 8);
            this.lblCheckAll.Name = "lblCheckAll";
            this.lblCheckAll.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblCheckAll.Size = new System.Drawing.Size(32, 17);
            this.lblCheckAll.TabIndex = 3;
            this.lblCheckAll.Text = "全选";
            this.lblCheckAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCheckAll.Click += new System.EventHandler(this.lblCheckAll_Click);
            // 
            // lblChoosePack
            // 
            this.lblChoosePack.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblChoosePack.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblChoosePack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChoosePack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblChoosePack.ForeColor = System.Drawing.SystemColors.Window;
            this.lblChoosePack.Location = new System.Drawing.Point(100, 1);
            this.lblChoosePack.Name = "lblChoosePack";
            this.lblChoosePack.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblChoosePack.Size = new System.Drawing.Size(80, 28);
            this.lblChoosePack.TabIndex = 4;
            this.lblChoosePack.Text = "选择";
            this.lblChoosePack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblChoosePack.Click += new System.EventHandler(this.lblChoosePack_Click);
            // 
            // cbCheckAll
            // 
            this.cbCheckAll.AutoSize = true;
            this.cbCheckAll.Location = new System.Drawing.Point(8, 10);
            this.cbCheckAll.Name = "cbCheckAll";
            this.cbCheckAll.Size = new System.Drawing.Size(15, 14);
            this.cbCheckAll.TabIndex = 2;
            this.cbCheckAll.UseVisualStyleBackColor = true;
            this.cbCheckAll.Click += new System.EventHandler(this.cbCheckAll_Click);
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblCancel.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCancel.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblCancel.Location = new System.Drawing.Point(188, 1);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblCancel.Size = new System.Drawing.Size(80, 28);
            this.lblCancel.TabIndex = 3;
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
            // 
            // pnlPackBack
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlPackBack.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlPackBack.Controls.Add(this.pnlMore);
            this.pnlPackBack.Controls.Add(this.flpPackTitle);
            this.pnlPackBack.Controls.Add(this.panelEx3);
            this.pnlPackBack.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPackBack.Location = new System.Drawing.Point(1, 1);
            this.pnlPackBack.Name = "pnlPackBack";
            this.pnlPackBack.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlPackBack.Size = new System.Drawing.Size(350, 40);
            this.pnlPackBack.TabIndex = 0;
            // 
            // pnlMore
            // 
            this.pnlMore.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(174, 194, 217);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlMore.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlMore.Controls.Add(this.lblMore);
            this.pnlMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMore.Location = new System.Drawing.Point(300, 0);
            this.pnlMore.Name = "pnlMore";
            this.pnlMore.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.pnlMore.Size = new System.Drawing.Size(30, 39);
            this.pnlMore.TabIndex = 2;
            this.pnlMore.Visible = false;
            // 
            // lblMore
            // 
            this.lblMore.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMore.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.lblMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMore.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblMore.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblMore.Location = new System.Drawing.Point(0, 0);
            this.lblMore.Name = "lblMore";
            this.lblMore.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblMore.Size = new System.Drawing.Size(30, 31);
            this.lblMore.TabIndex = 4;
            this.lblMore.Text = "...";
            this.lblMore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMore.Click += new System.EventHandler(this.lblMore_Click);
            // 
            // flpPackTitle
            // 
            this.flpPackTitle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flpPackTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPackTitle.Location = new System.Drawing.Point(0, 0);
            this.flpPackTitle.Name = "flpPackTitle";
            this.flpPackTitle.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.flpPackTitle.Size = new System.Drawing.Size(330, 39);
            this.flpPackTitle.TabIndex = 0;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(174, 194, 217);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx3.Controls.Add(this.lblClose);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx3.Location = new System.Drawing.Point(330, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(20, 39);
            this.panelEx3.TabIndex = 0;
            // 
            // lblClose
            // 
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Image = global::WELRITEC.FormBase.Properties.Resources.Close;
            this.lblClose.Location = new System.Drawing.Point(1, 13);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(12, 12);
            this.lblClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.lblClose.TabIndex = 1;
            this.lblClose.TabStop = false;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // cmsMorePack
            // 
            this.cmsMorePack.Name = "cmsAllPack";
            this.cmsMorePack.Size = new System.Drawing.Size(61, 4);
            this.cmsMorePack.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsMorePack_ItemClicked);
            // 
            // CtrlChoosePackInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(352, 302);
            this.Controls.Add(this.pnlBackGround);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlChoosePackInfo";
            this.SizeChanged += new System.EventHandler(this.pnlMask_SizeChanged);
            this.pnlBackGround.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlPackBack.ResumeLayout(false);
            this.pnlMore.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblClose)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Builds the tabs and shows page "0". When a pack list is given, this overload also marks
        /// packInfo as checked and wipes the earlier tabs, items and slices.
        /// </summary>
        public void Init(TenderProjectPacks tenderProjectPacks, PackInfo packInfo)
        {
            try
            {
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    this.InitializeLanguage();
                }
                // With a null or empty pack list, nothing is built and every button is disabled
                // and greyed.
                if ((tenderProjectPacks.PackInfoList != null) && (tenderProjectPacks.PackInfoList.Count > 0))
                {
                    this._tenderProjectPacks = tenderProjectPacks;
                    this._packInfo = packInfo;
                    // InitPackListTitle adds tabs to the strip and keeps dictionary entries whose
                    // keys already exist. Clearing first stops old tabs and old slices from
                    // staying on.
                    this.flpPackTitle.Controls.Clear();
                    this.flpMain.Controls.Clear();

                    this.dcPackList.Clear();

                    this.InitPackListTitle();
                    if ((this._obList != null) && (this._obList.Count > 0))
                    {
                        // The first tab of the first row is always page "0".
                        this.ShowFirstPage(this._obList[0][0].Name);
                        // Passing the control itself as sender skips the selection sync and only
                        // refreshes select-all and the choose button.
                        this.CheckedChanged(this, new EventArgs());
                    }
                    else
                    {
                        MessageBox.Show(this, "初始化标段失败！", "消息");
                    }
                }
                else
                {
                    this.lblCancel.Enabled = false;
                    this.lblChoosePack.BackColor = Color.FromArgb(0xed, 0xf2, 0xf6);
                    this.lblChoosePack.BorderColor = Color.FromArgb(0xed, 0xf2, 0xf6);
                    this.lblChoosePack.Enabled = false;
                    this.cbCheckAll.Checked = false;
                    this.cbCheckAll.Enabled = false;
                    this.lblCheckAll.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message, exception);
            }
        }

        /// <summary>
        /// Same as the other overload, but nothing is cleared here. Tabs are appended to the strip,
        /// items stay, and slices already stored under a page key are kept by the ContainsKey
        /// checks in InitPackListTitle.
        /// </summary>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            try
            {
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    this.InitializeLanguage();
                }
                if ((tenderProjectPacks.PackInfoList != null) && (tenderProjectPacks.PackInfoList.Count > 0))
                {
                    this._tenderProjectPacks = tenderProjectPacks;
                    this.InitPackListTitle();
                    if ((this._obList != null) && (this._obList.Count > 0))
                    {
                        this.ShowFirstPage(this._obList[0][0].Name);
                        this.CheckedChanged(this, new EventArgs());
                    }
                    else
                    {
                        MessageBox.Show(this, "初始化标段失败！", "消息");
                    }
                }
                else
                {
                    this.lblCancel.Enabled = false;
                    this.lblChoosePack.BackColor = Color.FromArgb(0xed, 0xf2, 0xf6);
                    this.lblChoosePack.BorderColor = Color.FromArgb(0xed, 0xf2, 0xf6);
                    this.lblChoosePack.Enabled = false;
                    this.cbCheckAll.Checked = false;
                    this.cbCheckAll.Enabled = false;
                    this.lblCheckAll.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message, exception);
            }
        }

        private void InitPackListTitle()
        {
            this.packInfoList = this._tenderProjectPacks.PackInfoList;
            // Pages hold ten packs. For 45 packs: 45 / 10 = 4 full pages, and the remainder 5
            // makes a fifth page.
            int totalPageCount = this.packInfoList.Count / 10;
            int total = this.packInfoList.Count % 10;
            if (total > 0)
            {
                totalPageCount++;
            }

            // Rows hold four tabs. Five pages give 5 / 4 = 1 with remainder 1, so 2 rows, and the
            // "more" button appears only when there is more than one row.
            int row = totalPageCount / 4;
            int remainder = totalPageCount % 4;
            if (remainder > 0)
            {
                row++;
            }

            pnlMore.Visible = row > 1;
            moreNo = 0;
            cmsMorePack.Items.Clear();

            int firstPage = 0;

            this._obList = new List<List<CtrlPackGroupTitle>>();
            for (int i = 0; i < row; i++)
            {
                List<CtrlPackGroupTitle> pgs = new List<CtrlPackGroupTitle>();
                // For 5 pages in 2 rows: pass 0 builds tabs 0 to 3, stores the row at tab 3 and
                // sets firstPage to 4. Pass 1 builds tab 4, and the row is stored because it is
                // the last page.
                for (int index = firstPage; index < totalPageCount; index++)
                {
                    CtrlPackGroupTitle groups = new CtrlPackGroupTitle();
                    groups.Name = index.ToString();
                    // A single pack gets its own tab style, in place of a numbered range.
                    if (this.packInfoList.Count == 1)
                    {
                        groups.InitOne();
                    }
                    else if (index + 1 == totalPageCount)
                    {
                        // The last page holds the remainder, or a full ten when the count is an
                        // exact multiple of ten. For 45 packs, page 4 covers packs 40 to 44.
                        if (total == 0)
                        {
                            groups.InitLast(index, 10);
                        }
                        else
                        {
                            groups.InitLast(index, total);
                        }
                    }
                    else
                    {
                        groups.Init(index);
                    }

                    // Removing before adding keeps exactly one subscription to the handler.
                    groups.SelectPacksPage -= new CtrlPackGroupTitle.SelectPacksPageHandle(this.SelectPageNo);
                    groups.SelectPacksPage += new CtrlPackGroupTitle.SelectPacksPageHandle(this.SelectPageNo);
                    pgs.Add(groups);

                    // Every page gets a menu item, whatever its row. The tag is the page index
                    // that cmsMorePack_ItemClicked later reads.
                    ToolStripMenuItem menuItem = new ToolStripMenuItem();
                    menuItem.Text = groups.Title;
                    menuItem.Tag = groups.Name;
                    cmsMorePack.Items.Add(menuItem);

                    // Every page except the last takes ten packs from index*10. For the last page,
                    // the next two branches choose ten or the remainder.
                    if ((totalPageCount > 0) && (index + 1 != totalPageCount))
                    {
                        if (!this.dcPackList.ContainsKey(index.ToString()))
                        {
                            this.dcPackList.Add(index.ToString(), this.packInfoList.GetRange(index * 10, 10));
                        }
                    }
                    else if (total == 0)
                    {
                        if (!this.dcPackList.ContainsKey(index.ToString()))
                        {
                            this.dcPackList.Add(index.ToString(), this.packInfoList.GetRange(index * 10, 10));
                        }
                    }
                    else if (!this.dcPackList.ContainsKey(index.ToString()))
                    {
                        this.dcPackList.Add(index.ToString(), this.packInfoList.GetRange(index * 10, total));
                    }

                    // Tab indexes 3, 7, 11 … close a row when there are several rows. The next row
                    // starts at (i + 1) * 4.
                    if (((index + 1) % 4) == 0 && row > 1)
                    {
                        firstPage = i * 4 + 4;
                        this._obList.Add(pgs);
                        break;
                    }
                    else
                    {
                        // With a single row, the same list is added once per page, so each entry
                        // of _obList points at that one row.
                        if (row == 1)
                        {
                            this._obList.Add(pgs);
                        }
                        else if (index + 1 == totalPageCount)
                        {
                            this._obList.Add(pgs);
                        }
                    }
                }
            }

            if (this._obList.Count > 0)
            {
                // Only the first row is put in the strip; the "more" menu reaches the others.
                this.flpPackTitle.Controls.AddRange(this._obList[0].ToArray());
            }

            if ((this._obList == null) || (this._obList.Count <= 0))
            {
                MessageBox.Show(this, "初始化标段失败！", "消息");
            }
        }

        /// <summary>
        /// Highlights the tab named selectNo and rebuilds the item list from that page's slice.
        /// Checked marks come from _packInfo and _pkInfos.
        /// </summary>
        private void SelectPageNo(string selectNo)
        {
            // Every control in the strip is treated as a CtrlPackGroupTitle.
            foreach (Control control in this.flpPackTitle.Controls)
            {
                CtrlPackGroupTitle title = control as CtrlPackGroupTitle;
                if (title.Name == selectNo)
                {
                    title.SetStyle(true);
                }
                else
                {
                    title.SetStyle(false);
                }
            }
            // Picking the page already shown does nothing, unless _packInfo is set.
            if (!selectNo.Equals(this.currentPage) || (this._packInfo != null))
            {
                this.currentPage = selectNo;
                this.flpMain.Controls.Clear();
                List<PackInfo> list = null;
                // A page with no slice lists no items, and no error is raised.
                this.dcPackList.TryGetValue(selectNo, out list);
                list = list ?? new List<PackInfo>();
                List<CtrlPackItem> packItems = new List<CtrlPackItem>();
                bool anyChecked = false;
                foreach (PackInfo info in list)
                {
                    CtrlPackItem item = new CtrlPackItem();
                    item.checkedChanged -= new EventHandler(this.CheckedChanged);
                    item.checkedChanged += new EventHandler(this.CheckedChanged);
                    // An item is checked if it is the preset pack or already in the running
                    // selection.
                    if (info == this._packInfo)
                    {
                        item.CheckedItem(true);
                    }
                    if ((this._pkInfos != null) && this._pkInfos.Contains(info))
                    {
                        item.CheckedItem(true);
                    }
                    item.Init(info, listPackInfo);
                    packItems.Add(item);
                    // anyChecked is read before the StageId pass below, so items checked only by a
                    // StageId match are not counted here. The closing CheckedChanged call counts
                    // them.
                    if (item.CheckdState())
                    {
                        anyChecked = true;
                    }
                    // An item is also checked when any selected pack has the same StageId, even
                    // when it is a different object.
                    if (this._pkInfos != null)
                    {
                        foreach (PackInfo info2 in this._pkInfos)
                        {
                            if (info2.StageId == info.StageId)
                            {
                                item.CheckedItem(true);
                            }
                        }
                    }
                }
                this.flpMain.Controls.AddRange(packItems.ToArray());
                // More than five items make the control 372 tall; otherwise it is 300.
                if (this.flpMain.Controls.Count > 5)
                {
                    base.Height = 372;
                }
                else
                {
                    base.Height = 300;
                }
                if (anyChecked)
                {
                    this.lblChoosePack.Enabled = true;
                    this.lblChoosePack.BackColor = Color.FromArgb(0xff, 0x66, 0);
                    this.lblChoosePack.BorderColor = Color.FromArgb(0xff, 0x66, 0);
                }
                else
                {
                    this.cbCheckAll.Checked = false;
                    this.lblChoosePack.Enabled = false;
                    this.lblChoosePack.BackColor = Color.FromArgb(0xed, 0xf2, 0xf6);
                    this.lblChoosePack.BorderColor = Color.FromArgb(0xed, 0xf2, 0xf6);
                }
                // This recomputes select-all and the choose button from the built items, and its
                // result replaces the state set just above.
                this.CheckedChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// Stores the caller's list itself, so later checks and unchecks change that list.
        /// </summary>
        public void SetChooseOverPackInfos(List<PackInfo> packInfos)
        {
          _pkInfos = packInfos;
        }

        /// <summary>
        /// Brings _pkInfos in line with an item that changed, then derives select-all and the
        /// choose button from all listed items.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {

            // Only a CtrlPackItem sender with a PackInfo tag changes the selection. Calls with the
            // control itself as sender only refresh the buttons.
            if ((sender != null) && (sender is CtrlPackItem))
            {
                CtrlPackItem sendeItem = sender as CtrlPackItem;
                if ((sendeItem != null) && (sendeItem.Tag != null))
                {
                    PackInfo p = sendeItem.Tag as PackInfo;
                    if (p != null)
                    {
                        if (sendeItem.CheckdState())
                        {
                            if (!_pkInfos.Contains(p))
                            {
                                _pkInfos.Add(p);
                            }
                        }
                        else
                        {
                            _pkInfos.Remove(p);
                        }
                    }
                }
            }

            // noCheckFlag is set when any item is unchecked. enableCheck is set when any item is
            // both checked and enabled.
            bool noCheckFlag = false;
            bool enableCheck = false;
            foreach (CtrlPackItem item in this.flpMain.Controls)
            {
                if (!item.CheckdState())
                {
                    noCheckFlag = true;
                }
                if (item.CheckdState() && item.CheckdEnabled())
                {
                    enableCheck = true;
                }
            }
            // An empty page sets select-all here. enableCheck then stays false, so the next branch
            // clears it again.
            if (noCheckFlag)
            {
                this.cbCheckAll.Checked = false;
            }
            else
            {
                this.cbCheckAll.Checked = true;
            }
            // The choose button is active only while an enabled item is checked. If only disabled
            // items are checked, it stays grey and select-all is cleared.
            if (enableCheck)
            {
                this.lblChoosePack.Enabled = true;
                this.lblChoosePack.BackColor = Color.FromArgb(0xff, 0x66, 0);
                this.lblChoosePack.BorderColor = Color.FromArgb(0xff, 0x66, 0);
            }
            else
            {
                this.cbCheckAll.Checked = false;
                this.lblChoosePack.Enabled = false;
                this.lblChoosePack.BackColor = Color.FromArgb(0xed, 0xf2, 0xf6);
                this.lblChoosePack.BorderColor = Color.FromArgb(0xed, 0xf2, 0xf6);
            }
        }

        /// <summary>
        /// Looks for the tab named name in the visible strip and shows its page. A name not in the
        /// strip changes nothing but the tab highlights, and errors are logged.
        /// </summary>
        private void ShowFirstPage(string name)
        {
            try
            {
                foreach (Control control in this.flpPackTitle.Controls)
                {
                    CtrlPackGroupTitle title = control as CtrlPackGroupTitle;
                    if (title != null)
                    {
                        if (title.Name == name)
                        {
                            title.SetStyle(true);
                            this.SelectPageNo(title.Name);
                        }
                        else
                        {
                            title.SetStyle(false);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog("切换失败", exception);
            }
        }

        /// <summary>
        /// The button bar is docked to the bottom and follows the new height itself, so the buttons
        /// keep their place in it. Going from 302 to 400 gives the list 310.
        /// </summary>
        public void HeightChange(int pnlHeight)
        {
            // The list gets the new height minus 90, which leaves room for the top strip and the
            // button bar.
            this.pnlBackGround.Size = new Size(this.pnlBackGround.Size.Width, pnlHeight);

            this.pnlMain.Size = new Size(this.pnlMain.Size.Width, pnlHeight - 90);
            // A top-down flow that does not wrap keeps all items in one column, so extra items
            // scroll downwards and do not start a new column.
            this.flpMain.WrapContents = false;
            this.flpMain.Padding = new Padding(0, 0, 0, 0);
            this.flpMain.HorizontalScroll.Maximum = 0;
            this.flpMain.AutoScroll = true;
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            // Only hides the control; tabs, items and selection are kept.
            base.Visible = false;
        }


        private void lblCancel_Click(object sender, EventArgs e)
        {
            base.Visible = false;
        }

        /// <summary>
        /// 全选按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbCheckAll_Click(object sender, EventArgs e)
        {
            // Click fires after the box has toggled, so Checked already holds the new state.
            if ((this.flpMain.Controls != null) && (this.flpMain.Controls.Count > 0))
            {
                foreach (Control control in this.flpMain.Controls)
                {
                    CtrlPackItem item = control as CtrlPackItem;
                    // Disabled items keep their state and stay in or out of _pkInfos as before.
                    if (item != null && item.CheckdEnabled())
                    {
                        item.CheckedItem(this.cbCheckAll.Checked);
                        if (this.cbCheckAll.Checked)
                        {
                            if (!this._pkInfos.Contains(item.Tag as PackInfo))
                            {
                                this._pkInfos.Add(item.Tag as PackInfo);
                            }
                        }
                        else
                        {
                            this._pkInfos.Remove(item.Tag as PackInfo);
                        }
                    }
                }
            }
            // The choose button follows the box alone here, whatever state the items end up in.
            if (this.cbCheckAll.Checked)
            {
                this.lblChoosePack.Enabled = true;
                this.lblChoosePack.BackColor = Color.FromArgb(0xff, 0x66, 0);
                this.lblChoosePack.BorderColor = Color.FromArgb(0xff, 0x66, 0);
            }
            else
            {
                this.cbCheckAll.Checked = false;
                this.lblChoosePack.Enabled = false;
                this.lblChoosePack.BackColor = Color.FromArgb(0xed, 0xf2, 0xf6);
                this.lblChoosePack.BorderColor = Color.FromArgb(0xed, 0xf2, 0xf6);
            }
        }

        /// <summary>
        /// The label toggles the select-all box as a click on the box itself would.
        /// </summary>
        private void lblCheckAll_Click(object sender, EventArgs e)
        {
            // Setting Checked in code does not raise Click, so the handler is called after the
            // flip, and it reads the new state.
            this.cbCheckAll.Checked = !this.cbCheckAll.Checked;
            this.cbCheckAll_Click(sender, e);
        }

        /// <summary>
        /// Brings listPackInfo in line with the visible page. Packs on other pages are left as they
        /// are in it. Every list control is cast to CtrlPackItem.
        /// </summary>
        private void lblChoosePack_Click(object sender, EventArgs e)
        {
            foreach (CtrlPackItem item in this.flpMain.Controls)
            {
                if (item.CheckdState())
                {
                    if (item.Tag != null)
                    {
                        PackInfo pInfo = (PackInfo)item.Tag;
                        if (!this.listPackInfo.Contains(pInfo))
                        {
                            this.listPackInfo.Add(pInfo);
                        }
                    }
                }
                else
                {
                    PackInfo pInfo = (PackInfo)item.Tag;
                    if (this.listPackInfo.Contains(pInfo))
                    {
                        this.listPackInfo.Remove(pInfo);
                    }
                }
            }
            // Subscribers get _pkInfos, the selection across all pages, not listPackInfo.
            if (this.ChoosePacks != null)
            {
                this.ChoosePacks(this._pkInfos);
            }
            // The control closes itself only when the strip holds a single tab. With more pages it
            // stays open for more choices.
            if (this.flpPackTitle.Controls.Count == 1)
            {
                base.Visible = false;
            }
        }

        /// <summary>
        /// Centres the background panel. In a 400-wide control, a 352-wide panel is placed at x =
        /// (400 − 352) / 2 = 24.
        /// </summary>
        private void pnlMask_SizeChanged(object sender, EventArgs e)
        {
            this.pnlBackGround.Location = new Point((this.Width - this.pnlBackGround.Width) / 2, (this.Height - this.pnlBackGround.Height) / 2);
        }

        private void lblMore_Click(object sender, EventArgs e)
        {
            // Opens the menu of all pages at the "more" label.
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsMorePack);
        }

        private void cmsMorePack_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem item = e.ClickedItem as ToolStripMenuItem;

            // The tag is the page index given when the menu was built.
            if (item.Tag != null)
            {

                // A page whose tab is not in the visible strip switches the strip to the row that
                // holds it. That row is then searched for the tab.
                if (flpPackTitle.Controls.Find(item.Tag.ToString(), false).Length == 0)
                {
                    if (this._obList != null && this._obList.Count > 0)
                    {
                        this.flpPackTitle.Controls.Clear();
                        // Rows hold four pages, so page 5 is in row 5 / 4 = 1.
                        moreNo = Convert.ToInt32(item.Tag) / 4;

                        // A row index beyond _obList falls back to row 0.
                        if (moreNo < this._obList.Count)
                        {
                            this.flpPackTitle.Controls.AddRange(this._obList[moreNo].ToArray());
                        }
                        else
                        {
                            moreNo = 0;
                            this.flpPackTitle.Controls.AddRange(this._obList[moreNo].ToArray());
                        }
                    }
                    // Page 5 sits at position 5 % 4 = 1 in its row.
                    int positionInRow = Convert.ToInt32(item.Tag) % 4;
                    this.ShowFirstPage(this._obList[moreNo][positionInRow].Name);
                    this.CheckedChanged(this, new EventArgs());
                }
                else
                {
                    // The page's tab is already in the strip, so it is selected straight away.
                    this.SelectPageNo(item.Tag.ToString());
                    this.CheckedChanged(this, new EventArgs());
                }
            }
        }
    }
}
