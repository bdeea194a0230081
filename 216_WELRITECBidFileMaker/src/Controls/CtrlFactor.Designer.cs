using System;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BidFileMaker.Common;
using WELRITEC.BidFileMaker.Properties;
using WELRITEC.BaseModel;

namespace WELRITEC.BidFileMaker.Controls
{
    partial class CtrlFactor
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public class TreeRenderEx : ObjectListViewEx.TreeListView.TreeRenderer
        {
            public TreeRenderEx() : base() { }
            protected override void DrawTextGdi(System.Drawing.Graphics g, System.Drawing.Rectangle r, string txt)
            {
                //Point at this Branch for the item under test
                if (this.Branch.Level == 0) //This test if the Branch is a Root
                {
                    System.Drawing.Font oldFont = this.Font;
                    using (System.Drawing.Font boldFont = new System.Drawing.Font(oldFont, System.Drawing.FontStyle.Bold))
                    {
                        this.Font = boldFont;
                        try
                        {
                            base.DrawTextGdi(g, r, txt);
                        }
                        finally
                        {
                            this.Font = oldFont;
                        }
                    }
                    return;
                }
                base.DrawTextGdi(g, r, txt);
            }
        }

        [Serializable, FlagsAttribute, System.Runtime.InteropServices.ComVisible(true)]
        public enum OLVActionType
        {
            MarkPoint = 0x02,
            BandFactor = 0x04,
            EditPointName = 0x08,
            NoBandFactor = 0x0010,
            None = 0x0400,
        }

