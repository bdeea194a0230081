/*
 * A WinForms user control with a left menu of four labels and a content area (panelRound) to its
 * right. Clicking a label greys every label, highlights the clicked one, disposes the current view
 * and docks a new child view in panelRound. Each child's events are re-raised through this
 * control's own events, so the host receives apply ids and navigation requests. The constructor
 * picks the first view by matching its argument against the labels' Tag values. From the
 * my-expert-library view, a see-library view can temporarily replace it; the original is parked in
 * a hidden panel until the see-library view signals to return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ExpertLib.Views
{
    public class CtrlExpertLibservice : UserControl
    {
        /// <summary>
        /// The label clicked most recently. The hover handlers skip this label so that its
        /// highlight colour survives mouse enter and leave.
        /// </summary>
        private System.Windows.Forms.Label _cutrrentSelected;
        #region 委托
        public event btnResultserviceDelegate btnResultserviceDelegateEvent;//抽取结果查看
        public delegate void btnResultserviceDelegate(string applyid);

        public event btnPrintserviceDelegate btnPrintserviceDelegateEvent;//专家名单打印
        public delegate void btnPrintserviceDelegate(string applyid);

        /// <summary>
        /// Each menu click raises this at level 1, with the clicked label's Tag as the only
        /// parameter. Child views' own navigation requests reach it unchanged through AddNav.
        /// </summary>
        public event NavOperate EventNav;
        public delegate void NavOperate(string labelText, string MethodName, List<object> Parameters, int Level);

        public event CtrlCreateApplyDelegate CtrlCreateApplyDelegateEvent;//创建抽取申请
        public delegate void CtrlCreateApplyDelegate();

        public event CtrlExpertLibserviceEdierDelegate CtrlExpertLibserviceEdierDelegateEvent;//编辑申请
        public delegate void CtrlExpertLibserviceEdierDelegate(string applyid);

        public event CtrlviewDelegate CtrlviewDelegateEvent;//查看申请
        public delegate void CtrlviewDelegate(string applyid);
        #endregion
        public int ApplyPageNo = 0;

        /// <summary>
        /// If no label's Tag equals the tag argument, no view is loaded and no label is
        /// highlighted. Subscribers cannot exist yet, so the EventNav call inside the initial click
        /// handler is skipped.
        /// </summary>
        public CtrlExpertLibservice(string tag)
        {
            InitializeComponent();
            InitializeUI(tag);
        }
        /// <summary>
        /// 通过lable标记
        /// </summary>
        /// <param name="str"></param>
        private void InitializeUI(string str)
        {
            // The foreach casts every child of the table to Label, so adding any other control
            // type there would throw InvalidCastException. The four Tag values are distinct, so at
            // most one label is clicked.
            foreach (Label btn in tableLayoutPanel.Controls)
            {
                if (btn.Tag != null)
                {
                    if (btn.Tag.ToString() == str)
                    {
                        callOnClick(btn);
                    }
                }
            }
        }

        private void callOnClick(Label btn)
        {
            Type T = typeof(System.Windows.Forms.Label);
            // Label.OnClick is protected, so it is invoked through reflection. It raises Click as
            // a real click would, which runs the matching handler with the label as sender.
            T.GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke((object)btn, new object[] { System.EventArgs.Empty });
        }
        /// <summary>
        /// 抽取申请
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labextractApply_Click(object sender, EventArgs e)
        {
            // The steps run in order: reset all label colours, highlight this label, and dispose
            // the old view before the new one is added. panelRound therefore holds exactly one
            // view afterwards.
            changelabColor();
            labExtractApply.BackColor = Color.FromArgb(0, 153, 204);
            clearPanelRound();
            ExpertLib.Views.ExtractInfo.CtrlExtractApply ctrlExtractApply = new ExtractInfo.CtrlExtractApply();
            ctrlExtractApply.btnEdierDelegateEvent += ctrlExtractApply_btnEdierDelegateEvent;
            ctrlExtractApply.btnViewDelegateEvent += ctrlExtractApply_btnViewDelegateEvent;
            ctrlExtractApply.EventNav += this.AddNav;
            ctrlExtractApply.Dock = DockStyle.Fill;
            panelRound.Controls.Add(ctrlExtractApply);
            if (EventNav != null)
            {
                List<object> PRM = new List<object>();
                PRM.Add(labExtractApply.Tag.ToString());
                EventNav("抽取申请管理", "ctrlExpertExtract_btnDelegateEvent", PRM, 1);
            }
            _cutrrentSelected = sender as Label;       
        }
        /// <summary>
        /// 添加导航
        /// </summary>
        /// <param name="labelText"></param>
        /// <param name="MethodName"></param>
        /// <param name="Parameters"></param>
        /// <param name="Level"></param>
        public void AddNav(string labelText, string MethodName, List<object> Parameters, int Level)
        {
            if (EventNav != null)
            {
                EventNav(labelText, MethodName, Parameters, Level);
            }        
        }

        private void ctrlExtractApply_btnViewDelegateEvent(string applyid)
        {
            if (CtrlviewDelegateEvent != null)
            {
                CtrlviewDelegateEvent(applyid);
            }
        }

        /// <summary>
        /// A null or empty applyid is treated as a request to create a new application. Any other
        /// value is forwarded as an edit of that application.
        /// </summary>
        private void ctrlExtractApply_btnEdierDelegateEvent(string applyid)
        {
            if (!string.IsNullOrEmpty(applyid))
            {
                if (CtrlExpertLibserviceEdierDelegateEvent != null)
                {
                    CtrlExpertLibserviceEdierDelegateEvent(applyid);
                }
            }
            else
            {
                if (CtrlCreateApplyDelegateEvent != null)
                {
                    CtrlCreateApplyDelegateEvent();
                }
            }
        }
        /// <summary>
        /// 抽取结果查看
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labextractResult_Click(object sender, EventArgs e)
        {
            changelabColor();
            labExtractResult.BackColor = Color.FromArgb(0, 153, 204);
            clearPanelRound();
            ExpertLib.Views.ExtractInfo.CtrlExtractResult ctrlExtractResult = new ExtractInfo.CtrlExtractResult();
            ctrlExtractResult.btnResultDelegateEvent += ctrlExtractResult_btnResultDelegateEvent;
            ctrlExtractResult.EventNav += this.AddNav;
            ctrlExtractResult.Dock = DockStyle.Fill;
            panelRound.Controls.Add(ctrlExtractResult);
            if (EventNav != null)
            {
                List<object> PRM = new List<object>();
                PRM.Add(labExtractResult.Tag.ToString());
                EventNav("抽取结果查看", "ctrlExpertExtract_btnDelegateEvent", PRM, 1);
            }
            _cutrrentSelected = sender as Label;
        }
        private void ctrlExtractResult_btnResultDelegateEvent(string applyid)
        {
            if (btnResultserviceDelegateEvent != null)
            {
                btnResultserviceDelegateEvent(applyid);
            }
        }
        /// <summary>
        /// 专家名单打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labExpertPrint_Click(object sender, EventArgs e)
        {
            changelabColor();
            labExpertPrint.BackColor = Color.FromArgb(0, 153, 204);
            clearPanelRound();
            ExpertLib.Views.ExtractInfo.CtrlExtractPrint ctrlExtractPrint = new ExtractInfo.CtrlExtractPrint();
            ctrlExtractPrint.btnPrintDelegateEvent += ctrlExtractPrint_btnPrintDelegateEvent;
            ctrlExtractPrint.EventNav += this.AddNav;
            ctrlExtractPrint.Dock = DockStyle.Fill;
            panelRound.Controls.Add(ctrlExtractPrint);
            if (EventNav != null)
            {
                List<object> PRM = new List<object>();
                PRM.Add(labExpertPrint.Tag.ToString());
                EventNav("专家名单打印", "ctrlExpertExtract_btnDelegateEvent", PRM, 1);
            }
            _cutrrentSelected = sender as Label;
        }

        private void ctrlExtractPrint_btnPrintDelegateEvent(string applyid)
        {
            if (btnPrintserviceDelegateEvent != null)
            {
                btnPrintserviceDelegateEvent(applyid);
            }
        }

        /// <summary>
        /// Holds the my-expert-library view, undisposed, while a see-library view occupies
        /// panelRound. It is disposed on the next swap or when this control is disposed.
        /// </summary>
        private Panel panelMyExpertLibrarytemp;
       /// <summary>
       /// 我的专家库
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void labMyExpertLib_Click(object sender, EventArgs e)
        {
            changelabColor();
            labMyExpertLib.BackColor = Color.FromArgb(0, 153, 204);
            clearPanelRound();
            CtrlMyExpertLibrary ctrlMyExpertLibrary = new CtrlMyExpertLibrary();
            ctrlMyExpertLibrary.SeeLibraryDelegateEvent += ctrlMyExpertLibrary_SeeLibraryDelegateEvent;
            ctrlMyExpertLibrary.isopenDelegateEvent += ctrlMyExpertLibrary_isopenDelegateEvent;
            // The data is loaded before the view is added to panelRound.
            ctrlMyExpertLibrary.LoadData();
            ctrlMyExpertLibrary.Dock = DockStyle.Fill;
            panelRound.Controls.Add(ctrlMyExpertLibrary);
            if (EventNav != null)
            {
                List<object> PRM = new List<object>();
                PRM.Add(labMyExpertLib.Tag.ToString());
                EventNav("我的专家库", "ctrlExpertExtract_btnDelegateEvent", PRM, 1);
            }
            _cutrrentSelected = sender as Label;
        }

        #region 事件
        /// <summary>
        /// Enables or disables the other three menu labels. The my-expert-library label itself is
        /// left untouched, and the disabled state persists until this event fires again.
        /// </summary>
        private void ctrlMyExpertLibrary_isopenDelegateEvent(bool isopen)
        {
            labExtractApply.Enabled = isopen;
            labExtractResult.Enabled = isopen;
            labExpertPrint.Enabled = isopen;

        }
        /// <summary>
        /// Requires panelRound to hold at least one control; otherwise Controls[0] throws. Adding
        /// that view to the temp panel removes it from panelRound, keeping its state instead of
        /// disposing it. Any earlier temp panel is disposed first, along with whatever it still
        /// held.
        /// </summary>
        private void ctrlMyExpertLibrary_SeeLibraryDelegateEvent()
        {
            if (panelMyExpertLibrarytemp != null)
            {
                panelMyExpertLibrarytemp.Dispose();
            }
            panelMyExpertLibrarytemp = new Panel();
            panelMyExpertLibrarytemp.Visible = false;
            panelMyExpertLibrarytemp.Dock = DockStyle.Fill;
            panelMyExpertLibrarytemp.Controls.Add(panelRound.Controls[0]);
            panelRound.Controls.Clear();
            ExpertLib.Views.controls.CtrlSeeLib c = new ExpertLib.Views.controls.CtrlSeeLib();
            c.CtrlSeeLibDelegateEvent += ctrlSeeLib_CtrlSeeLibDelegateEvent;
            c.Dock = DockStyle.Fill;
            panelRound.Controls.Add(c);
        }
        /// <summary>
        /// Removes the see-library view and moves the parked view back into panelRound. The removed
        /// controls are disposed later through BeginInvoke, because this handler runs inside an
        /// event raised by the control being removed. The emptied temp panel stays allocated.
        /// </summary>
        private void ctrlSeeLib_CtrlSeeLibDelegateEvent()
        {
            Control[] old = new Control[panelRound.Controls.Count];
            panelRound.Controls.CopyTo(old, 0);
            panelRound.Controls.Clear();
            BeginInvoke((MethodInvoker)delegate
            {
                foreach (Control ctrl in old)
                    ctrl.Dispose();
            });
            panelRound.Controls.Add(panelMyExpertLibrarytemp.Controls[0]);
        }
        #endregion

        /// <summary>
        /// The controls are copied out before Clear, since the collection is empty afterwards.
        /// Unlike the see-library swap, these controls are disposed immediately.
        /// </summary>
        private void clearPanelRound()
        {
            Control[] old = new Control[panelRound.Controls.Count];
            panelRound.Controls.CopyTo(old, 0);
            panelRound.Controls.Clear();
            foreach (Control ctrl in old)
                ctrl.Dispose();
        }

        /// <summary>
        /// 切换lable的颜色
        /// </summary>
        private void changelabColor()
        {
            // Greys every control in the table, including disabled labels and the one about to be
            // highlighted.
            for (int i = 0; i < tableLayoutPanel.Controls.Count; i++)
                tableLayoutPanel.Controls[i].BackColor = Color.DimGray;
        }
        /// <summary>
        /// 离开设置颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labExtractResult_MouseLeave(object sender, EventArgs e)
        {
            // Shared MouseLeave handler for all four labels: it restores grey unless the label is
            // the current selection.
            if ((sender as Label) != _cutrrentSelected)
            {
                (sender as Label).BackColor = Color.DimGray;
            }
        }

        private void labExtractApply_MouseEnter(object sender, EventArgs e)
        {
            // Shared MouseEnter handler: it applies a lighter hover blue, leaving the selected
            // label's (0, 153, 204) highlight unchanged.
            if ((sender as Label) != _cutrrentSelected)
            {
                (sender as Label).BackColor = Color.FromArgb(13, 173, 243);
            }
        }

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The parked temp panel is not a child of this control, so it is disposed here explicitly.
        /// Views inside panelRound are disposed by the base class as child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && panelMyExpertLibrarytemp != null)
            {
                panelMyExpertLibrarytemp.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 201-pixel menu on the left with four 47-pixel rows, a 12-pixel
        /// spacer, and panelRound filling the rest. Each label's Tag equals its Name, which is what
        /// InitializeUI compares against. All labels share the two hover handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labMyExpertLib = new System.Windows.Forms.Label();
            this.labExtractResult = new System.Windows.Forms.Label();
            this.labExtractApply = new System.Windows.Forms.Label();
            this.labExpertPrint = new System.Windows.Forms.Label();
            this.panelRound = new Comm.Controls.VCL.PanelRound();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelEx3.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(210, 210, 210);
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx3.Controls.Add(this.tableLayoutPanel);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(201, 530);
            this.panelEx3.TabIndex = 88;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.labMyExpertLib, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.labExtractResult, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.labExtractApply, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labExpertPrint, 0, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(201, 530);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // labMyExpertLib
            // 
            this.labMyExpertLib.BackColor = System.Drawing.Color.DimGray;
            this.labMyExpertLib.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labMyExpertLib.Dock = System.Windows.Forms.DockStyle.Top;
            this.labMyExpertLib.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labMyExpertLib.ForeColor = System.Drawing.Color.White;
            this.labMyExpertLib.Location = new System.Drawing.Point(0, 141);
            this.labMyExpertLib.Margin = new System.Windows.Forms.Padding(0);
            this.labMyExpertLib.Name = "labMyExpertLib";
            this.labMyExpertLib.Size = new System.Drawing.Size(201, 46);
            this.labMyExpertLib.TabIndex = 3;
            this.labMyExpertLib.Tag = "labMyExpertLib";
            this.labMyExpertLib.Text = "我的专家库";
            this.labMyExpertLib.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labMyExpertLib.Click += new System.EventHandler(this.labMyExpertLib_Click);
            this.labMyExpertLib.MouseEnter += new System.EventHandler(this.labExtractApply_MouseEnter);
            this.labMyExpertLib.MouseLeave += new System.EventHandler(this.labExtractResult_MouseLeave);
            // 
            // labExtractResult
            // 
            this.labExtractResult.BackColor = System.Drawing.Color.DimGray;
            this.labExtractResult.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labExtractResult.Dock = System.Windows.Forms.DockStyle.Top;
            this.labExtractResult.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labExtractResult.ForeColor = System.Drawing.Color.White;
            this.labExtractResult.Location = new System.Drawing.Point(0, 47);
            this.labExtractResult.Margin = new System.Windows.Forms.Padding(0);
            this.labExtractResult.Name = "labExtractResult";
            this.labExtractResult.Size = new System.Drawing.Size(201, 46);
            this.labExtractResult.TabIndex = 1;
            this.labExtractResult.Tag = "labExtractResult";
            this.labExtractResult.Text = "抽取结果查看";
            this.labExtractResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labExtractResult.Click += new System.EventHandler(this.labextractResult_Click);
            this.labExtractResult.MouseEnter += new System.EventHandler(this.labExtractApply_MouseEnter);
            this.labExtractResult.MouseLeave += new System.EventHandler(this.labExtractResult_MouseLeave);
            // 
            // labExtractApply
            // 
            this.labExtractApply.BackColor = System.Drawing.Color.DimGray;
            this.labExtractApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labExtractApply.Dock = System.Windows.Forms.DockStyle.Top;
            this.labExtractApply.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labExtractApply.ForeColor = System.Drawing.Color.White;
            this.labExtractApply.Location = new System.Drawing.Point(0, 0);
            this.labExtractApply.Margin = new System.Windows.Forms.Padding(0);
            this.labExtractApply.Name = "labExtractApply";
            this.labExtractApply.Size = new System.Drawing.Size(201, 46);
            this.labExtractApply.TabIndex = 0;
            this.labExtractApply.Tag = "labExtractApply";
            this.labExtractApply.Text = "抽取申请管理";
            this.labExtractApply.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labExtractApply.Click += new System.EventHandler(this.labextractApply_Click);
            this.labExtractApply.MouseEnter += new System.EventHandler(this.labExtractApply_MouseEnter);
            this.labExtractApply.MouseLeave += new System.EventHandler(this.labExtractResult_MouseLeave);
            // 
            // labExpertPrint
            // 
            this.labExpertPrint.BackColor = System.Drawing.Color.DimGray;
            this.labExpertPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labExpertPrint.Dock = System.Windows.Forms.DockStyle.Top;
            this.labExpertPrint.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labExpertPrint.ForeColor = System.Drawing.Color.White;
            this.labExpertPrint.Location = new System.Drawing.Point(0, 94);
            this.labExpertPrint.Margin = new System.Windows.Forms.Padding(0);
            this.labExpertPrint.Name = "labExpertPrint";
            this.labExpertPrint.Size = new System.Drawing.Size(201, 46);
            this.labExpertPrint.TabIndex = 2;
            this.labExpertPrint.Tag = "labExpertPrint";
            this.labExpertPrint.Text = "专家名单打印";
            this.labExpertPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labExpertPrint.Click += new System.EventHandler(this.labExpertPrint_Click);
            this.labExpertPrint.MouseEnter += new System.EventHandler(this.labExtractApply_MouseEnter);
            this.labExpertPrint.MouseLeave += new System.EventHandler(this.labExtractResult_MouseLeave);
            // 
            // panelRound
            // 
            this.panelRound.BackColor = System.Drawing.Color.FromArgb(240, 248, 245);
            this.panelRound.BorderColor = System.Drawing.Color.FromArgb(174, 235, 255);
            this.panelRound.BorderLineWidth = 1;
            this.panelRound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRound.Location = new System.Drawing.Point(213, 0);
            this.panelRound.Name = "panelRound";
            this.panelRound.Padding = new System.Windows.Forms.Padding(10);
            this.panelRound.Radius = 20;
            this.panelRound.RoundBackColor = System.Drawing.Color.FromArgb(240, 248, 245);
            this.panelRound.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panelRound.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRound.Size = new System.Drawing.Size(983, 530);
            this.panelRound.TabIndex = 89;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(201, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(12, 530);
            this.panel1.TabIndex = 0;
            // 
            // CtrlExpertLibservice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(237, 246, 253);
            this.Controls.Add(this.panelRound);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelEx3);
            this.Name = "CtrlExpertLibservice";
            this.Size = new System.Drawing.Size(1196, 530);
            this.panelEx3.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Label labMyExpertLib;
        private System.Windows.Forms.Label labExpertPrint;
        private System.Windows.Forms.Label labExtractResult;
        private System.Windows.Forms.Label labExtractApply;
        private Comm.Controls.VCL.PanelRound panelRound;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        #endregion
    }
}
