/*
 * Shows a caller's list of goods details in a borderless dialog, with a numbered row for each item
 * and a close image that ends the dialog. The constructor only keeps a reference to the list.
 * Binding waits until the form is first shown, so the caller's items get their SortNo values
 * rewritten at that point.
 */
namespace WELRITEC.Bid.Struct.View
{
    using WELRITEC.QualificationModels.StructBaseModel;
    using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
    using ObjectListViewEx;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class PerformanceShowDetail : Form
    {
        private List<GoodsDetail> goodsDetailListFrm;
        private HeaderFormatStyle headerFormatStyle1;
        private ColumnHeader columnHeader1;
        private Panel panel2;
        private ObjectListView objectListView1;
        private OLVColumn none;
        private OLVColumn GoodsName;
        private OLVColumn GoodsUnit;
        private OLVColumn GoodsQuantity;
        private Panel panel3;
        private PictureBox pictureBox1;
        private Label confirmlab;
        private OLVColumn clmSortNo;
        private IContainer components = null;

        public PerformanceShowDetail(List<GoodsDetail> goodsDetailList)
        {
            this.InitializeComponent();
            this.goodsDetailListFrm = goodsDetailList;
        }

        private void LoadIni()
        {
            try
            {
                // Numbers the rows from 1 on the caller's own objects, so three items get SortNo
                // 1, 2 and 3. A null list throws here, and the error appears in the message box.
                for (int i = 0; i < this.goodsDetailListFrm.Count; i++)
                {
                    this.goodsDetailListFrm[i].SortNo = i + 1;
                }
                // ObjectListView fills each column by matching its AspectName to a property name
                // on GoodsDetail.
                this.objectListView1.SetObjects(this.goodsDetailListFrm);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void PerformanceShowDetail_Shown(object sender, EventArgs e)
        {
            this.LoadIni();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // When the form is shown modally, setting DialogResult closes it, and ShowDialog
            // returns Yes.
            base.DialogResult = DialogResult.Yes;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            HeaderStateStyle hot = new HeaderStateStyle();
            HeaderStateStyle normal = new HeaderStateStyle();
            HeaderStateStyle pressed = new HeaderStateStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PerformanceShowDetail));
            this.headerFormatStyle1 = new HeaderFormatStyle();
            this.panel2 = new Panel();
            this.objectListView1 = new ObjectListView();
            this.none = new OLVColumn();
            this.clmSortNo = new OLVColumn();
            this.GoodsName = new OLVColumn();
            this.GoodsUnit = new OLVColumn();
            this.GoodsQuantity = new OLVColumn();
            this.panel3 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.confirmlab = new Label();
            this.panel2.SuspendLayout();
            ((ISupportInitialize) this.objectListView1).BeginInit();
            this.panel3.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.headerFormatStyle1.Hot = hot;
            this.headerFormatStyle1.Normal = normal;
            this.headerFormatStyle1.Pressed = pressed;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.objectListView1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x353, 0x1f2);
            this.panel2.TabIndex = 0x20;
            this.objectListView1.AllowSelectNullItem = false;
            this.objectListView1.AlternateRowBackColor = Color.FromArgb(0xf1, 0xf1, 0xf1);
            this.objectListView1.BorderStyle = BorderStyle.None;
            this.objectListView1.Columns.AddRange(new ColumnHeader[] { this.none, this.clmSortNo, this.GoodsName, this.GoodsUnit, this.GoodsQuantity });
            this.objectListView1.Dock = DockStyle.Fill;
            this.objectListView1.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.objectListView1.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.objectListView1.FullRowSelect = true;
            this.objectListView1.GridLineStyle.HasBottomLine = false;
            this.objectListView1.GridLineStyle.HasLeftLine = false;
            this.objectListView1.GridLineStyle.HasRightLine = false;
            this.objectListView1.GridLineStyle.LineColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.objectListView1.HeaderFormatStyle = this.headerFormatStyle1;
            this.objectListView1.HeaderMaximumHeight = 0x23;
            this.objectListView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.objectListView1.HeaderUsesThemes = false;
            this.objectListView1.HideSelection = false;
            this.objectListView1.HighlightBackgroundColor = Color.FromArgb(0xe9, 0xf3, 0xfb);
            this.objectListView1.HighlightForegroundColor = Color.FromArgb(0x5d, 0x9a, 0xf8);
            this.objectListView1.Location = new Point(0, 30);
            this.objectListView1.Name = "objectListView1";
            this.objectListView1.OwnerDraw = true;
            this.objectListView1.RowHeight = 30;
            this.objectListView1.ShowGroups = false;
            this.objectListView1.ShowItemToolTips = true;
            this.objectListView1.Size = new Size(0x351, 0x1d2);
            this.objectListView1.TabIndex = 0x60;
            this.objectListView1.UnfocusedHighlightBackgroundColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.objectListView1.UnfocusedHighlightForegroundColor = Color.Gray;
            this.objectListView1.UseAlternatingBackColors = true;
            this.objectListView1.UseCompatibleStateImageBehavior = false;
            this.objectListView1.View = System.Windows.Forms.View.Details;
            this.none.AspectName = "";
            this.none.CellPadding = null;
            this.none.HeaderTextAlign = HorizontalAlignment.Center;
            this.none.MaximumWidth = 0;
            this.none.MinimumWidth = 0;
            this.none.Text = "";
            this.none.TextAlign = HorizontalAlignment.Center;
            this.none.Width = 0;
            this.clmSortNo.AspectName = "SortNo";
            this.clmSortNo.CellPadding = null;
            this.clmSortNo.HeaderTextAlign = HorizontalAlignment.Center;
            this.clmSortNo.Text = "序号";
            this.clmSortNo.TextAlign = HorizontalAlignment.Center;
            this.clmSortNo.Width = 80;
            this.GoodsName.AspectName = "GoodsName";
            this.GoodsName.CellPadding = null;
            this.GoodsName.FillsFreeSpace = true;
            this.GoodsName.HeaderTextAlign = HorizontalAlignment.Center;
            this.GoodsName.Text = "货物名称";
            this.GoodsName.Width = 300;
            this.GoodsUnit.AspectName = "GoodsUnit";
            this.GoodsUnit.CellPadding = null;
            this.GoodsUnit.HeaderTextAlign = HorizontalAlignment.Center;
            this.GoodsUnit.Text = "单位";
            this.GoodsUnit.TextAlign = HorizontalAlignment.Center;
            this.GoodsUnit.Width = 150;
            this.GoodsQuantity.AspectName = "GoodsQuantity";
            this.GoodsQuantity.CellPadding = null;
            this.GoodsQuantity.HeaderTextAlign = HorizontalAlignment.Center;
            this.GoodsQuantity.Text = "数量";
            this.GoodsQuantity.TextAlign = HorizontalAlignment.Center;
            this.GoodsQuantity.Width = 150;
            this.panel3.BackColor = Color.FromArgb(0, 0x9d, 0xd9);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.confirmlab);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x351, 30);
            this.panel3.TabIndex = 0x5d;
            this.pictureBox1.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Image = Properties.Resources.close_01;
            this.pictureBox1.Location = new Point(0x332, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x1c, 0x18);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            this.confirmlab.AutoSize = true;
            this.confirmlab.Font = new Font("Microsoft YaHei", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.confirmlab.ForeColor = Color.White;
            this.confirmlab.Location = new Point(3, 5);
            this.confirmlab.Name = "confirmlab";
            this.confirmlab.Size = new Size(0x5d, 20);
            this.confirmlab.TabIndex = 0;
            this.confirmlab.Text = "查看供货明细";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x353, 0x1f2);
            base.Controls.Add(this.panel2);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "PerformanceShowDetail";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "查看供货明细";
            base.Shown += new EventHandler(this.PerformanceShowDetail_Shown);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize) this.objectListView1).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
