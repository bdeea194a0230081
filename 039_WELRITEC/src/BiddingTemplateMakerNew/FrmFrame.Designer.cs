namespace WELRITEC.BiddingTemplateMakerNew
{
    partial class FrmFrame
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFrame));
            this.pnlBody = new System.Windows.Forms.Panel();
            this.pnlWord = new System.Windows.Forms.Panel();
            this.pnlEmptyDocumentInfo = new System.Windows.Forms.Panel();
            this.lblEmptyDocumentInfo = new System.Windows.Forms.Label();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.asynchSaveData = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlNavigation = new System.Windows.Forms.Panel();
            this.pnlNavigationMenu = new System.Windows.Forms.Panel();
            this.pnlNavigationTop = new System.Windows.Forms.Panel();
            this.roundPanelUserControl1 = new WELRITEC.BiddingTemplateMaker.Controls.RoundPanelUserControl(this.components);
            this.pnlNavigationSideLine = new Comm.Controls.VCL.PanelEx();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblModify = new System.Windows.Forms.Label();
            this.lblDown = new System.Windows.Forms.Label();
            this.lblUp = new System.Windows.Forms.Label();
            this.pnlNewFile = new WELRITEC.BiddingTemplateMaker.Controls.RoundPanelUserControl(this.components);
            this.pnlNavigationSideLineRight = new Comm.Controls.VCL.PanelEx();
            this.ilTreeView = new System.Windows.Forms.ImageList(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.frBiddingFileTreeOperator = new ObjectListViewEx.FlagRendererEx();
            this.imgListOption = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnlBody.SuspendLayout();
            this.pnlWord.SuspendLayout();
            this.pnlEmptyDocumentInfo.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.pnlNavigation.SuspendLayout();
            this.pnlNavigationTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBody.Controls.Add(this.pnlWord);
            this.pnlBody.Controls.Add(this.pnlLoading);
            this.pnlBody.Controls.Add(this.pnlContent);
            this.pnlBody.Controls.Add(this.pnlNavigation);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(1, 30);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(973, 490);
            this.pnlBody.TabIndex = 3;
            // 
            // pnlWord
            // 
            this.pnlWord.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlWord.Controls.Add(this.pnlEmptyDocumentInfo);
            this.pnlWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWord.Location = new System.Drawing.Point(209, 0);
            this.pnlWord.Name = "pnlWord";
            this.pnlWord.Size = new System.Drawing.Size(764, 490);
            this.pnlWord.TabIndex = 36;
            // 
            // pnlEmptyDocumentInfo
            // 
            this.pnlEmptyDocumentInfo.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlEmptyDocumentInfo.Controls.Add(this.lblEmptyDocumentInfo);
            this.pnlEmptyDocumentInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEmptyDocumentInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlEmptyDocumentInfo.Name = "pnlEmptyDocumentInfo";
            this.pnlEmptyDocumentInfo.Size = new System.Drawing.Size(764, 490);
            this.pnlEmptyDocumentInfo.TabIndex = 35;
            // 
            // lblEmptyDocumentInfo
            // 
            this.lblEmptyDocumentInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmptyDocumentInfo.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmptyDocumentInfo.ForeColor = System.Drawing.Color.Black;
            this.lblEmptyDocumentInfo.Location = new System.Drawing.Point(0, 0);
            this.lblEmptyDocumentInfo.Name = "lblEmptyDocumentInfo";
            this.lblEmptyDocumentInfo.Size = new System.Drawing.Size(764, 490);
            this.lblEmptyDocumentInfo.TabIndex = 0;
            this.lblEmptyDocumentInfo.Text = "制作招标文件时导入";
            this.lblEmptyDocumentInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlLoading
            // 
            this.pnlLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlLoading.Controls.Add(this.asynchSaveData);
            this.pnlLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLoading.Location = new System.Drawing.Point(209, 0);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(764, 490);
            this.pnlLoading.TabIndex = 37;
            // 
            // asynchSaveData
            // 
            this.asynchSaveData.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchSaveData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.asynchSaveData.IsShowButton = false;
            this.asynchSaveData.IsShowInCenter = true;
            this.asynchSaveData.ISShowLodding = true;
            this.asynchSaveData.IsShowWindow = true;
            this.asynchSaveData.LoadingInfo = "数据加载中...";
            this.asynchSaveData.Location = new System.Drawing.Point(182, 170);
            this.asynchSaveData.Name = "asynchSaveData";
            this.asynchSaveData.Size = new System.Drawing.Size(400, 94);
            this.asynchSaveData.TabIndex = 0;
            this.asynchSaveData.Visible = false;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(209, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(764, 490);
            this.pnlContent.TabIndex = 38;
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlNavigation.Controls.Add(this.pnlNavigationMenu);
            this.pnlNavigation.Controls.Add(this.pnlNavigationTop);
            this.pnlNavigation.Controls.Add(this.pnlNavigationSideLineRight);
            this.pnlNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavigation.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlNavigation.Location = new System.Drawing.Point(0, 0);
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pnlNavigation.Size = new System.Drawing.Size(209, 490);
            this.pnlNavigation.TabIndex = 5;
            // 
            // pnlNavigationMenu
            // 
            this.pnlNavigationMenu.AutoScroll = true;
            this.pnlNavigationMenu.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlNavigationMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNavigationMenu.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlNavigationMenu.Location = new System.Drawing.Point(1, 139);
            this.pnlNavigationMenu.Name = "pnlNavigationMenu";
            this.pnlNavigationMenu.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.pnlNavigationMenu.Size = new System.Drawing.Size(206, 351);
            this.pnlNavigationMenu.TabIndex = 32;
            // 
            // pnlNavigationTop
            // 
            this.pnlNavigationTop.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlNavigationTop.Controls.Add(this.roundPanelUserControl1);
            this.pnlNavigationTop.Controls.Add(this.pnlNavigationSideLine);
            this.pnlNavigationTop.Controls.Add(this.lblDelete);
            this.pnlNavigationTop.Controls.Add(this.lblModify);
            this.pnlNavigationTop.Controls.Add(this.lblDown);
            this.pnlNavigationTop.Controls.Add(this.lblUp);
            this.pnlNavigationTop.Controls.Add(this.pnlNewFile);
            this.pnlNavigationTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNavigationTop.Location = new System.Drawing.Point(1, 0);
            this.pnlNavigationTop.Name = "pnlNavigationTop";
            this.pnlNavigationTop.Size = new System.Drawing.Size(206, 139);
            this.pnlNavigationTop.TabIndex = 31;
            // 
            // roundPanelUserControl1
            // 
            this.roundPanelUserControl1._ForeColor = System.Drawing.Color.White;
            this.roundPanelUserControl1._Radius = 5;
            this.roundPanelUserControl1._Title = "导出文件";
            this.roundPanelUserControl1.BackColor = System.Drawing.Color.CadetBlue;
            this.roundPanelUserControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.roundPanelUserControl1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.roundPanelUserControl1.ForeColor = System.Drawing.Color.White;
            this.roundPanelUserControl1.Location = new System.Drawing.Point(14, 8);
            this.roundPanelUserControl1.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.roundPanelUserControl1.Name = "roundPanelUserControl1";
            this.roundPanelUserControl1.Size = new System.Drawing.Size(178, 40);
            this.roundPanelUserControl1.TabIndex = 46;
            this.roundPanelUserControl1.Click_Event += new System.Windows.Forms.MouseEventHandler(this.roundPanelUserControl1_Click_Event);
            this.roundPanelUserControl1.Load += new System.EventHandler(this.roundPanelUserControl1_Load_1);
            // 
            // pnlNavigationSideLine
            // 
            this.pnlNavigationSideLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlNavigationSideLine.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlNavigationSideLine.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlNavigationSideLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlNavigationSideLine.Location = new System.Drawing.Point(0, 138);
            this.pnlNavigationSideLine.Margin = new System.Windows.Forms.Padding(4, 5, 8, 5);
            this.pnlNavigationSideLine.Name = "pnlNavigationSideLine";
            this.pnlNavigationSideLine.Padding = new System.Windows.Forms.Padding(0, 0, 5, 1);
            this.pnlNavigationSideLine.Size = new System.Drawing.Size(206, 1);
            this.pnlNavigationSideLine.TabIndex = 7;
            // 
            // lblDelete
            // 
            this.lblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblDelete.Image = global::WELRITEC.BiddingTemplateMaker.Properties.Resources.remove;
            this.lblDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelete.Location = new System.Drawing.Point(155, 110);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(50, 24);
            this.lblDelete.TabIndex = 44;
            this.lblDelete.Text = "删除";
            this.lblDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelete.Click += new System.EventHandler(this.lblDelete_Click);
            // 
            // lblModify
            // 
            this.lblModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblModify.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblModify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblModify.Image = global::WELRITEC.BiddingTemplateMaker.Properties.Resources.modify;
            this.lblModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblModify.Location = new System.Drawing.Point(103, 110);
            this.lblModify.Name = "lblModify";
            this.lblModify.Size = new System.Drawing.Size(50, 24);
            this.lblModify.TabIndex = 45;
            this.lblModify.Text = "修改";
            this.lblModify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblModify.Click += new System.EventHandler(this.lblModify_Click);
            // 
            // lblDown
            // 
            this.lblDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDown.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblDown.Image = global::WELRITEC.BiddingTemplateMaker.Properties.Resources.down;
            this.lblDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDown.Location = new System.Drawing.Point(52, 110);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(50, 24);
            this.lblDown.TabIndex = 42;
            this.lblDown.Text = "下移";
            this.lblDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDown.Click += new System.EventHandler(this.lblDown_Click);
            // 
            // lblUp
            // 
            this.lblUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblUp.Image = global::WELRITEC.BiddingTemplateMaker.Properties.Resources.up2;
            this.lblUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUp.Location = new System.Drawing.Point(2, 110);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(50, 24);
            this.lblUp.TabIndex = 41;
            this.lblUp.Text = "上移";
            this.lblUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUp.Click += new System.EventHandler(this.lblUp_Click);
            // 
            // pnlNewFile
            // 
            this.pnlNewFile._ForeColor = System.Drawing.Color.White;
            this.pnlNewFile._Radius = 5;
            this.pnlNewFile._Title = "新建章节";
            this.pnlNewFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(87)))), ((int)(((byte)(152)))));
            this.pnlNewFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlNewFile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlNewFile.ForeColor = System.Drawing.Color.White;
            this.pnlNewFile.Location = new System.Drawing.Point(14, 60);
            this.pnlNewFile.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.pnlNewFile.Name = "pnlNewFile";
            this.pnlNewFile.Size = new System.Drawing.Size(178, 40);
            this.pnlNewFile.TabIndex = 0;
            this.pnlNewFile.Click_Event += new System.Windows.Forms.MouseEventHandler(this.lblNewFile_MouseClick);
            // 
            // pnlNavigationSideLineRight
            // 
            this.pnlNavigationSideLineRight.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlNavigationSideLineRight.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlNavigationSideLineRight.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlNavigationSideLineRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNavigationSideLineRight.Location = new System.Drawing.Point(207, 0);
            this.pnlNavigationSideLineRight.Margin = new System.Windows.Forms.Padding(4, 5, 8, 5);
            this.pnlNavigationSideLineRight.Name = "pnlNavigationSideLineRight";
            this.pnlNavigationSideLineRight.Padding = new System.Windows.Forms.Padding(0, 0, 5, 1);
            this.pnlNavigationSideLineRight.Size = new System.Drawing.Size(2, 490);
            this.pnlNavigationSideLineRight.TabIndex = 36;
            // 
            // ilTreeView
            // 
            this.ilTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTreeView.ImageStream")));
            this.ilTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.ilTreeView.Images.SetKeyName(0, "checkitem.png");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 6);
            // 
            // frBiddingFileTreeOperator
            // 
            this.frBiddingFileTreeOperator.ImageList = this.imgListOption;
            this.frBiddingFileTreeOperator.Offset = new System.Drawing.Size(3, 0);
            // 
            // imgListOption
            // 
            this.imgListOption.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListOption.ImageStream")));
            this.imgListOption.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListOption.Images.SetKeyName(0, "plusGray");
            this.imgListOption.Images.SetKeyName(1, "plusWhite");
            this.imgListOption.Images.SetKeyName(2, "del.png");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FrmFrame
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(975, 522);
            this.Controls.Add(this.pnlBody);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmFrame";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "范本文件制作";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBidTemplateMakerMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmFrame_Load);
            this.pnlBody.ResumeLayout(false);
            this.pnlWord.ResumeLayout(false);
            this.pnlEmptyDocumentInfo.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlNavigation.ResumeLayout(false);
            this.pnlNavigationTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel pnlBody;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public ObjectListViewEx.FlagRendererEx frBiddingFileTreeOperator;
        public System.Windows.Forms.ImageList imgListOption;
        public System.Windows.Forms.ImageList ilTreeView;
        public System.Windows.Forms.Panel pnlNavigation;
        public System.Windows.Forms.Panel pnlNavigationTop;
        public System.Windows.Forms.Panel pnlNavigationMenu;
        public System.Windows.Forms.OpenFileDialog openFileDialog1;
        public WELRITEC.BiddingTemplateMaker.Controls.RoundPanelUserControl pnlNewFile;
        public System.Windows.Forms.Panel pnlEmptyDocumentInfo;
        public System.Windows.Forms.Label lblEmptyDocumentInfo;
        public System.Windows.Forms.Label lblDelete;
        public System.Windows.Forms.Label lblModify;
        public System.Windows.Forms.Label lblDown;
        public System.Windows.Forms.Label lblUp;
        public Comm.Controls.VCL.PanelEx pnlNavigationSideLine;
        public Comm.Controls.VCL.PanelEx pnlNavigationSideLineRight;
        public System.Windows.Forms.Panel pnlWord;
        public Comm.Controls.VCL.PanelEx pnlLoading;
        private Comm.Controls.Asynchronous.AsynchLoader asynchSaveData;
        public System.Windows.Forms.Panel pnlContent;
        public WELRITEC.BiddingTemplateMaker.Controls.RoundPanelUserControl roundPanelUserControl1;
    }
}
