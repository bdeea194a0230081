using ObjectListViewEx;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BidPriceVerifyTool
{
    partial class FrmMain
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.pnl_Edit = new System.Windows.Forms.Panel();
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.pnlSignUpSummary = new Comm.Controls.VCL.PanelRound();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.labMemo = new System.Windows.Forms.Label();
            this.treeRenderer1 = new ObjectListViewEx.TreeRendererEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tlv_Navigation = new ObjectListViewEx.TreeListView();
            this.olvColName = new ObjectListViewEx.OLVColumn();
            this.olvIsVerify = new ObjectListViewEx.OLVColumn();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnl_Top.SuspendLayout();
            this.pnlSignUpSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlv_Navigation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Edit
            // 
            this.pnl_Edit.BackColor = System.Drawing.SystemColors.Control;
            this.pnl_Edit.Dock = DockStyle.Fill;
            this.pnl_Edit.Location = new Point(256, 70);
            this.pnl_Edit.Name = "pnl_Edit";
            this.pnl_Edit.Size = new System.Drawing.Size(793, 513);
            this.pnl_Edit.TabIndex = 2;
            // 
            // pnl_Top
            // 
            this.pnl_Top.BackColor = Color.FromArgb(236, 242, 250);
            this.pnl_Top.Controls.Add(pnlSignUpSummary);
            this.pnl_Top.Dock = DockStyle.Top;
            this.pnl_Top.Location = new Point(1,30);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(1048, 40);
            this.pnl_Top.TabIndex = 0;
            // 
            // pnlSignUpSummary
            //
            this.pnlSignUpSummary.BackColor = Color.Transparent;
            this.pnlSignUpSummary.BorderColor = Color.Gold;
            this.pnlSignUpSummary.BorderLineWidth = 1;
            this.pnlSignUpSummary.Controls.Add(btnConfirm);
            this.pnlSignUpSummary.Controls.Add(pictureBox1);
            this.pnlSignUpSummary.Controls.Add(labMemo);
            this.pnlSignUpSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSignUpSummary.Location = new Point(0, 0);
            this.pnlSignUpSummary.Margin = new Padding(3, 4, 3, 4);
            this.pnlSignUpSummary.Name = "pnlSignUpSummary";
            this.pnlSignUpSummary.Padding = new Padding(16,0,0,0);
            this.pnlSignUpSummary.RoundBackColor = System.Drawing.Color.FromArgb(255, 255, 225);
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.BottomLeftAndBottomRight;
            this.pnlSignUpSummary.RoundPadding = new System.Windows.Forms.Padding(1, 0, 2, 0);
            this.pnlSignUpSummary.Size = new System.Drawing.Size(1048, 40);
            this.pnlSignUpSummary.TabIndex = 125;
            //
            // btnConfirm
            //
            this.btnConfirm.Anchor = ((AnchorStyles)(AnchorStyles.Right));            
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);            
            this.btnConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirm.FlatAppearance.BorderSize = 0;
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location =  new System.Drawing.Point(930, 5);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(98, 30);
            this.btnConfirm.TabIndex = 2;
            this.btnConfirm.Text = "验证完毕";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Visible = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // labMemo
            // 
            this.labMemo.AutoEllipsis = true;
            this.labMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMemo.Font = new Font("宋体", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labMemo.ForeColor = Color.Red;
            this.labMemo.Location = new Point(16, 0);
            this.labMemo.Margin =new Padding(0);
            this.labMemo.Name = "labMemo";
            this.labMemo.Padding = new Padding(16, 3, 0, 0);
            this.labMemo.Size = new System.Drawing.Size(1032, 40);
            this.labMemo.TabIndex = 0;
            this.labMemo.Text = "以下是投标人真实填写的界面，请仔细验证您制作的报价表是否符合要求！";
            this.labMemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // treeRenderer1
            // 
            this.treeRenderer1.FillTwoBackColor = true;
            this.treeRenderer1.IsShowGlyphs = false;
            this.treeRenderer1.IsShowLines = false;
            this.treeRenderer1.LittleRectangleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.treeRenderer1.LittleRectangleWidth = 5;
            this.treeRenderer1.Offset = new System.Drawing.Size(3, 0);
            this.treeRenderer1.UseTriangles = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "jpg.png");
            this.imageList1.Images.SetKeyName(1, "png.png");
            this.imageList1.Images.SetKeyName(2, "Add.png");
            this.imageList1.Images.SetKeyName(3, "bidFileDelete.png");
            this.imageList1.Images.SetKeyName(4, "Import.png");
            this.imageList1.Images.SetKeyName(5, "Bill.png");
            this.imageList1.Images.SetKeyName(6, "BusinessFile.png");
            this.imageList1.Images.SetKeyName(7, "EconomyFile.png");
            this.imageList1.Images.SetKeyName(8, "TechFile.png");
            this.imageList1.Images.SetKeyName(9, "pdf.png");
            this.imageList1.Images.SetKeyName(10, "doc.png");
            this.imageList1.Images.SetKeyName(11, "excel.png");
            this.imageList1.Images.SetKeyName(12, "addFiles.png");
            this.imageList1.Images.SetKeyName(13, "zip.png");
            this.imageList1.Images.SetKeyName(14, "EnterpriseQualification.png");
            this.imageList1.Images.SetKeyName(15, "bidAttacedTable.png");
            this.imageList1.Images.SetKeyName(16, "TreeCategory.png");
            this.imageList1.Images.SetKeyName(17, "NotImportFile.png");
            this.imageList1.Images.SetKeyName(18, "price.png");
            //
            // tlv_Navigation
            //
            this.tlv_Navigation.AllColumns.Add(this.olvColName);
            this.tlv_Navigation.AllColumns.Add(this.olvIsVerify);
            this.tlv_Navigation.AllowSelectNullItem = false;
            this.tlv_Navigation.BackColor = System.Drawing.SystemColors.Control;
            this.tlv_Navigation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlv_Navigation.CellEditUseWholeCell = false;
            this.tlv_Navigation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColName,
            this.olvIsVerify});
            this.tlv_Navigation.Dock = DockStyle.Left;
            this.tlv_Navigation.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tlv_Navigation.FullRowSelect = true;
            this.tlv_Navigation.GridLineStyle.HasBottomLine = false;
            this.tlv_Navigation.GridLineStyle.HasLeftLine = false;
            this.tlv_Navigation.GridLineStyle.HasRightLine = false;
            this.tlv_Navigation.GridLineStyle.HasTopLine = false;
            this.tlv_Navigation.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.tlv_Navigation.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlv_Navigation.HideSelection = false;
            this.tlv_Navigation.IsSimpleDragSource = true;
            this.tlv_Navigation.IsSimpleDropSink = true;
            this.tlv_Navigation.Location = new Point(1,70);
            this.tlv_Navigation.MinimumSize = new System.Drawing.Size(189, 489);
            this.tlv_Navigation.MultiSelect = false;
            this.tlv_Navigation.Name = "tlv_Navigation";
            this.tlv_Navigation.RowHeight = 35;
            this.tlv_Navigation.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlv_Navigation.SelectedForeColor = System.Drawing.Color.Black;
            this.tlv_Navigation.ShowGroups = false;
            this.tlv_Navigation.ShowImagesOnSubItems = true;
            this.tlv_Navigation.Size = new System.Drawing.Size(255, 513);
            this.tlv_Navigation.TabIndex = 3;
            this.tlv_Navigation.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlv_Navigation.UnfocusedSelectedForeColor = System.Drawing.Color.Black;
            this.tlv_Navigation.UseCellFormatEvents = true;
            this.tlv_Navigation.UseCompatibleStateImageBehavior = false;
            this.tlv_Navigation.View = System.Windows.Forms.View.Details;
            this.tlv_Navigation.VirtualMode = true;
            this.tlv_Navigation.BeforeSelectedIndexChanged += new ObjectListViewEx.ObjectListView.BeforeSelectedIndexChangeEventHandler(this.tlv_Navigation_BeforeSelectedIndexChanged);
            this.tlv_Navigation.SelectedIndexChanged += new System.EventHandler(this.tlv_Navigation_SelectedIndexChanged);
            //
            // olvColName
            //
            this.olvColName.AspectName = "Name";
            this.olvColName.FillsFreeSpace = true;
            this.olvColName.ForeColor = System.Drawing.Color.Empty;
            //
            // olvIsVerify
            //
            this.olvIsVerify.ForeColor = System.Drawing.Color.Empty;
            this.olvIsVerify.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::WELRITEC.BidPriceVerifyTool.Properties.Resources.tanhao;
            this.pictureBox1.Location = new Point(16, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 40);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1050, 585);
            this.Controls.Add(pnl_Edit);
            this.Controls.Add(tlv_Navigation);
            this.Controls.Add(pnl_Top);
            this.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimumSize = new System.Drawing.Size(1050, 585);
            this.Name = "FrmMain";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报价表验证工具";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmEdit_Load);
            this.pnl_Top.ResumeLayout(false);
            this.pnlSignUpSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlv_Navigation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
