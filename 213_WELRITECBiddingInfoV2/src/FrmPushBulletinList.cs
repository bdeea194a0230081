/*
 * Shows a topmost popup about newly pushed bulletins, with a count label and a list of up to five
 * bulletins, each showing a 20-pixel source icon and its name. Source icons come from the global
 * source info list and are loaded into an image list keyed by source id before any rows are added.
 * The list column's image getter then finds each row's icon by that key. Clicking "立即查看"
 * broadcasts a jump request through the host when one is set, raises ShowNewBulletin, then closes
 * the popup.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.ToolService.Model;
using WELRITEC.BiddingInfoV2.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObjectListViewEx;
using Comm.Controls.VCL;
using WELRITEC.AppFrame;
using WELRITEC.ToolService;

namespace WELRITEC.BiddingInfoV2
{
    public class FrmPushBulletinList: FrmTemplate
    {
        /// <summary>
        /// The list may be null, in which case the count label keeps its designer text "0" and the
        /// list stays empty.
        /// </summary>
        public FrmPushBulletinList(List<Bulletin> list)
        {
            InitializeComponent();
            GetBulletinSourceList();
            InitializeOlv();
            if(list!=null)
            {
                this.lblCount.Text = list.Count.ToString();
                // The count label auto-sizes, so the suffix is moved to the label's new right edge
                // after the text changes, for example when "0" becomes the wider "12".
                this.lblSuffix.Left = lblCount.Right;
                // Only the first five bulletins are shown, while the label shows the full count:
                // with 8 bulletins it reads 8 and rows 0 to 4 are added.
                if(list.Count>5)
                {
                    for(int i=0;i<5;i++)
                    {
                        fOlvAllBulletinList.AddObject(list[i]);
                    }
                }
                else
                {
                    fOlvAllBulletinList.SetObjects(list);
                }
            }
        }
        private void InitializeOlv()
        {
            this.colSourcePic.ImageGetter = colSourcePic_ImageGetter;
        }
        /// <summary>
        /// Returns null when no icon was registered under the bulletin's source id, so that cell
        /// shows no image.
        /// </summary>
        private object colSourcePic_ImageGetter(object x)
        {
            if(x!=null)
            {
                Bulletin b = (Bulletin)x;
                if(imageList1.Images.ContainsKey(b.BulletinSourceId))
                {
                    return imageList1.Images[b.BulletinSourceId];
                }
                return null;
            }
            return null;
        }
        /// <summary>
        /// Runs before any rows are added, so the image getter can already find icons by source id.
        /// </summary>
        private void GetBulletinSourceList()
        {
            if(Consts.BulletinSourceInfoList!=null&&Consts.BulletinSourceInfoList.Count>0)
            {
                foreach(BulletinSourceInfo b in Consts.BulletinSourceInfoList)
                {
                    if(b.BulletinSourceLogo!=null)
                    {
                        imageList1.Images.Add(b.BulletinSourceId,b.BulletinSourceLogo20);
                    }
                }
            }
        }   
        /// <summary>
        /// Backing delegate for the explicit ShowNewBulletin accessors below.
        /// </summary>
        private EventHandler showNewBulletin = null;
        /// <summary>
        /// 点击“立即查看”关闭该窗口时触发
        /// </summary>
        public event EventHandler ShowNewBulletin
        {
            add { showNewBulletin += value; }
            remove { showNewBulletin -= value; }
        }
        /// <summary>
        /// The broadcast is skipped when no host is set, but subscribers are still notified before
        /// the form closes.
        /// </summary>
        private void lblViewNow_Click(object sender, EventArgs e)
        {
            if (Consts.Host != null)
            {
                GoToECaiShangji();
            }
            if (showNewBulletin != null)
            {
                // Subscribers receive a null sender and null event args.
                showNewBulletin.Invoke(null, null);
            }
            this.Close();
        }
        private static void GoToECaiShangji()
        {
            // Sends a "jump" broadcast that uses this module's identifier as both sender name and
            // data.
            BroadcastMsg b = new BroadcastMsg();
            b.SenderName = "welritec_zbxxv2";
            b.Data = "welritec_zbxxv2";
            b.Action = "jump";
            Consts.Host.SendBroadcast(b);
        }

        #region Dispose
        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if(disposing&&components!=null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.lblToMessageCenter = new System.Windows.Forms.Label();
            this.pnlBack = new System.Windows.Forms.Panel();
            this.pnlContext = new Comm.Controls.VCL.PanelEx();
            this.fOlvAllBulletinList = new ObjectListViewEx.FastObjectListView();
            this.colSourcePic = new ObjectListViewEx.OLVColumn();
            this._olvPrjName = new ObjectListViewEx.OLVColumn();
            this.describedTaskRendererEx1 = new ObjectListViewEx.DescribedTaskRendererEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblCount = new System.Windows.Forms.Label();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.panelBottom = new Comm.Controls.VCL.PanelEx();
            this.lblShowNewList = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.pnlBack.SuspendLayout();
            this.pnlContext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fOlvAllBulletinList)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.pnlBack);
            this.panelEx1.Size = new System.Drawing.Size(378, 396);
            // 
            // lblToMessageCenter
            // 
            this.lblToMessageCenter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.lblToMessageCenter.AutoSize = true;
            this.lblToMessageCenter.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblToMessageCenter.ForeColor = System.Drawing.Color.Blue;
            this.lblToMessageCenter.Location = new System.Drawing.Point(207, 101);
            this.lblToMessageCenter.Name = "lblToMessageCenter";
            this.lblToMessageCenter.Size = new System.Drawing.Size(85, 20);
            this.lblToMessageCenter.TabIndex = 0;
            this.lblToMessageCenter.Text = ">>立即查看";
            // 
            // pnlBack
            // 
            this.pnlBack.Controls.Add(this.pnlContext);
            this.pnlBack.Controls.Add(this.panelBottom);
            this.pnlBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBack.Location = new System.Drawing.Point(0, 0);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Size = new System.Drawing.Size(378, 396);
            this.pnlBack.TabIndex = 0;
            // 
            // pnlContext
            // 
            this.pnlContext.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlContext.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlContext.Controls.Add(this.fOlvAllBulletinList);
            this.pnlContext.Controls.Add(this.lblCount);
            this.pnlContext.Controls.Add(this.lblSuffix);
            this.pnlContext.Controls.Add(this.lblPrefix);
            this.pnlContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContext.Location = new System.Drawing.Point(0, 0);
            this.pnlContext.Name = "pnlContext";
            this.pnlContext.Size = new System.Drawing.Size(378, 360);
            this.pnlContext.TabIndex = 4;
            // 
            // fOlvAllBulletinList
            // 
            this.fOlvAllBulletinList.AllColumns.Add(this.colSourcePic);
            this.fOlvAllBulletinList.AllColumns.Add(this._olvPrjName);
            this.fOlvAllBulletinList.AllowColumnReorder = true;
            this.fOlvAllBulletinList.AllowDrop = true;
            this.fOlvAllBulletinList.AllowSelectNullItem = false;
            this.fOlvAllBulletinList.BackColor = System.Drawing.Color.White;
            this.fOlvAllBulletinList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fOlvAllBulletinList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSourcePic,
            this._olvPrjName});
            this.fOlvAllBulletinList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fOlvAllBulletinList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.fOlvAllBulletinList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.fOlvAllBulletinList.FullRowSelect = true;
            this.fOlvAllBulletinList.GridLineStyle.HasLeftLine = false;
            this.fOlvAllBulletinList.GridLineStyle.HasRightLine = false;
            this.fOlvAllBulletinList.GridLineStyle.HasTopLine = false;
            this.fOlvAllBulletinList.GridLineStyle.LineColor = System.Drawing.Color.Gainsboro;
            this.fOlvAllBulletinList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.fOlvAllBulletinList.HeaderUsesThemes = false;
            this.fOlvAllBulletinList.HeaderWordWrap = true;
            this.fOlvAllBulletinList.HideSelection = false;
            this.fOlvAllBulletinList.HighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(85)))), ((int)(((byte)(192)))));
            this.fOlvAllBulletinList.HighlightForegroundColor = System.Drawing.Color.White;
            this.fOlvAllBulletinList.Location = new System.Drawing.Point(0, 30);
            this.fOlvAllBulletinList.Margin = new System.Windows.Forms.Padding(0);
            this.fOlvAllBulletinList.MultiSelect = false;
            this.fOlvAllBulletinList.Name = "fOlvAllBulletinList";
            this.fOlvAllBulletinList.OwnerDraw = true;
            this.fOlvAllBulletinList.RowHeight = 65;
            this.fOlvAllBulletinList.ShowGroups = false;
            this.fOlvAllBulletinList.ShowImagesOnSubItems = true;
            this.fOlvAllBulletinList.ShowSortIndicators = false;
            this.fOlvAllBulletinList.Size = new System.Drawing.Size(378, 330);
            this.fOlvAllBulletinList.SmallImageList = this.imageList1;
            this.fOlvAllBulletinList.TabIndex = 3;
            this.fOlvAllBulletinList.TintSortColumn = true;
            this.fOlvAllBulletinList.UnfocusedHighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(85)))), ((int)(((byte)(192)))));
            this.fOlvAllBulletinList.UnfocusedHighlightForegroundColor = System.Drawing.Color.White;
            this.fOlvAllBulletinList.UseCompatibleStateImageBehavior = false;
            this.fOlvAllBulletinList.View = System.Windows.Forms.View.Details;
            this.fOlvAllBulletinList.VirtualMode = true;
            // 
            // colSourcePic
            // 
            this.colSourcePic.CellPadding = null;
            this.colSourcePic.Groupable = false;
            this.colSourcePic.MaximumWidth = 24;
            this.colSourcePic.MinimumWidth = 24;
            this.colSourcePic.Width = 24;
            // 
            // _olvPrjName
            // 
            this._olvPrjName.AspectName = "BulletinName";
            this._olvPrjName.CellPadding = null;
            this._olvPrjName.FillsFreeSpace = true;
            this._olvPrjName.Groupable = false;
            this._olvPrjName.Hyperlink = true;
            this._olvPrjName.MinimumWidth = 115;
            this._olvPrjName.Renderer = this.describedTaskRendererEx1;
            this._olvPrjName.Width = 190;
            // 
            // describedTaskRendererEx1
            // 
            this.describedTaskRendererEx1.CanWrap = true;
            this.describedTaskRendererEx1.CellPadding = new System.Drawing.Rectangle(2, 9, 0, 0);
            this.describedTaskRendererEx1.DescriptionAspectName = "";
            this.describedTaskRendererEx1.DescriptionColor = System.Drawing.Color.Gray;
            this.describedTaskRendererEx1.DescriptionFont = new System.Drawing.Font("微软雅黑", 10F);
            this.describedTaskRendererEx1.DescriptionSpacing = 6;
            this.describedTaskRendererEx1.MinorDescriptionAspectName = "ShortRealTime";
            this.describedTaskRendererEx1.Offset = new System.Drawing.Size(3, 3);
            this.describedTaskRendererEx1.Spacing = 0;
            this.describedTaskRendererEx1.TitleFont = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.describedTaskRendererEx1.UseGdiTextRendering = false;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(20, 20);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCount.ForeColor = System.Drawing.Color.Green;
            this.lblCount.Location = new System.Drawing.Point(54, 10);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(18, 19);
            this.lblCount.TabIndex = 1;
            this.lblCount.Text = "0";
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSuffix.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSuffix.Location = new System.Drawing.Point(68, 10);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(65, 19);
            this.lblSuffix.TabIndex = 2;
            this.lblSuffix.Text = "条新公告";
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrefix.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrefix.Location = new System.Drawing.Point(9, 10);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(51, 19);
            this.lblPrefix.TabIndex = 0;
            this.lblPrefix.Text = "您收到";
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelBottom.BorderRenderStyle = tBorderRenderStyle2;
            this.panelBottom.Controls.Add(this.lblShowNewList);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 360);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(378, 36);
            this.panelBottom.TabIndex = 3;
            // 
            // lblShowNewList
            // 
            this.lblShowNewList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShowNewList.BackColor = System.Drawing.Color.Transparent;
            this.lblShowNewList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowNewList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShowNewList.ForeColor = System.Drawing.Color.White;
            this.lblShowNewList.Image = global::WELRITEC.BiddingInfoV2.Properties.Resources.rBtnPic;
            this.lblShowNewList.Location = new System.Drawing.Point(283, 6);
            this.lblShowNewList.Name = "lblShowNewList";
            this.lblShowNewList.Size = new System.Drawing.Size(84, 25);
            this.lblShowNewList.TabIndex = 9;
            this.lblShowNewList.Text = "立即查看";
            this.lblShowNewList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblShowNewList.Click += new System.EventHandler(this.lblViewNow_Click);
            // 
            // FrmPushBulletinList
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(380, 428);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FrmPushBulletinList";
            this.ShowInTaskbar = false;
            this.Text = " 新公告";
            this.TopMost = true;
            this.panelEx1.ResumeLayout(false);
            this.pnlBack.ResumeLayout(false);
            this.pnlContext.ResumeLayout(false);
            this.pnlContext.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fOlvAllBulletinList)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Label lblToMessageCenter;
        private Panel pnlBack;
        private Label lblSuffix;
        private Label lblCount;
        private Label lblPrefix;
        private Comm.Controls.VCL.PanelEx panelBottom; 
        private Comm.Controls.VCL.PanelEx pnlContext; 
        private FastObjectListView fOlvAllBulletinList;
        private ObjectListViewEx.OLVColumn colSourcePic;
        private ObjectListViewEx.OLVColumn _olvPrjName;
        private ObjectListViewEx.DescribedTaskRendererEx describedTaskRendererEx1;
        private Label lblShowNewList;
        private ImageList imageList1; 
    }
}