        [Serializable, FlagsAttribute, System.Runtime.InteropServices.ComVisible(true)]
        public enum OLVNodeType
        {
            None = 0x0,
            Root = 0x01,
            Category = 0x02,//类别
            EvalFactor = 0x0003,
            RespItem = 0x004,
            NoRespItem = 0x005,
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.tlvEvalFactor = new ObjectListViewEx.TreeListView();
            this.olvData = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.olvAction = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.menuDelBand = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miDelRespItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyName = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMemo = new Comm.Controls.VCL.PanelEx();
            this.lblFactorName = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtFactorRemark = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.tlvEvalFactor)).BeginInit();
            this.menuDelBand.SuspendLayout();
            this.pnlMemo.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlvEvalFactor
            // 
            this.tlvEvalFactor.AllColumns.Add(this.olvData);
            this.tlvEvalFactor.AllColumns.Add(this.olvAction);
            this.tlvEvalFactor.AllowSelectNullItem = false;
            this.tlvEvalFactor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvEvalFactor.CellEditTabChangesRows = true;
            this.tlvEvalFactor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvData,
            this.olvAction});
            this.tlvEvalFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvEvalFactor.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tlvEvalFactor.FullRowSelect = true;
            this.tlvEvalFactor.GridLineStyle.HasLeftLine = false;
            this.tlvEvalFactor.GridLineStyle.HasRightLine = false;
            this.tlvEvalFactor.GridLineStyle.HasTopLine = false;
            this.tlvEvalFactor.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.tlvEvalFactor.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvEvalFactor.HideSelection = false;
            this.tlvEvalFactor.Location = new System.Drawing.Point(0, 0);
            this.tlvEvalFactor.Margin = new System.Windows.Forms.Padding(0);
            this.tlvEvalFactor.Name = "tlvEvalFactor";
            this.tlvEvalFactor.OwnerDraw = true;
            this.tlvEvalFactor.RowHeight = 28;
            this.tlvEvalFactor.ShowGroups = false;
            this.tlvEvalFactor.ShowImagesOnSubItems = true;
            this.tlvEvalFactor.Size = new System.Drawing.Size(215, 315);
            this.tlvEvalFactor.TabIndex = 0;
            this.tlvEvalFactor.UseCompatibleStateImageBehavior = false;
            this.tlvEvalFactor.UseHotItem = true;
            this.tlvEvalFactor.View = System.Windows.Forms.View.Details;
            this.tlvEvalFactor.VirtualMode = true;
            this.tlvEvalFactor.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.tlvEvalFactor_CellEditFinishing);
            this.tlvEvalFactor.CellEditValidating += new ObjectListViewEx.CellEditEventHandler(this.tlvEvalFactor_CellEditValidating);
            this.tlvEvalFactor.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlv_CellClick);
            this.tlvEvalFactor.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlv_CellOver);
            this.tlvEvalFactor.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.tlvEvalFactor_CellToolTipShowing);
            this.tlvEvalFactor.SelectedIndexChanged += new System.EventHandler(this.tlv_SelectedIndexChanged);
            this.tlvEvalFactor.Leave += new System.EventHandler(this.tlv_Leave);
            this.tlvEvalFactor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlv_MouseClick);
            this.tlvEvalFactor.MouseLeave += new System.EventHandler(this.tlv_MouseLeave);
            this.tlvEvalFactor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tlv_MouseMove);
            // 
            // olvData
            // 
            this.olvData.AspectName = "NameWithScore";
            this.olvData.CellPadding = null;
            this.olvData.FillsFreeSpace = true;
            this.olvData.Width = 160;
            // 
            // olvAction
            // 
            this.olvAction.CellPadding = null;
            this.olvAction.Width = 65;
            // 
            // menuDelBand
            // 
            this.menuDelBand.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDelRespItem,
            this.modifyName});
            this.menuDelBand.Name = "menuDelBand";
            this.menuDelBand.Size = new System.Drawing.Size(125, 48);
            this.menuDelBand.Text = "删除绑定";
            this.menuDelBand.Opening += new System.ComponentModel.CancelEventHandler(this.menuDelBand_Opening);
            // 
            // miDelRespItem
            // 
            this.miDelRespItem.Name = "miDelRespItem";
            this.miDelRespItem.Size = new System.Drawing.Size(124, 22);
            this.miDelRespItem.Text = "删除绑定";
            this.miDelRespItem.Click += new System.EventHandler(this.meDelRespItem_Click);
            // 
            // modifyName
            // 
            this.modifyName.Name = "modifyName";
            this.modifyName.Size = new System.Drawing.Size(124, 22);
            this.modifyName.Text = "修改名称";
            this.modifyName.Click += new System.EventHandler(this.modifyName_Click);
            // 
            // pnlMemo
            // 
            this.pnlMemo.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.Silver;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            this.pnlMemo.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMemo.Controls.Add(this.lblFactorName);
            this.pnlMemo.Controls.Add(this.panel3);
            this.pnlMemo.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlMemo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMemo.Location = new System.Drawing.Point(0, 315);
            this.pnlMemo.Name = "pnlMemo";
            this.pnlMemo.Size = new System.Drawing.Size(215, 88);
            this.pnlMemo.TabIndex = 6;
            // 
            // lblFactorName
            // 
            this.lblFactorName.AutoEllipsis = true;
            this.lblFactorName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFactorName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblFactorName.Location = new System.Drawing.Point(0, 0);
            this.lblFactorName.Name = "lblFactorName";
            this.lblFactorName.Size = new System.Drawing.Size(215, 21);
            this.lblFactorName.TabIndex = 0;
            this.lblFactorName.Text = "评审标准";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtFactorRemark);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(215, 64);
            this.panel3.TabIndex = 1;
            // 
            // txtFactorRemark
            // 
            this.txtFactorRemark.BackColor = System.Drawing.Color.White;
            this.txtFactorRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFactorRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFactorRemark.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFactorRemark.Location = new System.Drawing.Point(0, 0);
            this.txtFactorRemark.Multiline = true;
            this.txtFactorRemark.Name = "txtFactorRemark";
            this.txtFactorRemark.ReadOnly = true;
            this.txtFactorRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtFactorRemark.Size = new System.Drawing.Size(215, 64);
            this.txtFactorRemark.TabIndex = 2;
            // 
            // CtrlFactor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlvEvalFactor);
            this.Controls.Add(this.pnlMemo);
            this.Name = "CtrlFactor";
            this.Size = new System.Drawing.Size(215, 403);
            ((System.ComponentModel.ISupportInitialize)(this.tlvEvalFactor)).EndInit();
            this.menuDelBand.ResumeLayout(false);
            this.pnlMemo.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public ObjectListViewEx.TreeListView tlvEvalFactor;
        private ObjectListViewEx.OLVColumn olvData;
        private ObjectListViewEx.OLVColumn olvAction;
        public System.Windows.Forms.ContextMenuStrip menuDelBand;
        private Comm.Controls.VCL.PanelEx pnlMemo;
        private System.Windows.Forms.Label lblFactorName;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtFactorRemark;
        private System.Windows.Forms.ToolStripMenuItem modifyName;
        private System.Windows.Forms.ToolStripMenuItem miDelRespItem;
    }
}
