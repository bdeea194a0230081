/*
 * Shows one qualification record as a fixed-size card with its certificate fields, validity and
 * scanned attachments, and lets the user select or delete it. The constructor only stores the
 * record; init() must run afterwards to fill the labels, build the attachment controls and hook
 * the title click. Clicking the title makes this card the selected one through the static
 * QualificationLayout.card, which is shared by all cards. Deleting confirms with the user, deletes
 * the scan files, removes the record from OwnList, rewrites OwnFileName under
 * OperationData.workPath, sets OperationData.isChange, raises the status callback and disposes the
 * card.
 */
using Comm.Library.XML;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using WELRITEC.Bid.Struct.Operation;
using SkinForm.FormUI;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.Bid.Struct.View.QualificationView
{
    public class QualificationCard : UserControl
    {
        private Qualification _qualification;
        public delegate void upDataDelegate();
        /// <summary>
        /// Static, so every card shares this one callback.
        /// </summary>
        public static upDataDelegate UpStatus;

        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label10;
        private Label label17;
        /// <summary>
        /// Public so that another card can reset this title's colour when it takes over the
        /// selection.
        /// </summary>
        public Label titlelb;
        private Label enddatelbl;
        private FlowLayoutPanel attachmentFLP;
        private Label onelb;
        private Label twolb;
        private Label threelb;
        private Label fourlb;
        private Label delelb;
        private Label labCompanyName;
        private Label label6;
        private System.ComponentModel.IContainer components = null;

        public QualificationCard(Qualification qualification)
        {
            InitializeComponent();
            _qualification = qualification;
        }

        /// <summary>
        /// Each call adds another set of attachment controls and another title click handler, so it
        /// is called once per card.
        /// </summary>
        public void init()
        {
            titlelb.Text = _qualification.CertificateName;
            onelb.Text = _qualification.CertificateName;
            twolb.Text = _qualification.CertificateNumber;
            threelb.Text = _qualification.IssueAuthority;
            fourlb.Text = _qualification.IssueDateOfDateTime.ToShortDateString();
            labCompanyName.Text = _qualification.CompanyName;
            // A perpetual qualification shows the fixed text "长期" ("long-term") in place of an
            // expiry date.
            if (_qualification.IsPerpetual)
                enddatelbl.Text = "长期";
            else
                enddatelbl.Text = _qualification.PeriodValidityOfDateTime.ToShortDateString();
            AttachmentUserControl userctl;
            foreach (AttachmentFileWithSign sign in _qualification.ScanCertificateList)
            {
                userctl = new AttachmentUserControl(sign);
                userctl.Init();
                attachmentFLP.Controls.Add(userctl);
            }
            this.titlelb.Click += new System.EventHandler(this.titlelb_Click);
            delelb.Cursor = Cursors.Hand;
        }
        void titlelb_Click(object sender, EventArgs e)
        {
            // The previously selected card, if any, is reset to no border and a gray title before
            // this card is marked.
            if (QualificationLayout.card != null)
            {
                QualificationLayout.card.BorderStyle = BorderStyle.None;
                QualificationLayout.card.titlelb.BackColor = Color.Gray;
            }
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            titlelb.BackColor = this.titlelb.BackColor = SkinForm.FormUI.FrmSkin.StaticSkinPrimaryColor;
            QualificationLayout.card = this;
        }

        /// <summary>
        /// The list and file this card's record is kept in, and the status callback its delete raises: the
        /// general qualifications here; each type's card (QualificationTypeCards.cs) names its own.
        /// </summary>
        protected virtual System.Collections.Generic.List<Qualification> OwnList { get { return OperationData.QuaListSTC; } }
        protected virtual string OwnFileName { get { return "Qualification.xml"; } }
        protected virtual void RaiseUpStatus()
        {
            if (UpStatus != null)
                UpStatus();
        }

        private void delelb_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("是否删除数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                    return;
                // Each attachment control's background image is disposed and cleared before the
                // scan files are deleted below.
                foreach (AttachmentUserControl ctl in attachmentFLP.Controls)
                {
                    ctl.attachpic.BackgroundImage?.Dispose();
                    ctl.attachpic.BackgroundImage = null;
                }
                // DownloadUrl is used here as a local file path.
                foreach (AttachmentFileWithSign sign in _qualification.ScanCertificateList)
                {
                    File.Delete(sign.DownloadUrl);
                }
                OwnList.Remove(_qualification);
                // The whole remaining list is written over the card's file, not just the removed
                // entry.
                XmlSerializerHelper.SerializerToFile(OwnList, "Qualifications", Path.Combine(OperationData.workPath, OwnFileName));
                OperationData.isChange = true;
                // Virtual: a type card can raise its own callback instead of the shared UpStatus.
                RaiseUpStatus();
                this.Dispose();
            }
            catch (Exception ex)
            {
                // Steps that finished before an exception are not undone. For example, files may
                // already be deleted while the list is still unchanged.
                MessageBox.Show("删除数据出错！ " + ex.Message, "删除失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // The four borders are left, top, right and bottom, and only the top has a width (1,
            // dashed). The result is a single light-gray dashed line above the attachment row.
            ControlPaint.DrawBorder(e.Graphics, attachmentFLP.ClientRectangle, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 1, ButtonBorderStyle.Dashed, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Solid, Color.FromArgb(224, 224, 224), 0, ButtonBorderStyle.Dashed);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The attachment panel does not wrap and scrolls, so the attachments form one horizontal
        /// row. The delete label is anchored to the card's bottom-right corner.
        /// </summary>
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
            this.enddatelbl = new Label();
            this.label17 = new Label();
            this.attachmentFLP = new FlowLayoutPanel();
            this.delelb = new Label();
            this.labCompanyName = new Label();
            this.label6 = new Label();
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
            this.label2.Text = "证书名称:";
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
            this.label4.Location = new Point(5, 126);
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
            this.label5.Location = new Point(5, 151);
            this.label5.Margin = new Padding(3, 3, 0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(95, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "发证日期:";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // onelb
            // 
            this.onelb.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.onelb.Location = new Point(105, 48);
            this.onelb.Name = "onelb";
            this.onelb.Size = new Size(203, 15);
            this.onelb.TabIndex = 5;
            this.onelb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // twolb
            // 
            this.twolb.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.twolb.Location = new Point(105, 73);
            this.twolb.Name = "twolb";
            this.twolb.Size = new Size(203, 15);
            this.twolb.TabIndex = 6;
            this.twolb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // threelb
            // 
            this.threelb.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.threelb.Location = new Point(105, 126);
            this.threelb.Name = "threelb";
            this.threelb.Size = new Size(203, 15);
            this.threelb.TabIndex = 7;
            this.threelb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // fourlb
            // 
            this.fourlb.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.fourlb.Location = new Point(105, 151);
            this.fourlb.Name = "fourlb";
            this.fourlb.Size = new Size(203, 15);
            this.fourlb.TabIndex = 8;
            this.fourlb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label10.ForeColor = SystemColors.ControlDark;
            this.label10.Location = new Point(65, 204);
            this.label10.Name = "label10";
            this.label10.Size = new Size(35, 17);
            this.label10.TabIndex = 9;
            this.label10.Text = "附件:";
            // 
            // enddatelbl
            // 
            this.enddatelbl.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.enddatelbl.Location = new Point(105, 176);
            this.enddatelbl.Name = "enddatelbl";
            this.enddatelbl.Size = new Size(203, 15);
            this.enddatelbl.TabIndex = 15;
            this.enddatelbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label17.ForeColor = SystemColors.ControlDark;
            this.label17.Location = new Point(5, 176);
            this.label17.Margin = new Padding(3, 3, 0, 0);
            this.label17.Name = "label17";
            this.label17.Size = new Size(95, 15);
            this.label17.TabIndex = 10;
            this.label17.Text = "有效期:";
            this.label17.TextAlign = ContentAlignment.MiddleRight;
            // 
            // attachmentFLP
            // 
            this.attachmentFLP.AutoScroll = true;
            this.attachmentFLP.Location = new Point(17, 226);
            this.attachmentFLP.Name = "attachmentFLP";
            this.attachmentFLP.Size = new Size(291, 120);
            this.attachmentFLP.TabIndex = 18;
            this.attachmentFLP.WrapContents = false;
            this.attachmentFLP.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // delelb
            // 
            this.delelb.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.delelb.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.delelb.ForeColor = Color.Orange;
            this.delelb.Image = Properties.Resources.pointDelete3;
            this.delelb.ImageAlign = ContentAlignment.MiddleLeft;
            this.delelb.Location = new Point(265, 350);
            this.delelb.Name = "delelb";
            this.delelb.Size = new Size(54, 25);
            this.delelb.TabIndex = 19;
            this.delelb.Text = "   删除";
            this.delelb.TextAlign = ContentAlignment.MiddleRight;
            this.delelb.Click += new System.EventHandler(this.delelb_Click);
            // 
            // labCompanyName
            // 
            this.labCompanyName.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.labCompanyName.Location = new Point(106, 99);
            this.labCompanyName.Name = "labCompanyName";
            this.labCompanyName.Size = new Size(203, 15);
            this.labCompanyName.TabIndex = 21;
            this.labCompanyName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label6.ForeColor = SystemColors.ControlDark;
            this.label6.Location = new Point(6, 99);
            this.label6.Margin = new Padding(3, 3, 0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(95, 15);
            this.label6.TabIndex = 20;
            this.label6.Text = "单位名称:";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // QualificationCard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.labCompanyName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.delelb);
            this.Controls.Add(this.attachmentFLP);
            this.Controls.Add(this.enddatelbl);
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
            this.Name = "QualificationCard";
            this.Size = new Size(322, 375);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
