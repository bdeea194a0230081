/*
 * Shows one Finance record as a card: a title holding its Annual value, caption/value rows built
 * from a CardControl list, and one attachment control per scanned certificate. The constructor
 * only stores the record and list, and init must be called afterwards to build the rows and
 * attachments. Clicking the title selects the card through the static FinanceLayout.card, shared
 * by all cards. Deleting asks for confirmation, removes the attachment files and the record,
 * rewrites Finance.xml, calls FinanceLayout.UpStatus and disposes the card.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library.XML;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;

namespace WELRITEC.Bid.Struct.View.FinanceView
{
    public partial class FinanceCard : UserControl
    {
        /// <summary>
        /// Record shown by this card; delete removes this same instance from
        /// OperationData.FinanceListSTC.
        /// </summary>
        private Finance _finace;
        /// <summary>
        /// Row descriptors for InitControl; when null, no rows are added and the card keeps its
        /// designer size.
        /// </summary>
        private List<CardControl> ListControl;

        public FinanceCard(Finance finace, List<CardControl> listcontrol)
        {
            InitializeComponent();
            this._finace = finace;
            this.ListControl = listcontrol;
        }

        /// <summary>
        /// Builds the rows first, then adds attachments in ScanCertificateList order.
        /// </summary>
        public void init()
        {
            InitControl();
            foreach (AttachmentFileWithSign fileSign in _finace.ScanCertificateList)
            {
                AttachmentUserControl f = new AttachmentUserControl(fileSign);
                f.Init();
                this.attachmentFLP.Controls.Add(f);
            }
            labTitle.Click += titlelb_Click;
            delelb.Cursor = Cursors.Hand;
        }

        private void titlelb_Click(object sender, EventArgs e)
        {
            // The previously selected card, if any, loses its border and gray title before this
            // card takes its place.
            if (FinanceLayout.card != null)
            {
                FinanceLayout.card.BorderStyle = BorderStyle.None;
                FinanceLayout.card.labTitle.BackColor = Color.Gray;
            }
            this.BorderStyle = BorderStyle.FixedSingle;
            this.labTitle.BackColor = SkinForm.FormUI.FrmSkin.StaticSkinPrimaryColor;
            FinanceLayout.card = this;
        }

        private void delelb_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("是否删除数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    return;
                // init adds only AttachmentUserControl instances to this panel, so the loop's cast
                // holds for its controls.
                foreach (AttachmentUserControl auc in this.attachmentFLP.Controls)
                {
                    // Releases each attachment picture before its file is deleted below.
                    auc.attachpic.BackgroundImage?.Dispose();
                    auc.attachpic.BackgroundImage = null;
                }
                // Each file is deleted at its DownloadUrl path; an exception here goes to the
                // catch before the record is removed, so the list and Finance.xml keep it.
                foreach (AttachmentFileWithSign pur in _finace.ScanCertificateList)
                {
                    File.Delete(pur.DownloadUrl);
                }
                OperationData.FinanceListSTC.Remove(this._finace);
                // Writes the whole remaining list under the root name Finances, so Finance.xml
                // matches memory after the removal.
                XmlSerializerHelper.SerializerToFile(OperationData.FinanceListSTC, "Finances", Path.Combine(OperationData.workPath, "Finance.xml"));
                OperationData.isChange = true;
                if (FinanceLayout.UpStatus != null)
                    FinanceLayout.UpStatus();
                // Disposing a control also takes it out of its parent's Controls.
                this.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除数据出错！ " + ex.Message, "删除失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Only the top edge is drawn, as a 1-pixel dashed line; the other three edges have
            // width 0.
            ControlPaint.DrawBorder(e.Graphics,
                attachmentFLP.ClientRectangle,
                Color.FromArgb(224, 224, 224),
                0, ButtonBorderStyle.Solid,
                Color.FromArgb(224, 224, 224),
                1, ButtonBorderStyle.Dashed,
                Color.FromArgb(224, 224, 224),
                0, ButtonBorderStyle.Solid,
                Color.FromArgb(224, 224, 224),
                0, ButtonBorderStyle.Dashed);
        }
        public void InitControl()
        {
            if (this.ListControl != null)
            {
                // Counts only non-title rows; row i sits at y = 48 + 30·i, so the third row is at
                // 108.
                int i = 0;
                foreach (CardControl model in ListControl)
                {
                    if (model.IsTitle)
                    {
                        this.labTitle.Text = _finace.Annual;
                        this.labTitle.Click += titlelb_Click;
                    }
                    else
                    {
                        Label lb;
                        Label val;

                        lb = new Label();
                        lb.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
                        this.Controls.Add(lb);
                        lb.Name = "lab" + i * 2 + 2;
                        lb.TabIndex = 5;
                        lb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        lb.Text = model.LabText + ":";
                        lb.ForeColor = Color.FromArgb(160, 160, 160);
                        lb.AutoSize = true;
                        // Ends the caption 5 pixels left of the value column at x=131: a 40-pixel
                        // caption starts at x=86.
                        lb.Location = new System.Drawing.Point((131 - lb.Width-5), (48 + (i * 30)));

                        val = new Label();
                        val.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
                        val.Location = new System.Drawing.Point(131, (48 + i * 30));
                        val.Name = "lab" + i * 2+1;
                        val.Size = new System.Drawing.Size(175, 20);
                        val.TabIndex = 5;
                        val.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        // Shows an empty string when the property value is null.
                        val.Text = GetValue(model.ModelName, this._finace).ToString();
                        val.ForeColor = SystemColors.ControlText;
                        this.Controls.Add(val);
                        i++;
                    }
                }
                int width = 322;
                // With three rows, 20 + 90 + 176 + 35 = 321 pixels, using the file panel's and
                // title's current heights.
                int height = 20 + i * 30 + panelFile.Height+labTitle.Height;
                this.Size = new Size(width, height);
                this.ActiveControl = this.labTitle;
            }
          
        }
        public object GetValue(string propertyName, Finance item)
        {
            // propertyName must name a public property of Finance; otherwise GetProperty returns
            // null and the call throws.
            object value = item.GetType().GetProperty(propertyName).GetValue(item, null);
            if (value != null)
            {
                return value;
            }
            else
            {
                return "";
            }
        }
    }
}
