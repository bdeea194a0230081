namespace WELRITEC.Apply.View.Controls
{
    partial class CtrlJointBidding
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlJointBidding));
            this.pnlJointBiddingData = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.labelRound3 = new Comm.Controls.VCL.LabelRound();
            this.labelRound2 = new Comm.Controls.VCL.LabelRound();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.olvJointUser = new ObjectListViewEx.ObjectListView();
            this.ocnJointDepartName = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.descTaskRender = new ObjectListViewEx.DescribedTaskRendererEx();
            this.ocnJointRealName = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.ocnJonitMobilePhone = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.ocnDelete = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.ctrlPaging = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.olvListUser = new ObjectListViewEx.ObjectListView();
            this.ocnCheck = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.ocnDepartName = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.ocnRealName = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.ocnMobilePhone = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.lblDepartName = new Comm.Controls.VCL.LabelRound();
            this.ctlSDepartName = new WELRITEC.FormBase.Controls.CtrlSearch();
            this.label3 = new System.Windows.Forms.Label();
            this.labelRound1 = new Comm.Controls.VCL.LabelRound();
            this.pnlJointAttachmentList = new Comm.Controls.VCL.PanelEx();
            this.flpJointAttachmentList = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAddJointAttachment = new Comm.Controls.VCL.PanelEx();
            this.lblAddJointAttachment = new Comm.Controls.VCL.LabelRound();
            this.pnlJointBiddingData.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvJointUser)).BeginInit();
            this.panelEx6.SuspendLayout();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvListUser)).BeginInit();
            this.pnlJointAttachmentList.SuspendLayout();
            this.flpJointAttachmentList.SuspendLayout();
            this.pnlAddJointAttachment.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlJointBiddingData
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlJointBiddingData.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlJointBiddingData.Controls.Add(this.label1);
            this.pnlJointBiddingData.Controls.Add(this.labelRound3);
            this.pnlJointBiddingData.Controls.Add(this.labelRound2);
            this.pnlJointBiddingData.Controls.Add(this.panelEx1);
            this.pnlJointBiddingData.Controls.Add(this.ctrlPaging);
            this.pnlJointBiddingData.Controls.Add(this.panelEx6);
            this.pnlJointBiddingData.Controls.Add(this.lblDepartName);
            this.pnlJointBiddingData.Controls.Add(this.ctlSDepartName);
            this.pnlJointBiddingData.Controls.Add(this.label3);
            this.pnlJointBiddingData.Controls.Add(this.labelRound1);
            this.pnlJointBiddingData.Controls.Add(this.pnlJointAttachmentList);
            this.pnlJointBiddingData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlJointBiddingData.Location = new System.Drawing.Point(0, 0);
            this.pnlJointBiddingData.Name = "pnlJointBiddingData";
            this.pnlJointBiddingData.Size = new System.Drawing.Size(937, 485);
            this.pnlJointBiddingData.TabIndex = 115;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(333, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 17);
            this.label1.TabIndex = 135;
            this.label1.Text = "请通过搜索供应商名称进行选择";
            // 
            // labelRound3
            // 
            this.labelRound3.BorderColor = System.Drawing.Color.White;
            this.labelRound3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelRound3.Location = new System.Drawing.Point(508, 47);
            this.labelRound3.Name = "labelRound3";
            this.labelRound3.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Cut;
            this.labelRound3.Size = new System.Drawing.Size(134, 17);
            this.labelRound3.TabIndex = 134;
            this.labelRound3.Text = "已选联合体报名供应商";
            this.labelRound3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRound2
            // 
            this.labelRound2.BorderColor = System.Drawing.Color.White;
            this.labelRound2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelRound2.Location = new System.Drawing.Point(117, 47);
            this.labelRound2.Name = "labelRound2";
            this.labelRound2.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Cut;
            this.labelRound2.Size = new System.Drawing.Size(134, 17);
            this.labelRound2.TabIndex = 133;
            this.labelRound2.Text = "可选联合体报名供应商";
            this.labelRound2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx1
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            tBorderRenderStyle2.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.olvJointUser);
            this.panelEx1.Location = new System.Drawing.Point(512, 73);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(384, 310);
            this.panelEx1.TabIndex = 130;
            // 
            // olvJointUser
            // 
            this.olvJointUser.AllColumns.Add(this.ocnJointDepartName);
            this.olvJointUser.AllColumns.Add(this.ocnJointRealName);
            this.olvJointUser.AllColumns.Add(this.ocnJonitMobilePhone);
            this.olvJointUser.AllColumns.Add(this.ocnDelete);
            this.olvJointUser.AllowDrop = true;
            this.olvJointUser.AllowSelectNullItem = false;
            this.olvJointUser.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.olvJointUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvJointUser.CellEditUseWholeCell = false;
            this.olvJointUser.CheckedAspectName = "";
            this.olvJointUser.Columns.AddRange(new ObjectListViewEx.OLVColumn[] {
            this.ocnJointDepartName,
            this.ocnDelete});
            this.olvJointUser.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvJointUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvJointUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvJointUser.GridLineStyle.HasBottomLine = false;
            this.olvJointUser.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.olvJointUser.HideSelection = false;
            this.olvJointUser.Location = new System.Drawing.Point(1, 1);
            this.olvJointUser.Name = "olvJointUser";
            this.olvJointUser.RowHeight = 27;
            this.olvJointUser.ShowGroups = false;
            this.olvJointUser.ShowItemToolTips = true;
            this.olvJointUser.Size = new System.Drawing.Size(382, 308);
            this.olvJointUser.TabIndex = 126;
            this.olvJointUser.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.olvJointUser.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvJointUser.UseAlternatingBackColors = true;
            this.olvJointUser.UseCellFormatEvents = true;
            this.olvJointUser.UseCompatibleStateImageBehavior = false;
            this.olvJointUser.UseHotItem = true;
            this.olvJointUser.View = System.Windows.Forms.View.Details;
            this.olvJointUser.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvJointUser_CellClick);
            this.olvJointUser.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvJointUser_CellOver);
            this.olvJointUser.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.olvJointUser_FormatCell);
            // 
            // ocnJointDepartName
            // 
            this.ocnJointDepartName.AspectName = "DepartName";
            this.ocnJointDepartName.FillsFreeSpace = true;
            this.ocnJointDepartName.ForeColor = System.Drawing.Color.Empty;
            this.ocnJointDepartName.Renderer = this.descTaskRender;
            this.ocnJointDepartName.Text = "单位名称";
            this.ocnJointDepartName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ocnJointDepartName.Width = 80;
            // 
            // descTaskRender
            // 
            this.descTaskRender.CellPadding = new System.Drawing.Rectangle(4, 6, 0, 0);
            this.descTaskRender.DescriptionAspectName = "DepartName";
            this.descTaskRender.DescriptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.descTaskRender.DescriptionFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descTaskRender.DescriptionSpacing = 6;
            this.descTaskRender.MinorDescriptionAspectName = "";
            this.descTaskRender.Offset = new System.Drawing.Size(6, 16);
            this.descTaskRender.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.descTaskRender.TitleDescriptionSpace = 14;
            this.descTaskRender.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descTaskRender.UseGdiTextRendering = false;
            // 
            // ocnJointRealName
            // 
            this.ocnJointRealName.AspectName = "RealName";
            this.ocnJointRealName.DisplayIndex = 1;
            this.ocnJointRealName.ForeColor = System.Drawing.Color.Empty;
            this.ocnJointRealName.IsVisible = false;
            this.ocnJointRealName.Text = "经办人";
            this.ocnJointRealName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ocnJointRealName.Width = 80;
            // 
            // ocnJonitMobilePhone
            // 
            this.ocnJonitMobilePhone.AspectName = "MobilePhone";
            this.ocnJonitMobilePhone.DisplayIndex = 2;
            this.ocnJonitMobilePhone.ForeColor = System.Drawing.Color.Empty;
            this.ocnJonitMobilePhone.IsVisible = false;
            this.ocnJonitMobilePhone.Text = "联系方式";
            this.ocnJonitMobilePhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ocnJonitMobilePhone.Width = 120;
            // 
            // ocnDelete
            // 
            this.ocnDelete.AspectName = "IsDelete";
            this.ocnDelete.ForeColor = System.Drawing.Color.Empty;
            this.ocnDelete.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ocnDelete.Text = "操作";
            this.ocnDelete.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ctrlPaging
            // 
            this.ctrlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPaging.BackColor = System.Drawing.Color.Transparent;
            this.ctrlPaging.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging.Location = new System.Drawing.Point(120, 389);
            this.ctrlPaging.Name = "ctrlPaging";
            this.ctrlPaging.Size = new System.Drawing.Size(256, 25);
            this.ctrlPaging.TabIndex = 129;
            // 
            // panelEx6
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            tBorderRenderStyle4.LineWidth = 1F;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx6.Controls.Add(this.pnlNoData);
            this.panelEx6.Controls.Add(this.olvListUser);
            this.panelEx6.Location = new System.Drawing.Point(122, 73);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx6.Size = new System.Drawing.Size(384, 310);
            this.panelEx6.TabIndex = 128;
            // 
            // pnlNoData
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlNoData.Controls.Add(this.pictureBox4);
            this.pnlNoData.Controls.Add(this.label5);
            this.pnlNoData.Location = new System.Drawing.Point(96, 114);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 117);
            this.pnlNoData.TabIndex = 127;
            this.pnlNoData.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::WELRITEC.Apply.Properties.Resources.NoData;
            this.pictureBox4.Location = new System.Drawing.Point(66, 3);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(68, 68);
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label5.Location = new System.Drawing.Point(3, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(194, 36);
            this.label5.TabIndex = 0;
            this.label5.Text = "没有数据!";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // olvListUser
            // 
            this.olvListUser.AllColumns.Add(this.ocnCheck);
            this.olvListUser.AllColumns.Add(this.ocnDepartName);
            this.olvListUser.AllColumns.Add(this.ocnRealName);
            this.olvListUser.AllColumns.Add(this.ocnMobilePhone);
            this.olvListUser.AllowDrop = true;
            this.olvListUser.AllowSelectNullItem = false;
            this.olvListUser.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.olvListUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvListUser.CellEditUseWholeCell = false;
            this.olvListUser.CheckBoxes = true;
            this.olvListUser.CheckedAspectName = "";
            this.olvListUser.Columns.AddRange(new ObjectListViewEx.OLVColumn[] {
            this.ocnCheck,
            this.ocnDepartName});
            this.olvListUser.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvListUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvListUser.EmptyListMsg = "";
            this.olvListUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvListUser.GridLineStyle.HasBottomLine = false;
            this.olvListUser.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.olvListUser.HideSelection = false;
            this.olvListUser.Location = new System.Drawing.Point(1, 1);
            this.olvListUser.Name = "olvListUser";
            this.olvListUser.RowHeight = 27;
            this.olvListUser.ShowGroups = false;
            this.olvListUser.ShowItemToolTips = true;
            this.olvListUser.Size = new System.Drawing.Size(382, 308);
            this.olvListUser.TabIndex = 126;
            this.olvListUser.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.olvListUser.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvListUser.UseAlternatingBackColors = true;
            this.olvListUser.UseCompatibleStateImageBehavior = false;
            this.olvListUser.UseHotItem = true;
            this.olvListUser.View = System.Windows.Forms.View.Details;
            this.olvListUser.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvListUser_CellOver);
            this.olvListUser.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.olvListUser_ItemCheck);
            this.olvListUser.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvListUser_ItemChecked);
            // 
            // ocnCheck
            // 
            this.ocnCheck.AspectName = "IsCheck";
            this.ocnCheck.CheckBoxes = true;
            this.ocnCheck.ForeColor = System.Drawing.Color.Empty;
            this.ocnCheck.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ocnCheck.Text = "选择";
            this.ocnCheck.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ocnCheck.Width = 75;
            // 
            // ocnDepartName
            // 
            this.ocnDepartName.AspectName = "DepartName";
            this.ocnDepartName.FillsFreeSpace = true;
            this.ocnDepartName.ForeColor = System.Drawing.Color.Empty;
            this.ocnDepartName.Renderer = this.descTaskRender;
            this.ocnDepartName.Text = "单位名称";
            this.ocnDepartName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ocnDepartName.Width = 80;
            // 
            // ocnRealName
            // 
            this.ocnRealName.AspectName = "RealName";
            this.ocnRealName.DisplayIndex = 2;
            this.ocnRealName.ForeColor = System.Drawing.Color.Empty;
            this.ocnRealName.IsVisible = false;
            this.ocnRealName.Text = "经办人";
            this.ocnRealName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ocnRealName.Width = 80;
            // 
            // ocnMobilePhone
            // 
            this.ocnMobilePhone.AspectName = "MobilePhone";
            this.ocnMobilePhone.DisplayIndex = 3;
            this.ocnMobilePhone.ForeColor = System.Drawing.Color.Empty;
            this.ocnMobilePhone.IsVisible = false;
            this.ocnMobilePhone.Text = "联系方式";
            this.ocnMobilePhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ocnMobilePhone.Width = 120;
            // 
            // lblDepartName
            // 
            this.lblDepartName.BorderColor = System.Drawing.Color.White;
            this.lblDepartName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDepartName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblDepartName.Location = new System.Drawing.Point(39, 14);
            this.lblDepartName.Name = "lblDepartName";
            this.lblDepartName.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Cut;
            this.lblDepartName.Size = new System.Drawing.Size(74, 17);
            this.lblDepartName.TabIndex = 124;
            this.lblDepartName.Text = "单位名称：";
            this.lblDepartName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctlSDepartName
            // 
            this.ctlSDepartName.BackColor = System.Drawing.Color.White;
            this.ctlSDepartName.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctlSDepartName.Location = new System.Drawing.Point(120, 7);
            this.ctlSDepartName.Name = "ctlSDepartName";
            this.ctlSDepartName.Padding = new System.Windows.Forms.Padding(1);
            this.ctlSDepartName.Size = new System.Drawing.Size(271, 30);
            this.ctlSDepartName.TabIndex = 123;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(-1, 437);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 17);
            this.label3.TabIndex = 122;
            this.label3.Text = "*";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRound1
            // 
            this.labelRound1.BorderColor = System.Drawing.Color.White;
            this.labelRound1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelRound1.Location = new System.Drawing.Point(1, 438);
            this.labelRound1.Name = "labelRound1";
            this.labelRound1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Cut;
            this.labelRound1.Size = new System.Drawing.Size(112, 17);
            this.labelRound1.TabIndex = 120;
            this.labelRound1.Text = "联合体申报附件：";
            this.labelRound1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlJointAttachmentList
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlJointAttachmentList.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlJointAttachmentList.Controls.Add(this.flpJointAttachmentList);
            this.pnlJointAttachmentList.Location = new System.Drawing.Point(124, 426);
            this.pnlJointAttachmentList.Name = "pnlJointAttachmentList";
            this.pnlJointAttachmentList.Size = new System.Drawing.Size(771, 58);
            this.pnlJointAttachmentList.TabIndex = 121;
            // 
            // flpJointAttachmentList
            // 
            this.flpJointAttachmentList.AutoScroll = true;
            this.flpJointAttachmentList.Controls.Add(this.pnlAddJointAttachment);
            this.flpJointAttachmentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpJointAttachmentList.Location = new System.Drawing.Point(0, 0);
            this.flpJointAttachmentList.Margin = new System.Windows.Forms.Padding(0);
            this.flpJointAttachmentList.Name = "flpJointAttachmentList";
            this.flpJointAttachmentList.Size = new System.Drawing.Size(771, 58);
            this.flpJointAttachmentList.TabIndex = 0;
            // 
            // pnlAddJointAttachment
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlAddJointAttachment.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlAddJointAttachment.Controls.Add(this.lblAddJointAttachment);
            this.pnlAddJointAttachment.Location = new System.Drawing.Point(3, 3);
            this.pnlAddJointAttachment.Name = "pnlAddJointAttachment";
            this.pnlAddJointAttachment.Size = new System.Drawing.Size(104, 38);
            this.pnlAddJointAttachment.TabIndex = 33;
            // 
            // lblAddJointAttachment
            // 
            this.lblAddJointAttachment.BackColor = System.Drawing.Color.White;
            this.lblAddJointAttachment.BorderColor = System.Drawing.Color.White;
            this.lblAddJointAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddJointAttachment.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddJointAttachment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(54)))), ((int)(((byte)(106)))));
            this.lblAddJointAttachment.Image = ((System.Drawing.Image)(resources.GetObject("lblAddJointAttachment.Image")));
            this.lblAddJointAttachment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddJointAttachment.Location = new System.Drawing.Point(0, 1);
            this.lblAddJointAttachment.Name = "lblAddJointAttachment";
            this.lblAddJointAttachment.Radius = 3;
            this.lblAddJointAttachment.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Cut;
            this.lblAddJointAttachment.Size = new System.Drawing.Size(94, 32);
            this.lblAddJointAttachment.TabIndex = 12;
            this.lblAddJointAttachment.Text = "    添加附件";
            this.lblAddJointAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddJointAttachment.Click += new System.EventHandler(this.lblAddJointAttachment_Click);
            // 
            // CtrlJointBidding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlJointBiddingData);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlJointBidding";
            this.Size = new System.Drawing.Size(937, 485);
            this.pnlJointBiddingData.ResumeLayout(false);
            this.pnlJointBiddingData.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvJointUser)).EndInit();
            this.panelEx6.ResumeLayout(false);
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvListUser)).EndInit();
            this.pnlJointAttachmentList.ResumeLayout(false);
            this.flpJointAttachmentList.ResumeLayout(false);
            this.pnlAddJointAttachment.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Comm.Controls.VCL.PanelEx pnlJointBiddingData;
        private WELRITEC.FormBase.Controls.Paging.CtrlPaging ctrlPaging;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private Comm.Controls.VCL.PanelEx pnlNoData;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label5;
        private ObjectListViewEx.ObjectListView olvListUser;
        private ObjectListViewEx.OLVColumn ocnCheck;
        private ObjectListViewEx.OLVColumn ocnDepartName;
        private ObjectListViewEx.OLVColumn ocnRealName;
        private ObjectListViewEx.OLVColumn ocnMobilePhone;
        private Comm.Controls.VCL.LabelRound lblDepartName;
        private WELRITEC.FormBase.Controls.CtrlSearch ctlSDepartName;
        private System.Windows.Forms.Label label3;
        private Comm.Controls.VCL.LabelRound labelRound1;
        private Comm.Controls.VCL.PanelEx pnlJointAttachmentList;
        private System.Windows.Forms.FlowLayoutPanel flpJointAttachmentList;
        private Comm.Controls.VCL.PanelEx pnlAddJointAttachment;
        private Comm.Controls.VCL.LabelRound lblAddJointAttachment;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private ObjectListViewEx.ObjectListView olvJointUser;
        private ObjectListViewEx.OLVColumn ocnDelete;
        private ObjectListViewEx.OLVColumn ocnJointDepartName;
        private ObjectListViewEx.OLVColumn ocnJointRealName;
        private ObjectListViewEx.OLVColumn ocnJonitMobilePhone;
        private Comm.Controls.VCL.LabelRound labelRound3;
        private Comm.Controls.VCL.LabelRound labelRound2;
        private ObjectListViewEx.DescribedTaskRendererEx descTaskRender;
        private System.Windows.Forms.Label label1;
    }
}
