namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins {
    partial class FrmEdit {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.asynchUpdateDataItemToDoc = new Comm.Controls.Asynchronous.AsynchLoader();
            this.myPanelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb( 131, 131, 131 );
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add( this.myPanelEx1 );
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point( 0, 0 );
            this.pnlMain.Margin = new System.Windows.Forms.Padding( 0 );
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding( 1 );
            this.pnlMain.Size = new System.Drawing.Size( 987, 660 );
            this.pnlMain.TabIndex = 15;
            this.pnlMain.SizeChanged += new System.EventHandler( this.pnlMain_SizeChanged );
            this.pnlMain.Paint += new System.Windows.Forms.PaintEventHandler( this.pnlMain_Paint );
            this.pnlMain.Resize += new System.EventHandler( this.pnlMain_Resize );
            // 
            // asynchUpdateDataItemToDoc
            // 
            this.asynchUpdateDataItemToDoc.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.asynchUpdateDataItemToDoc.BackColor = System.Drawing.Color.FromArgb( 122, 0, 0, 0 );
            this.asynchUpdateDataItemToDoc.IsShowButton = false;
            this.asynchUpdateDataItemToDoc.IsShowInCenter = false;
            this.asynchUpdateDataItemToDoc.ISShowLodding = true;
            this.asynchUpdateDataItemToDoc.IsShowWindow = true;
            this.asynchUpdateDataItemToDoc.LoadingInfo = "正在生成公告文件，请稍候...";
            this.asynchUpdateDataItemToDoc.Location = new System.Drawing.Point( 298, 157 );
            this.asynchUpdateDataItemToDoc.Name = "asynchUpdateDataItemToDoc";
            this.asynchUpdateDataItemToDoc.Size = new System.Drawing.Size( 391, 107 );
            this.asynchUpdateDataItemToDoc.TabIndex = 14;
            this.asynchUpdateDataItemToDoc.Visible = false;
            // 
            // myPanelEx1
            // 
            this.myPanelEx1.BackColor = System.Drawing.Color.FromArgb( 153, 180, 209 );
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.myPanelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.myPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myPanelEx1.Location = new System.Drawing.Point( 1, 1 );
            this.myPanelEx1.Name = "myPanelEx1";
            this.myPanelEx1.Size = new System.Drawing.Size( 985, 20 );
            this.myPanelEx1.TabIndex = 0;
            // 
            // FrmEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 987, 660 );
            this.Controls.Add( this.asynchUpdateDataItemToDoc );
            this.Controls.Add( this.pnlMain );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmEdit";
            this.Text = "编辑内容";
            this.Load += new System.EventHandler( this.FrmEdit_Load );
            this.Resize += new System.EventHandler( this.FrmEdit_Resize );
            this.pnlMain.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.Asynchronous.AsynchLoader asynchUpdateDataItemToDoc;
        private Comm.Controls.VCL.PanelEx myPanelEx1;
    }
}
