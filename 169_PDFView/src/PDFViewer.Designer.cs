namespace PDFView
{
    partial class PDFViewer
    {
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDFViewer));
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnSign = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this.open = new System.Windows.Forms.ToolStripButton();
            this._saveButton = new System.Windows.Forms.ToolStripButton();
            this._printButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this._zoomInButton = new System.Windows.Forms.ToolStripButton();
            this._zoomOutButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorSetting = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnValid = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnSignPerPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorSignSigle = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnSin = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPlace = new System.Windows.Forms.ToolStripButton();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.上一页ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下一页ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.放大ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.缩小ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuDelSelectedSign = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuValidSign = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuNext = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripPic = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuMove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuPicDel = new System.Windows.Forms.ToolStripMenuItem();
            this._container = new System.Windows.Forms.SplitContainer();
            this._bookmarks = new NativeTreeView();
            this.pdfRenderer1 = new PdfRenderer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this._toolStrip.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStripPic.SuspendLayout();
            this._container.Panel1.SuspendLayout();
            this._container.Panel2.SuspendLayout();
            this._container.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripButton9
            // 
            resources.ApplyResources(this.toolStripButton9, "toolStripButton9");
            this.toolStripButton9.BackgroundImage = global::PDFView.Properties.Resources.分页_下一页;
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            this.toolStripButton9.MouseEnter += new System.EventHandler(this.toolStripButton9_MouseEnter);
            this.toolStripButton9.MouseLeave += new System.EventHandler(this.toolStripButton9_MouseLeave);
            // 
            // toolStripBtnSign
            // 
            this.toolStripBtnSign.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripBtnSign, "toolStripBtnSign");
            this.toolStripBtnSign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnSign.Image = global::PDFView.Properties.Resources.盖章__2_;
            this.toolStripBtnSign.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripBtnSign.Name = "toolStripBtnSign";
            this.toolStripBtnSign.Click += new System.EventHandler(this.toolStripBtnSign_Click);
            // 
            // toolStripButton5
            // 
            resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
            this.toolStripButton5.BackgroundImage = global::PDFView.Properties.Resources.自适应;
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            this.toolStripButton5.MouseEnter += new System.EventHandler(this.toolStripButton5_MouseEnter);
            this.toolStripButton5.MouseLeave += new System.EventHandler(this.toolStripButton5_MouseLeave);
            // 
            // _toolStrip
            // 
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.BackColor = System.Drawing.SystemColors.ControlLight;
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.open,
            this._saveButton,
            this._printButton,
            this.toolStripSeparator1,
            this.toolStripTextBox1,
            this.toolStripButton8,
            this.toolStripButton9,
            this._zoomInButton,
            this._zoomOutButton,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton10,
            this.toolStripButton11,
            this.toolStripButton12,
            this.toolStripBtnSetting,
            this.toolStripSeparatorSetting,
            this.toolStripBtnValid,
            this.toolStripBtnSignPerPage,
            this.toolStripSeparatorSignSigle,
            this.toolStripBtnSin,
            this.toolStripBtnSign,
            this.toolStripBtnPlace});
            this._toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this._toolStrip.Name = "_toolStrip";
            // 
            // open
            // 
            resources.ApplyResources(this.open, "open");
            this.open.BackgroundImage = global::PDFView.Properties.Resources.打开;
            this.open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.open.Margin = new System.Windows.Forms.Padding(5);
            this.open.Name = "open";
            this.open.Click += new System.EventHandler(this.toolStripButton2_Click);
            this.open.MouseEnter += new System.EventHandler(this.toolStripButton2_MouseEnter);
            this.open.MouseLeave += new System.EventHandler(this.toolStripButton2_MouseLeave);
            // 
            // _saveButton
            // 
            resources.ApplyResources(this._saveButton, "_saveButton");
            this._saveButton.BackgroundImage = global::PDFView.Properties.Resources.保存__2_;
            this._saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._saveButton.Margin = new System.Windows.Forms.Padding(5);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            this._saveButton.MouseEnter += new System.EventHandler(this._saveButton_MouseEnter);
            this._saveButton.MouseLeave += new System.EventHandler(this._saveButton_MouseLeave);
            // 
            // _printButton
            // 
            resources.ApplyResources(this._printButton, "_printButton");
            this._printButton.BackgroundImage = global::PDFView.Properties.Resources.打印_反色;
            this._printButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._printButton.Margin = new System.Windows.Forms.Padding(5);
            this._printButton.Name = "_printButton";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            this._printButton.MouseEnter += new System.EventHandler(this._printButton_MouseEnter);
            this._printButton.MouseLeave += new System.EventHandler(this._printButton_MouseLeave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            resources.ApplyResources(this.toolStripTextBox1, "toolStripTextBox1");
            this.toolStripTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBox1_KeyDown);
            // 
            // toolStripButton8
            // 
            resources.ApplyResources(this.toolStripButton8, "toolStripButton8");
            this.toolStripButton8.BackgroundImage = global::PDFView.Properties.Resources.分页_上一页;
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            this.toolStripButton8.MouseEnter += new System.EventHandler(this.toolStripButton8_MouseEnter);
            this.toolStripButton8.MouseLeave += new System.EventHandler(this.toolStripButton8_MouseLeave);
            // 
            // _zoomInButton
            // 
            resources.ApplyResources(this._zoomInButton, "_zoomInButton");
            this._zoomInButton.BackgroundImage = global::PDFView.Properties.Resources.放大;
            this._zoomInButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._zoomInButton.Margin = new System.Windows.Forms.Padding(5);
            this._zoomInButton.Name = "_zoomInButton";
            this._zoomInButton.Click += new System.EventHandler(this._zoomInButton_Click);
            this._zoomInButton.MouseEnter += new System.EventHandler(this._zoomInButton_MouseEnter);
            this._zoomInButton.MouseLeave += new System.EventHandler(this._zoomInButton_MouseLeave);
            // 
            // _zoomOutButton
            // 
            resources.ApplyResources(this._zoomOutButton, "_zoomOutButton");
            this._zoomOutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._zoomOutButton.Margin = new System.Windows.Forms.Padding(5);
            this._zoomOutButton.Name = "_zoomOutButton";
            this._zoomOutButton.Click += new System.EventHandler(this._zoomOutButton_Click);
            this._zoomOutButton.MouseEnter += new System.EventHandler(this._zoomOutButton_MouseEnter);
            this._zoomOutButton.MouseLeave += new System.EventHandler(this._zoomOutButton_MouseLeave);
            // 
            // toolStripButton3
            // 
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.BackgroundImage = global::PDFView.Properties.Resources.左旋转;
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            this.toolStripButton3.MouseEnter += new System.EventHandler(this.toolStripButton3_MouseEnter);
            this.toolStripButton3.MouseLeave += new System.EventHandler(this.toolStripButton3_MouseLeave);
            // 
            // toolStripButton4
            // 
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            this.toolStripButton4.BackgroundImage = global::PDFView.Properties.Resources.右旋转;
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            this.toolStripButton4.MouseEnter += new System.EventHandler(this.toolStripButton4_MouseEnter);
            this.toolStripButton4.MouseLeave += new System.EventHandler(this.toolStripButton4_MouseLeave);
            // 
            // toolStripButton6
            // 
            resources.ApplyResources(this.toolStripButton6, "toolStripButton6");
            this.toolStripButton6.BackgroundImage = global::PDFView.Properties.Resources.自适应高度;
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            this.toolStripButton6.MouseEnter += new System.EventHandler(this.toolStripButton6_MouseEnter);
            this.toolStripButton6.MouseLeave += new System.EventHandler(this.toolStripButton6_MouseLeave);
            // 
            // toolStripButton7
            // 
            resources.ApplyResources(this.toolStripButton7, "toolStripButton7");
            this.toolStripButton7.BackgroundImage = global::PDFView.Properties.Resources.自适应宽度;
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            this.toolStripButton7.MouseEnter += new System.EventHandler(this.toolStripButton7_MouseEnter);
            this.toolStripButton7.MouseLeave += new System.EventHandler(this.toolStripButton7_MouseLeave);
            // 
            // toolStripButton10
            // 
            resources.ApplyResources(this.toolStripButton10, "toolStripButton10");
            this.toolStripButton10.BackgroundImage = global::PDFView.Properties.Resources.书签;
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton10.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            this.toolStripButton10.MouseEnter += new System.EventHandler(this.toolStripButton10_MouseEnter);
            this.toolStripButton10.MouseLeave += new System.EventHandler(this.toolStripButton10_MouseLeave);
            // 
            // toolStripButton11
            // 
            resources.ApplyResources(this.toolStripButton11, "toolStripButton11");
            this.toolStripButton11.BackgroundImage = global::PDFView.Properties.Resources.text;
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton11.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Click += new System.EventHandler(this.toolStripButton11_Click);
            this.toolStripButton11.MouseEnter += new System.EventHandler(this.toolStripButton11_MouseEnter);
            this.toolStripButton11.MouseLeave += new System.EventHandler(this.toolStripButton11_MouseLeave);
            // 
            // toolStripButton12
            // 
            resources.ApplyResources(this.toolStripButton12, "toolStripButton12");
            this.toolStripButton12.BackgroundImage = global::PDFView.Properties.Resources.查找;
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton12.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Click += new System.EventHandler(this.toolStripButton12_Click_1);
            this.toolStripButton12.MouseEnter += new System.EventHandler(this.toolStripButton12_MouseEnter);
            this.toolStripButton12.MouseLeave += new System.EventHandler(this.toolStripButton12_MouseLeave);
            // 
            // toolStripBtnSetting
            // 
            this.toolStripBtnSetting.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripBtnSetting, "toolStripBtnSetting");
            this.toolStripBtnSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnSetting.Image = global::PDFView.Properties.Resources.ic_setting;
            this.toolStripBtnSetting.Margin = new System.Windows.Forms.Padding(5, 5, 10, 5);
            this.toolStripBtnSetting.Name = "toolStripBtnSetting";
            this.toolStripBtnSetting.Click += new System.EventHandler(this.toolStripBtnSetting_Click);
            // 
            // toolStripSeparatorSetting
            // 
            this.toolStripSeparatorSetting.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparatorSetting.Name = "toolStripSeparatorSetting";
            resources.ApplyResources(this.toolStripSeparatorSetting, "toolStripSeparatorSetting");
            // 
            // toolStripBtnValid
            // 
            this.toolStripBtnValid.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripBtnValid, "toolStripBtnValid");
            this.toolStripBtnValid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnValid.Image = global::PDFView.Properties.Resources.验证;
            this.toolStripBtnValid.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripBtnValid.Name = "toolStripBtnValid";
            this.toolStripBtnValid.Click += new System.EventHandler(this.toolStripBtnValid_Click);
            // 
            // toolStripBtnSignPerPage
            // 
            this.toolStripBtnSignPerPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripBtnSignPerPage, "toolStripBtnSignPerPage");
            this.toolStripBtnSignPerPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnSignPerPage.Image = global::PDFView.Properties.Resources.批量;
            this.toolStripBtnSignPerPage.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripBtnSignPerPage.Name = "toolStripBtnSignPerPage";
            this.toolStripBtnSignPerPage.Click += new System.EventHandler(this.toolStripBtnSignPerPage_Click);
            // 
            // toolStripSeparatorSignSigle
            // 
            this.toolStripSeparatorSignSigle.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparatorSignSigle.Name = "toolStripSeparatorSignSigle";
            resources.ApplyResources(this.toolStripSeparatorSignSigle, "toolStripSeparatorSignSigle");
            // 
            // toolStripBtnSin
            // 
            this.toolStripBtnSin.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripBtnSin, "toolStripBtnSin");
            this.toolStripBtnSin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnSin.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripBtnSin.Name = "toolStripBtnSin";
            this.toolStripBtnSin.Click += new System.EventHandler(this.toolStripBtnSin_Click);
            // 
            // toolStripBtnPlace
            // 
            this.toolStripBtnPlace.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripBtnPlace, "toolStripBtnPlace");
            this.toolStripBtnPlace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnPlace.Image = global::PDFView.Properties.Resources.select_pos;
            this.toolStripBtnPlace.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripBtnPlace.Name = "toolStripBtnPlace";
            this.toolStripBtnPlace.Click += new System.EventHandler(this.toolStripBtnPlace_Click);
            // 
            // bw
            // 
            this.bw.WorkerReportsProgress = true;
            this.bw.WorkerSupportsCancellation = true;
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_ProgressChanged);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.上一页ToolStripMenuItem,
            this.下一页ToolStripMenuItem,
            this.放大ToolStripMenuItem,
            this.缩小ToolStripMenuItem,
            this.ToolStripMenuDelSelectedSign,
            this.ToolStripMenuValidSign});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // 上一页ToolStripMenuItem
            // 
            this.上一页ToolStripMenuItem.Name = "上一页ToolStripMenuItem";
            resources.ApplyResources(this.上一页ToolStripMenuItem, "上一页ToolStripMenuItem");
            this.上一页ToolStripMenuItem.Click += new System.EventHandler(this.上一页ToolStripMenuItem_Click);
            // 
            // 下一页ToolStripMenuItem
            // 
            this.下一页ToolStripMenuItem.Name = "下一页ToolStripMenuItem";
            resources.ApplyResources(this.下一页ToolStripMenuItem, "下一页ToolStripMenuItem");
            this.下一页ToolStripMenuItem.Click += new System.EventHandler(this.下一页ToolStripMenuItem_Click);
            // 
            // 放大ToolStripMenuItem
            // 
            this.放大ToolStripMenuItem.Name = "放大ToolStripMenuItem";
            resources.ApplyResources(this.放大ToolStripMenuItem, "放大ToolStripMenuItem");
            this.放大ToolStripMenuItem.Click += new System.EventHandler(this.放大ToolStripMenuItem_Click);
            // 
            // 缩小ToolStripMenuItem
            // 
            this.缩小ToolStripMenuItem.Name = "缩小ToolStripMenuItem";
            resources.ApplyResources(this.缩小ToolStripMenuItem, "缩小ToolStripMenuItem");
            this.缩小ToolStripMenuItem.Click += new System.EventHandler(this.缩小ToolStripMenuItem_Click);
            // 
            // ToolStripMenuDelSelectedSign
            // 
            this.ToolStripMenuDelSelectedSign.Name = "ToolStripMenuDelSelectedSign";
            resources.ApplyResources(this.ToolStripMenuDelSelectedSign, "ToolStripMenuDelSelectedSign");
            this.ToolStripMenuDelSelectedSign.Click += new System.EventHandler(this.ToolStripMenuDelSelectedSign_Click);
            // 
            // ToolStripMenuValidSign
            // 
            this.ToolStripMenuValidSign.Name = "ToolStripMenuValidSign";
            resources.ApplyResources(this.ToolStripMenuValidSign, "ToolStripMenuValidSign");
            this.ToolStripMenuValidSign.Click += new System.EventHandler(this.ToolStripMenuValidSign_Click);
            // 
            // toolStripMenuNext
            // 
            this.toolStripMenuNext.Name = "toolStripMenuNext";
            resources.ApplyResources(this.toolStripMenuNext, "toolStripMenuNext");
            this.toolStripMenuNext.Click += new System.EventHandler(this.toolStripMenuNext_Click);
            // 
            // contextMenuStripPic
            // 
            this.contextMenuStripPic.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripPic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuMove,
            this.toolStripMenuPicDel,
            this.toolStripMenuNext});
            this.contextMenuStripPic.Name = "contextMenuStrip2";
            resources.ApplyResources(this.contextMenuStripPic, "contextMenuStripPic");
            // 
            // toolStripMenuMove
            // 
            this.toolStripMenuMove.Name = "toolStripMenuMove";
            resources.ApplyResources(this.toolStripMenuMove, "toolStripMenuMove");
            this.toolStripMenuMove.Click += new System.EventHandler(this.toolStripMenuMove_Click);
            // 
            // toolStripMenuPicDel
            // 
            this.toolStripMenuPicDel.ForeColor = System.Drawing.Color.OrangeRed;
            this.toolStripMenuPicDel.Name = "toolStripMenuPicDel";
            resources.ApplyResources(this.toolStripMenuPicDel, "toolStripMenuPicDel");
            this.toolStripMenuPicDel.Click += new System.EventHandler(this.toolStripMenuIPicDel_Click);
            // 
            // _container
            // 
            resources.ApplyResources(this._container, "_container");
            this._container.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this._container.Name = "_container";
            // 
            // _container.Panel1
            // 
            this._container.Panel1.Controls.Add(this._bookmarks);
            // 
            // _container.Panel2
            // 
            this._container.Panel2.Controls.Add(this.pdfRenderer1);
            // 
            // _bookmarks
            // 
            resources.ApplyResources(this._bookmarks, "_bookmarks");
            this._bookmarks.FullRowSelect = true;
            this._bookmarks.Name = "_bookmarks";
            this._bookmarks.ShowLines = false;
            this._bookmarks.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._bookmarks_AfterSelect);
            // 
            // pdfRenderer1
            // 
            resources.ApplyResources(this.pdfRenderer1, "pdfRenderer1");
            this.pdfRenderer1.Name = "pdfRenderer1";
            this.pdfRenderer1.Page = 0;
            this.pdfRenderer1.Rotation = PdfRotation.Rotate0;
            this.pdfRenderer1.ZoomMode = PdfViewerZoomMode.FitWidth;
            this.pdfRenderer1.LinkClick += new LinkClickEventHandler(this.pdfRenderer1_LinkClick);
            this.pdfRenderer1.DisplayRectangleChanged += new System.EventHandler(this.pdfRenderer1_DisplayRectangleChanged);
            this.pdfRenderer1.Click += new System.EventHandler(this.pdfRenderer1_Click);
            this.pdfRenderer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pdfRenderer1_MouseDown);
            this.pdfRenderer1.MouseEnter += new System.EventHandler(this.pdfRenderer1_MouseEnter);
            this.pdfRenderer1.MouseLeave += new System.EventHandler(this.pdfRenderer1_MouseLeave);
            this.pdfRenderer1.MouseHover += new System.EventHandler(this.pdfRenderer1_MouseHover);
            this.pdfRenderer1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pdfRenderer1_MouseMove);
            this.pdfRenderer1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pdfRenderer1_MouseUp);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusMsg,
            this.toolStripProgressBar});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusMsg
            // 
            this.toolStripStatusMsg.ForeColor = System.Drawing.Color.Gray;
            this.toolStripStatusMsg.Name = "toolStripStatusMsg";
            resources.ApplyResources(this.toolStripStatusMsg, "toolStripStatusMsg");
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Maximum = 10;
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            resources.ApplyResources(this.toolStripProgressBar, "toolStripProgressBar");
            // 
            // PDFViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this._container);
            this.Controls.Add(this._toolStrip);
            this.Name = "PDFViewer";
            this.Load += new System.EventHandler(this.PDFViewer_Load);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.PDFViewer_ControlRemoved);
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStripPic.ResumeLayout(false);
            this._container.Panel1.ResumeLayout(false);
            this._container.Panel2.ResumeLayout(false);
            this._container.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripBtnSign;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton _saveButton;
        private System.Windows.Forms.ToolStripButton _printButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton _zoomInButton;
        private System.Windows.Forms.ToolStripButton _zoomOutButton;
        private System.Windows.Forms.SplitContainer _container;
        private NativeTreeView _bookmarks;
        private System.Windows.Forms.ToolStripButton toolStripBtnValid;
        private System.Windows.Forms.ToolStripButton open;
        private System.Windows.Forms.ToolStripButton toolStripBtnSignPerPage;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.ComponentModel.BackgroundWorker bw;
        private PdfRenderer pdfRenderer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 上一页ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下一页ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 放大ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 缩小ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuDelSelectedSign;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuValidSign;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPic;
        private System.Windows.Forms.ToolStripButton toolStripBtnPlace;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuPicDel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuMove;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuNext;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusMsg;
        public System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSignSigle;
        private System.Windows.Forms.ToolStripButton toolStripBtnSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSetting;
        public System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripBtnSin;
    }
}
