using ObjectListViewEx;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BidQualificationService.View.QualificationView
{
    partial class QuaCardMain<T>
    {
        #region Constactor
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
        #endregion

        private HeaderFormatStyle headerFormatStyle1;
        private ObjectListView gridCertificate;
        private OLVColumn clmCertificateName;
        private OLVColumn clmView;
        private ObjectListView gridWorkExp;
        private OLVColumn workExpSortNo;
        private OLVColumn clmTime;
        private OLVColumn clmProjectName;
        private OLVColumn clmJobTitle;
        private OLVColumn clmContractInfo;
        private OLVColumn clmSortNo;
        private OLVColumn clmCertificate;
        private OLVColumn qualificationReference_Cert;
        private OLVColumn clmCertificateNo;
        private OLVColumn clmCertificateLevel;
        private Panel pnl_Accessory;
        private FlowLayoutPanel attachmentFLP;
        private Label lbl_AttachmentTip, lbl_WorkExperienceTip, lbl_CertificateListTip;
        public Label lbl_Title;
        private Label lblEditCard;
        private Label delelb;
        private Panel pnl_Delete;
        private Panel pnl_File;
        private Panel pnl_WorkExp;
        private Panel pnl_Certificate;
        #region Designer
        private void InitializeComponent()
        {
            var headerStateStyleHot = new HeaderStateStyle();
            var headerStateStyleNormal = new HeaderStateStyle();
            var headerStateStylePressed = new HeaderStateStyle();
            lbl_Title = new Label();
            headerFormatStyle1 = new HeaderFormatStyle();
            #region pnl_Accessory

            pnl_Accessory = new Panel();
            attachmentFLP = new FlowLayoutPanel();
            #endregion
            #region OlvColumns

            var olvColumn2 = new OLVColumn();
            var olvColumn3 = new OLVColumn();
            #endregion
            pnl_Delete = new Panel();
            lblEditCard = new Label();
            delelb = new Label();
            #region pnl_WorkExp

            pnl_WorkExp = new Panel();
            gridWorkExp = new ObjectListView();
            workExpSortNo = new OLVColumn();
            clmTime = new OLVColumn();
            clmProjectName = new OLVColumn();
            clmJobTitle = new OLVColumn();
            clmContractInfo = new OLVColumn();
            lbl_WorkExperienceTip = new Label();
            #endregion
            #region 附表

            pnl_Certificate = new Panel();
            gridCertificate = new ObjectListView();
            clmSortNo = new OLVColumn();
            clmCertificateNo = new OLVColumn();
            clmCertificate = new OLVColumn();
            clmCertificateLevel = new OLVColumn();
            qualificationReference_Cert = new OLVColumn();
            lbl_CertificateListTip = new Label();
            clmCertificateName = new OLVColumn();
            clmView = new OLVColumn();
            lbl_AttachmentTip = new Label();
            #endregion
            pnl_File = new Panel();
            pnl_Delete.SuspendLayout();
            #region pnl_WorkExp
            pnl_WorkExp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridWorkExp)).BeginInit();
            // 
            // pnl_WorkExp
            // 
            pnl_WorkExp.Controls.Add(gridWorkExp);
            pnl_WorkExp.Controls.Add(lbl_WorkExperienceTip);
            pnl_WorkExp.Dock = DockStyle.Bottom;
            pnl_WorkExp.Location = new Point(0, 216);
            pnl_WorkExp.Name = "pnl_WorkExp";
            pnl_WorkExp.Size = new Size(363, 116);
            pnl_WorkExp.TabIndex = 39;
            pnl_WorkExp.Paint += new PaintEventHandler(Control_Paint_WithoutTopBorder);
            // 
            // gridWorkExp
            // 
            gridWorkExp.AllColumns.Add(workExpSortNo);
            gridWorkExp.AllColumns.Add(clmTime);
            gridWorkExp.AllColumns.Add(clmProjectName);
            gridWorkExp.AllColumns.Add(clmJobTitle);
            gridWorkExp.AllColumns.Add(clmContractInfo);
            gridWorkExp.AllowColumnReorder = true;
            gridWorkExp.AllowSelectNullItem = false;
            gridWorkExp.AlternateRowBackColor = SystemColors.Control;
            gridWorkExp.BorderStyle = BorderStyle.None;
            gridWorkExp.CellEditActivation = ObjectListView.CellEditActivateMode.DoubleClick;
            gridWorkExp.CellEditUseWholeCell = false;
            gridWorkExp.Columns.AddRange(new ColumnHeader[] {
            workExpSortNo,
            clmTime,
            clmProjectName,
            clmJobTitle,
            clmContractInfo});
            gridWorkExp.Cursor = Cursors.Default;
            gridWorkExp.EmptyListMsgFont = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            gridWorkExp.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridWorkExp.ForeColor = Color.FromArgb(51, 51, 51);
            gridWorkExp.FullRowSelect = true;
            gridWorkExp.GridLineStyle.LineColor = Color.LightGray;
            gridWorkExp.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            gridWorkExp.HideSelection = false;
            gridWorkExp.Location = new Point(4, 27);
            gridWorkExp.Margin = new Padding(3, 4, 3, 4);
            gridWorkExp.Name = "gridWorkExp";
            gridWorkExp.RowHeight = 30;
            gridWorkExp.SelectedBackColor = Color.FromArgb(233, 243, 251);
            gridWorkExp.SelectedForeColor = Color.FromArgb(93, 154, 248);
            gridWorkExp.ShowGroups = false;
            gridWorkExp.ShowItemToolTips = true;
            gridWorkExp.Size = new Size(356, 85);
            gridWorkExp.TabIndex = 102;
            gridWorkExp.UnfocusedSelectedBackColor = Color.FromArgb(224, 224, 224);
            gridWorkExp.UnfocusedSelectedForeColor = Color.Gray;
            gridWorkExp.UseAlternatingBackColors = true;
            gridWorkExp.UseCompatibleStateImageBehavior = false;
            gridWorkExp.View = System.Windows.Forms.View.Details;
            // 
            // workExpSortNo
            // 
            workExpSortNo.AspectName = "SortNo";
            workExpSortNo.ForeColor = Color.Empty;
            workExpSortNo.HeaderTextAlign = HorizontalAlignment.Center;
            workExpSortNo.Text = "序号";
            workExpSortNo.TextAlign = HorizontalAlignment.Center;
            workExpSortNo.Width = 38;
            // 
            // clmTime
            // 
            clmTime.AspectName = "Time";
            clmTime.ForeColor = Color.Empty;
            clmTime.HeaderTextAlign = HorizontalAlignment.Center;
            clmTime.Text = "时间";
            clmTime.Width = 38;
            // 
            // clmProjectName
            // 
            clmProjectName.AspectName = "ProjectName";
            clmProjectName.ForeColor = Color.Empty;
            clmProjectName.Text = "参加的类似项目";
            clmProjectName.Width = 96;
            // 
            // clmJobTitle
            // 
            clmJobTitle.AspectName = "JobTitle";
            clmJobTitle.ForeColor = Color.Empty;
            clmJobTitle.Text = "担任职务";
            clmJobTitle.Width = 65;
            // 
            // clmContractInfo
            // 
            clmContractInfo.AspectName = "ContractInfo";
            clmContractInfo.ForeColor = Color.Empty;
            clmContractInfo.Text = "发包人及联系电话";
            clmContractInfo.Width = 110;
            // 
            // lbl_WorkExperienceTip
            // 
            lbl_WorkExperienceTip.AutoSize = true;
            lbl_WorkExperienceTip.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)134);
            lbl_WorkExperienceTip.ForeColor = SystemColors.ControlDark;
            lbl_WorkExperienceTip.Location = new Point(3, 3);
            lbl_WorkExperienceTip.Name = "label1";
            lbl_WorkExperienceTip.Size = new Size(59, 17);
            lbl_WorkExperienceTip.TabIndex = 36;
            lbl_WorkExperienceTip.Text = "工作经历:";
            lbl_WorkExperienceTip.TextAlign = ContentAlignment.MiddleRight;
            #endregion
            #region pnl_Certificate
            pnl_Certificate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridCertificate)).BeginInit();
            // 
            // pnl_Certificate
            // 
            pnl_Certificate.Controls.Add(gridCertificate);
            pnl_Certificate.Controls.Add(lbl_CertificateListTip);
            pnl_Certificate.Dock = DockStyle.Bottom;
            pnl_Certificate.Location = new Point(0, 100);
            pnl_Certificate.Name = "pnl_Certificate";
            pnl_Certificate.Size = new Size(363, 116);
            pnl_Certificate.TabIndex = 37;
            pnl_Certificate.Paint += new PaintEventHandler(Control_Paint_WithoutTopBorder);
            // 
            // gridCertificate
            // 
            gridCertificate.AllColumns.Add(clmSortNo);
            gridCertificate.AllColumns.Add(clmCertificateNo);
            gridCertificate.AllColumns.Add(clmCertificate);
            gridCertificate.AllColumns.Add(clmCertificateLevel);
            gridCertificate.AllColumns.Add(qualificationReference_Cert);
            gridCertificate.AllowColumnReorder = true;
            gridCertificate.AllowSelectNullItem = false;
            gridCertificate.AlternateRowBackColor = SystemColors.Control;
            gridCertificate.BorderStyle = BorderStyle.None;
            gridCertificate.CellEditActivation = ObjectListView.CellEditActivateMode.DoubleClick;
            gridCertificate.CellEditUseWholeCell = false;
            gridCertificate.Columns.AddRange(new ColumnHeader[] {
            clmSortNo,
            clmCertificateNo,
            clmCertificate,
            clmCertificateLevel,
            qualificationReference_Cert});
            gridCertificate.Cursor = Cursors.Default;
            gridCertificate.EmptyListMsgFont = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            gridCertificate.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridCertificate.ForeColor = Color.FromArgb(51, 51, 51);
            gridCertificate.FullRowSelect = true;
            gridCertificate.GridLineStyle.LineColor = Color.LightGray;
            gridCertificate.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            gridCertificate.HideSelection = false;
            gridCertificate.Location = new Point(4, 27);
            gridCertificate.Margin = new Padding(3, 4, 3, 4);
            gridCertificate.Name = "gridCertificate";
            gridCertificate.RowHeight = 30;
            gridCertificate.SelectedBackColor = Color.FromArgb(233, 243, 251);
            gridCertificate.SelectedForeColor = Color.FromArgb(93, 154, 248);
            gridCertificate.ShowGroups = false;
            gridCertificate.ShowItemToolTips = true;
            gridCertificate.Size = new Size(354, 85);
            gridCertificate.TabIndex = 101;
            gridCertificate.UnfocusedSelectedBackColor = Color.FromArgb(224, 224, 224);
            gridCertificate.UnfocusedSelectedForeColor = Color.Gray;
            gridCertificate.UseAlternatingBackColors = true;
            gridCertificate.UseCompatibleStateImageBehavior = false;
            gridCertificate.View = System.Windows.Forms.View.Details;
            gridCertificate.CellClick += new EventHandler<CellClickEventArgs>(gridCertificate_CellClick);
            // 
            // clmSortNo
            // 
            clmSortNo.AspectName = "SortNo";
            clmSortNo.ForeColor = Color.Empty;
            clmSortNo.HeaderTextAlign = HorizontalAlignment.Center;
            clmSortNo.Text = "序号";
            clmSortNo.TextAlign = HorizontalAlignment.Center;
            // 
            // clmCertificateNo
            // 
            clmCertificateNo.AspectName = "CertificateNo";
            clmCertificateNo.ForeColor = Color.Empty;
            clmCertificateNo.Text = "证书编号";
            clmCertificateNo.Width = 80;
            // 
            // clmCertificate
            // 
            clmCertificate.AspectName = "CertificateName";
            clmCertificate.ForeColor = Color.Empty;
            clmCertificate.HeaderTextAlign = HorizontalAlignment.Center;
            clmCertificate.Text = "证书名称";
            clmCertificate.Width = 100;
            // 
            // clmCertificateLevel
            // 
            clmCertificateLevel.AspectName = "CertificateLevel";
            clmCertificateLevel.ForeColor = Color.Empty;
            clmCertificateLevel.Text = "证书级别";
            // 
            // qualificationReference_Cert
            // 
            qualificationReference_Cert.AspectName = "ViewText";
            qualificationReference_Cert.ForeColor = Color.Empty;
            qualificationReference_Cert.HeaderTextAlign = HorizontalAlignment.Center;
            qualificationReference_Cert.Text = "查看";
            qualificationReference_Cert.Width = 55;
            // 
            // lbl_CertificateListTip
            // 
            lbl_CertificateListTip.AutoSize = true;
            lbl_CertificateListTip.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)134);
            lbl_CertificateListTip.ForeColor = SystemColors.ControlDark;
            lbl_CertificateListTip.Location = new Point(3, 3);
            lbl_CertificateListTip.Name = "lbl_CertificateList";
            lbl_CertificateListTip.Size = new Size(83, 17);
            lbl_CertificateListTip.TabIndex = 36;
            lbl_CertificateListTip.Text = "证书附件列表:";
            lbl_CertificateListTip.TextAlign = ContentAlignment.MiddleRight;
            // 
            // clmCertificateName
            // 
            clmCertificateName.AspectName = "CertificateName";
            clmCertificateName.DisplayIndex = 1;
            clmCertificateName.FillsFreeSpace = true;
            clmCertificateName.ForeColor = Color.Empty;
            clmCertificateName.HeaderTextAlign = HorizontalAlignment.Center;
            clmCertificateName.IsEditable = false;
            clmCertificateName.Text = "证书名称";
            clmCertificateName.Width = 200;
            // 
            // clmView
            // 
            clmView.AspectName = "ViewText";
            clmView.DisplayIndex = 2;
            clmView.ForeColor = Color.Empty;
            clmView.HeaderTextAlign = HorizontalAlignment.Center;
            clmView.IsEditable = false;
            clmView.Text = "查看";
            clmView.TextAlign = HorizontalAlignment.Center;
            clmView.Width = 65;
            #endregion
            #region pnl_Accessory
            pnl_Accessory.SuspendLayout();

            // 
            // pnl_Accessory
            // 
            pnl_Accessory.Controls.Add(attachmentFLP);
            pnl_Accessory.Controls.Add(lbl_AttachmentTip);
            pnl_Accessory.Dock = DockStyle.Fill;
            pnl_Accessory.Location = new Point(0, 0);
            pnl_Accessory.Name = "pnl_Accessory";
            pnl_Accessory.Size = new Size(363, 100);
            pnl_Accessory.TabIndex = 37;
            pnl_Accessory.Paint += new PaintEventHandler(Control_Paint_WithoutTopBorder);
            // 
            // attachmentFLP
            // 
            attachmentFLP.AutoScroll = true;
            attachmentFLP.Dock = DockStyle.Bottom;
            attachmentFLP.Location = new Point(0, 20);
            attachmentFLP.Margin = new Padding(3, 4, 3, 4);
            attachmentFLP.Name = "attachmentFLP";
            attachmentFLP.Size = new Size(363, 80);
            attachmentFLP.TabIndex = 18;
            attachmentFLP.WrapContents = false;
            attachmentFLP.Paint += new PaintEventHandler(Control_Paint_AllBorder);
            // 
            // lbl_AttachmentTip
            // 
            lbl_AttachmentTip.AutoSize = true;
            lbl_AttachmentTip.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)134);
            lbl_AttachmentTip.ForeColor = SystemColors.ControlDark;
            lbl_AttachmentTip.Location = new Point(26, 0);
            lbl_AttachmentTip.Name = "lbl_Accessory";
            lbl_AttachmentTip.Size = new Size(35, 17);
            lbl_AttachmentTip.TabIndex = 9;
            lbl_AttachmentTip.Text = "附件:";
            lbl_AttachmentTip.TextAlign = ContentAlignment.MiddleRight;
            #endregion
            pnl_File.SuspendLayout();
            SuspendLayout();
            #region 主界面
            // 
            // lbl_Title
            // 
            lbl_Title.AutoEllipsis = true;
            lbl_Title.BackColor = Color.FromArgb(18, 67, 133);
            lbl_Title.Dock = DockStyle.Top;
            lbl_Title.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel, (byte)134);
            lbl_Title.ForeColor = SystemColors.ButtonHighlight;
            lbl_Title.Location = new Point(0, 0);
            lbl_Title.Name = "lbl_Title";
            lbl_Title.Size = new Size(363, 40);
            lbl_Title.TabIndex = 22;
            lbl_Title.Text = "label1";
            lbl_Title.TextAlign = ContentAlignment.MiddleCenter;
            lbl_Title.Click += new EventHandler(titlelb_Click);
            #endregion
            // 
            // headerFormatStyle1
            // 
            headerFormatStyle1.Hot = headerStateStyleHot;
            headerStateStyleNormal.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            headerStateStyleNormal.ForeColor = Color.FromArgb(51, 51, 51);
            headerFormatStyle1.Normal = headerStateStyleNormal;
            headerFormatStyle1.Pressed = headerStateStylePressed;
            // 
            // olvColumn2
            // 
            olvColumn2.AspectName = "CertificateName";
            olvColumn2.DisplayIndex = 1;
            olvColumn2.FillsFreeSpace = true;
            olvColumn2.ForeColor = Color.Empty;
            olvColumn2.HeaderTextAlign = HorizontalAlignment.Center;
            olvColumn2.IsEditable = false;
            olvColumn2.Text = "证书名称";
            olvColumn2.Width = 200;
            // 
            // olvColumn3
            // 
            olvColumn3.AspectName = "ViewText";
            olvColumn3.DisplayIndex = 2;
            olvColumn3.ForeColor = Color.Empty;
            olvColumn3.HeaderTextAlign = HorizontalAlignment.Center;
            olvColumn3.IsEditable = false;
            olvColumn3.Text = "查看";
            olvColumn3.TextAlign = HorizontalAlignment.Center;
            olvColumn3.Width = 65;
            #region 删除按键
            // 
            // pnl_Delete
            // 
            pnl_Delete.Controls.Add(lblEditCard);
            pnl_Delete.Controls.Add(delelb);
            pnl_Delete.Dock = DockStyle.Bottom;
            pnl_Delete.Location = new Point(0, 332);
            pnl_Delete.Name = "pnl_Delete";
            pnl_Delete.Size = new Size(363, 28);
            pnl_Delete.TabIndex = 38;
            pnl_Delete.Paint += new PaintEventHandler(Control_Paint_WithoutTopBorder);
            // 
            // delelb
            // 
            delelb.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            delelb.Cursor = Cursors.Hand;
            delelb.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            delelb.ForeColor = Color.FromArgb(255, 97, 97);
            delelb.Image = global::WELRITEC.BidQualification.Properties.Resources.QuaCard_Delete;
            delelb.ImageAlign = ContentAlignment.MiddleLeft;
            delelb.Location = new Point(307, 5);
            delelb.Name = "delelb";
            delelb.Size = new Size(51, 18);
            delelb.TabIndex = 20;
            delelb.Text = " 删除";
            delelb.TextAlign = ContentAlignment.MiddleRight;
            delelb.Click += new EventHandler(lbl_delete_Click);
            #endregion
            #region 修改按键
            // 
            // lblEditCard
            // 
            lblEditCard.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblEditCard.Cursor = Cursors.Hand;
            lblEditCard.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblEditCard.ForeColor = Color.Black;
            lblEditCard.Image = global::WELRITEC.BidQualification.Properties.Resources.Qua_Edit;
            lblEditCard.ImageAlign = ContentAlignment.MiddleLeft;
            lblEditCard.Location = new Point(243, 5);
            lblEditCard.Margin = new Padding(2, 0, 2, 0);
            lblEditCard.Name = "lblEditCard";
            lblEditCard.Size = new Size(53, 19);
            lblEditCard.TabIndex = 44;
            lblEditCard.Text = "修改";
            lblEditCard.TextAlign = ContentAlignment.MiddleRight;
            lblEditCard.Click += new EventHandler(lblEditCard_Click);
            #endregion
            // 
            // pnl_File
            // 
            pnl_File.Controls.Add(pnl_Accessory);
            pnl_File.Controls.Add(pnl_Certificate);
            pnl_File.Controls.Add(pnl_WorkExp);
            pnl_File.Controls.Add(pnl_Delete);
            pnl_File.Dock = DockStyle.Bottom;
            pnl_File.Location = new Point(0, 93);
            pnl_File.Margin = new Padding(3, 4, 3, 4);
            pnl_File.Name = "pnl_File";
            pnl_File.Size = new Size(363, 360);
            pnl_File.TabIndex = 36;
            pnl_File.Paint += new PaintEventHandler(Control_Paint_WithoutTopBorder);
            // 
            // QuaCardMain
            // 
            BackColor = Color.White;
            Controls.Add(pnl_File);
            Controls.Add(lbl_Title);
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            Name = "QuaCardMain";
            Size = new Size(363, 453);
            Load += new EventHandler(QuaCardMain_Load);
            Paint += new PaintEventHandler(Control_Paint_WithoutTopBorder);
            pnl_Delete.ResumeLayout(false);
            pnl_WorkExp.ResumeLayout(false);
            pnl_WorkExp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(gridWorkExp)).EndInit();
            pnl_Certificate.ResumeLayout(false);
            pnl_Certificate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(gridCertificate)).EndInit();
            pnl_Accessory.ResumeLayout(false);
            pnl_Accessory.PerformLayout();
            pnl_File.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion
    }
}
