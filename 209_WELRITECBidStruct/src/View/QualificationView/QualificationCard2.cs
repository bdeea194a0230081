/*
 * Shows one qualification record as a fixed-size card, with its fields and one attachment preview
 * per scanned certificate, and lets the user select or delete it. The constructor only builds the
 * controls, so LoadData must be called afterwards to fill the labels and add the previews.
 * Clicking the title marks this card as selected through a static reference on
 * QualificationLayout, so at most one card is highlighted. Deleting removes the attachment files,
 * drops the record from the shared list in OperationData, rewrites that list to XML and then
 * raises the static UpStatus callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.XML;
using WELRITEC.Bid.Struct.Operation;
using System.IO;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;

namespace WELRITEC.Bid.Struct.View.QualificationView
{
    /// <summary>
    /// 科技研发水界面
    /// </summary>
    public class QualificationCard2 : UserControl
    {
        public delegate void upDataDelegate();
        /// <summary>
        /// Static callback shared by every card, invoked after a successful delete when it is set.
        /// </summary>
        public static upDataDelegate UpStatus;
        private Qualification _qualification;
        public QualificationCard2(Qualification qualification)
        {
            InitializeComponent();
            _qualification = qualification;
        }
        /// <summary>
        /// 加载
        /// </summary>
        public void LoadData()
        {

            titlelb.Text = _qualification.CertificateName;
            onelb.Text = _qualification.CompanyName;
            twolb.Text = _qualification.CertificateNumber;
            threelb.Text = _qualification.IssueAuthority;
            // Only the year of the issue date is shown, followed by the year character.
            fourlb.Text = _qualification.IssueDateOfDateTime.Year + "年";
            fivelb.Text = _qualification.AwardLevel;
            // Adds one preview control per scanned certificate; an empty list leaves the panel
            // blank.
            foreach (AttachmentFileWithSign attachmentFile in _qualification.ScanCertificateList)
            {
                AttachmentUserControl _attachment = new AttachmentUserControl(attachmentFile);
                _attachment.Init();
                attachmentFLP.Controls.Add(_attachment);
            }

            titlelb.Click += titlelb_Click;
            delelb.Cursor = Cursors.Hand;
        }
        /// <summary>
        /// 选中事件
        /// </summary>
        private void titlelb_Click(object sender, EventArgs e)
        {
            // Resets the previously selected card to no border and a gray title before this card
            // takes its place.
            if (QualificationLayout.KJYFcard_SJ != null)
            {
                QualificationLayout.KJYFcard_SJ.BorderStyle = BorderStyle.None;
                QualificationLayout.KJYFcard_SJ.titlelb.BackColor = Color.Gray;
            }

            this.BorderStyle = BorderStyle.FixedSingle;
            titlelb.BackColor = SkinForm.FormUI.FrmSkin.StaticSkinPrimaryColor;
            QualificationLayout.KJYFcard_SJ = this;
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void delelb_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("是否删除数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) return;
                foreach (AttachmentUserControl _control in attachmentFLP.Controls)
                {
                    // Releases each preview image before the matching files are deleted below.
                    _control.attachpic.BackgroundImage?.Dispose();
                    _control.attachpic.BackgroundImage = null;
                }
                foreach (AttachmentFileWithSign _fileWithSign in _qualification.ScanCertificateList)
                {
                    // DownloadUrl is used as a local file path here.
                    File.Delete(_fileWithSign.DownloadUrl);
                }
                OperationData.QuaKJYFList_SJ.Remove(_qualification);
                // Rewrites the whole remaining list to QualificationKJYF_SJ.xml under the work
                // path, with root element Qualifications.
                XmlSerializerHelper.SerializerToFile(OperationData.QuaKJYFList_SJ, "Qualifications", Path.Combine(OperationData.workPath, "QualificationKJYF_SJ.xml"));
                OperationData.isChange = true;
                if (UpStatus != null)
                    UpStatus();
                // Disposing removes this card from its parent once the data is saved.
                Dispose();
            }
            catch (Exception ex)
            {

                // Steps that finished before the exception stay done, so files may already be gone
                // while the list is unchanged.
                MessageBox.Show("删除数据出错！ " + ex.Message, "删除失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // With widths 0, 1, 0, 0 for left, top, right and bottom, only a one-pixel dashed top
            // line is drawn.
            ControlPaint.DrawBorder(e.Graphics, this.attachmentFLP.ClientRectangle, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 1, ButtonBorderStyle.Dashed, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Dashed);
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.titlelb = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.onelb = new Label();
            this.twolb = new Label();
            this.threelb = new Label();
            this.fourlb = new Label();
            this.label10 = new Label();
            this.fivelb = new Label();
            this.label17 = new Label();
            this.attachmentFLP = new FlowLayoutPanel();
            this.delelb = new Label();
            this.SuspendLayout();
            // 
            // titlelb
            // 
            this.titlelb.AutoEllipsis = true;
            this.titlelb.BackColor = Color.Gray;
            this.titlelb.Dock = DockStyle.Top;
            this.titlelb.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.titlelb.ForeColor = SystemColors.ButtonHighlight;
            this.titlelb.Location = new Point(0, 0);
            this.titlelb.Name = "titlelb";
            this.titlelb.Size = new Size(322, 35);
            this.titlelb.TabIndex = 0;
            this.titlelb.Text = "label1";
            this.titlelb.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = SystemColors.ControlDark;
            this.label2.Location = new Point(5, 48);
            this.label2.Margin = new Padding(3, 3, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(95, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "获奖者:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.ForeColor = SystemColors.ControlDark;
            this.label3.Location = new Point(5, 73);
            this.label3.Margin = new Padding(3, 3, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(95, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "证书编号:";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label4.ForeColor = SystemColors.ControlDark;
            this.label4.Location = new Point(5, 98);
            this.label4.Margin = new Padding(3, 3, 0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(95, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "发证单位:";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label5.ForeColor = SystemColors.ControlDark;
            this.label5.Location = new Point(5, 123);
            this.label5.Margin = new Padding(3, 3, 0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(95, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "奖励年度:";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // onelb
            // 
            this.onelb.AutoEllipsis = true;
            this.onelb.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.onelb.Location = new Point(105, 48);
            this.onelb.Name = "onelb";
            this.onelb.Size = new Size(181, 15);
            this.onelb.TabIndex = 5;
            this.onelb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // twolb
            // 
            this.twolb.AutoEllipsis = true;
            this.twolb.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.twolb.Location = new Point(105, 73);
            this.twolb.Name = "twolb";
            this.twolb.Size = new Size(181, 15);
            this.twolb.TabIndex = 6;
            this.twolb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // threelb
            // 
            this.threelb.AutoEllipsis = true;
            this.threelb.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.threelb.Location = new Point(105, 98);
            this.threelb.Name = "threelb";
            this.threelb.Size = new Size(181, 15);
            this.threelb.TabIndex = 7;
            this.threelb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // fourlb
            // 
            this.fourlb.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.fourlb.Location = new Point(105, 123);
            this.fourlb.Name = "fourlb";
            this.fourlb.Size = new Size(95, 15);
            this.fourlb.TabIndex = 8;
            this.fourlb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label10.ForeColor = SystemColors.ControlDark;
            this.label10.Location = new Point(65, 173);
            this.label10.Name = "label10";
            this.label10.Size = new Size(35, 17);
            this.label10.TabIndex = 9;
            this.label10.Text = "附件:";
            // 
            // fivelb
            // 
            this.fivelb.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.fivelb.Location = new Point(105, 148);
            this.fivelb.Name = "fivelb";
            this.fivelb.Size = new Size(95, 15);
            this.fivelb.TabIndex = 14;
            this.fivelb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label17.ForeColor = SystemColors.ControlDark;
            this.label17.Location = new Point(5, 148);
            this.label17.Margin = new Padding(3, 3, 0, 0);
            this.label17.Name = "label17";
            this.label17.Size = new Size(95, 15);
            this.label17.TabIndex = 10;
            this.label17.Text = "获奖等级:";
            this.label17.TextAlign = ContentAlignment.MiddleRight;
            // 
            // attachmentFLP
            // 
            this.attachmentFLP.AutoScroll = true;
            this.attachmentFLP.Location = new Point(20, 195);
            this.attachmentFLP.Name = "attachmentFLP";
            this.attachmentFLP.Size = new Size(286, 120);
            this.attachmentFLP.TabIndex = 18;
            this.attachmentFLP.WrapContents = false;
            this.attachmentFLP.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // delelb
            // 
            this.delelb.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.delelb.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.delelb.ForeColor = Color.Orange;
            this.delelb.Image = WELRITEC.Bid.Struct.Properties.Resources.pointDelete3;
            this.delelb.ImageAlign = ContentAlignment.MiddleLeft;
            this.delelb.Location = new Point(265, 321);
            this.delelb.Name = "delelb";
            this.delelb.Size = new Size(54, 25);
            this.delelb.TabIndex = 19;
            this.delelb.Text = "   删除";
            this.delelb.TextAlign = ContentAlignment.MiddleRight;
            this.delelb.Click += new EventHandler(this.delelb_Click);
            // 
            // QualificationCard2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.delelb);
            this.Controls.Add(this.attachmentFLP);
            this.Controls.Add(this.fivelb);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.fourlb);
            this.Controls.Add(this.threelb);
            this.Controls.Add(this.twolb);
            this.Controls.Add(this.onelb);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.titlelb);
            this.Margin = new Padding(11);
            this.Name = "QuaKJYFCard";
            this.Size = new Size(322, 346);
            this.Paint += new PaintEventHandler(this.panel1_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label10;
        private Label label17;
        /// <summary>
        /// Public so the selection handler on another card can reset this card's title color.
        /// </summary>
        public Label titlelb;
        private Label fivelb;
        private FlowLayoutPanel attachmentFLP;
        private Label onelb;
        private Label twolb;
        private Label threelb;
        private Label fourlb;
        private Label delelb;
    }
}
