/*
 * Shows a list of packs in one shared, scrollable user control that is reached through a lazily
 * created static instance. Callers pass a pack list and a show-type code to Init. Init disposes
 * the current rows and sets the tip header's visibility from the code. It then builds one
 * CtrlChangedPack per pack and sizes the control to fit the rows. The seven rows created in
 * InitializeComponent are placeholders that the first Init disposes.
 */
using Comm.Library.Log;

using WELRITEC.FormBase.Common;
using WELRITEC.FormBase.Controller;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using WELRITEC.ProjectService.Model;

namespace WELRITEC.FormBase.Controls.ChangePackInfos
{
    public class CtrlShowChangedPacks : UserControl
    {
        /// <summary>
        /// Stored by Init and read by GetCtrlChangedPack, so Init must set it before the rows are
        /// built.
        /// </summary>
        private List<PackInfo> _packInfos;


        #region 单例方法
        private static readonly object _obj = new object();
        private static CtrlShowChangedPacks instance = null;


        /// <summary>
        /// Every caller gets the same control, so calling Init from one caller replaces the rows
        /// that any other caller sees.
        /// </summary>
        public static CtrlShowChangedPacks Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new CtrlShowChangedPacks();
                    }
                }
                return instance;
            }
        }
        #endregion
        System.ComponentModel.IContainer components = null;
        public static List<Control> contrl = new List<Control>();

        private FlowLayoutPanel flowLayoutPanel1;
        private Comm.Controls.VCL.PanelEx pnlAddAttachment;
        private Comm.Controls.VCL.PanelEx pnlTip;
        private Label lblTip;

        /// <summary>
        /// Private, so Instance is the only way to get this control.
        /// </summary>
        private CtrlShowChangedPacks()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 状态控制
        /// </summary>
        /// <param name="packInfos">显示的列表</param>
        /// <param name="showType">需要配置控件的状态</param>
        public void Init(List<PackInfo> packInfos, string showType)
        {
            _packInfos = packInfos;
            // Disposing a child removes it from its parent's collection, so the loop walks
            // backwards to keep the remaining indices valid.
            for (int i = flowLayoutPanel1.Controls.Count - 1; i >= 0; i--)
            {
                flowLayoutPanel1.Controls[i].Dispose();
            }
            flowLayoutPanel1.Controls.Clear();
            //禁止横向滚动条  
            flowLayoutPanel1.WrapContents = false;
            flowLayoutPanel1.HorizontalScroll.Maximum = 0;
            flowLayoutPanel1.AutoScroll = true;

            // "01" shows the tip header with localized text; "00", null and any other value hide
            // it.
            if (showType == "00")
            {
                pnlTip.Visible = false;
            }
            else if (showType == "01")
            {
                pnlTip.Visible = true;
                LoadControlsLanguage();
            }
            else
            {
                pnlTip.Visible = false;
            }
            GetCtrlChangedPack();
        }
        private void LoadControlsLanguage()
        {
            // Looks up the text by the label's name and uses the given Chinese text as the
            // fallback.
            lblTip.Text = FormBaseConsts.GetLangHelperInstance().GetValueByKey(this.lblTip.Name, " 此招标文件包含以下标段：");
        }

        private void GetCtrlChangedPack()
        {
            try
            {

                // For a null or empty list, the panel stays empty and the control keeps its
                // previous height.
                if (_packInfos != null && _packInfos.Count > 0)
                {
                    int height = 0;
                    List<CtrlChangedPack> ctrlChangedPacks = new List<CtrlChangedPack>();
                    foreach (var packInfo in _packInfos)
                    {
                        var i = new CtrlChangedPack();
                        i.Init(packInfo);
                        ctrlChangedPacks.Add(i);
                        // Sums only the rows' own heights and leaves out their margins; for
                        // example, three 30-pixel rows give 90.
                        height += i.Height;
                    }

                    if (ctrlChangedPacks.Count > 0)
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            flowLayoutPanel1.Controls.AddRange(ctrlChangedPacks.ToArray());
                        }));

                        // Sets a floor of 254 pixels: 90 becomes 254, while ten 30-pixel rows give
                        // 300, which is kept.
                        if (height > 254)
                        {
                            this.Height = height;
                        }
                        else
                        {
                            this.Height = 254;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while building the rows is logged and swallowed, so the cleared
                // panel may be left partly filled.
                LogHelper.WriteLog("招标文件——显示变更标段失败！" + e.Message, e);
            }

        }

        /// <summary>
        /// Exist only for the designer layout; the first Init disposes them along with every other
        /// child of the panel.
        /// </summary>
        private CtrlChangedPack ctrlChangedPack1;
        private CtrlChangedPack ctrlChangedPack2;
        private CtrlChangedPack ctrlChangedPack3;
        private CtrlChangedPack ctrlChangedPack4;
        private CtrlChangedPack ctrlChangedPack5;
        private CtrlChangedPack ctrlChangedPack6;
        private CtrlChangedPack ctrlChangedPack7;

        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="disposing">true代表同时释放托管资源，false代表仅释放非托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base disposal also disposes the child controls, including the rows added by
            // Init.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器生成的方法，设置设计自动生成控件初始属性
        /// </summary>
        private void InitializeComponent()
        {
            flowLayoutPanel1 = new FlowLayoutPanel();
            ctrlChangedPack1 = new CtrlChangedPack();
            ctrlChangedPack2 = new CtrlChangedPack();
            ctrlChangedPack3 = new CtrlChangedPack();
            ctrlChangedPack4 = new CtrlChangedPack();
            ctrlChangedPack5 = new CtrlChangedPack();
            ctrlChangedPack6 = new CtrlChangedPack();
            ctrlChangedPack7 = new CtrlChangedPack();
            pnlAddAttachment = new Comm.Controls.VCL.PanelEx();
            pnlTip = new Comm.Controls.VCL.PanelEx();
            lblTip = new Label();
            flowLayoutPanel1.SuspendLayout();
            pnlAddAttachment.SuspendLayout();
            pnlTip.SuspendLayout();
            SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoScroll = true;
            flowLayoutPanel1.Controls.Add(ctrlChangedPack1);
            flowLayoutPanel1.Controls.Add(ctrlChangedPack2);
            flowLayoutPanel1.Controls.Add(ctrlChangedPack3);
            flowLayoutPanel1.Controls.Add(ctrlChangedPack4);
            flowLayoutPanel1.Controls.Add(ctrlChangedPack5);
            flowLayoutPanel1.Controls.Add(ctrlChangedPack6);
            flowLayoutPanel1.Controls.Add(ctrlChangedPack7);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Padding = new Padding(12, 0, 12, 0);
            flowLayoutPanel1.Size = new System.Drawing.Size(251, 248);
            flowLayoutPanel1.TabIndex = 0;
            // 
            // ctrlChangedPack1
            // 
            ctrlChangedPack1.BackColor = System.Drawing.Color.White;
            ctrlChangedPack1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ctrlChangedPack1.Location = new System.Drawing.Point(15, 4);
            ctrlChangedPack1.Margin = new Padding(3, 4, 3, 4);
            ctrlChangedPack1.Name = "ctrlChangedPack1";
            ctrlChangedPack1.Size = new System.Drawing.Size(216, 30);
            ctrlChangedPack1.TabIndex = 0;
            // 
            // ctrlChangedPack2
            // 
            ctrlChangedPack2.BackColor = System.Drawing.Color.White;
            ctrlChangedPack2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ctrlChangedPack2.Location = new System.Drawing.Point(15, 42);
            ctrlChangedPack2.Margin = new Padding(3, 4, 3, 4);
            ctrlChangedPack2.Name = "ctrlChangedPack2";
            ctrlChangedPack2.Size = new System.Drawing.Size(216, 30);
            ctrlChangedPack2.TabIndex = 1;
            // 
            // ctrlChangedPack3
            // 
            ctrlChangedPack3.BackColor = System.Drawing.Color.White;
            ctrlChangedPack3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ctrlChangedPack3.Location = new System.Drawing.Point(15, 80);
            ctrlChangedPack3.Margin = new Padding(3, 4, 3, 4);
            ctrlChangedPack3.Name = "ctrlChangedPack3";
            ctrlChangedPack3.Size = new System.Drawing.Size(216, 30);
            ctrlChangedPack3.TabIndex = 2;
            // 
            // ctrlChangedPack4
            // 
            ctrlChangedPack4.BackColor = System.Drawing.Color.White;
            ctrlChangedPack4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ctrlChangedPack4.Location = new System.Drawing.Point(15, 118);
            ctrlChangedPack4.Margin = new Padding(3, 4, 3, 4);
            ctrlChangedPack4.Name = "ctrlChangedPack4";
            ctrlChangedPack4.Size = new System.Drawing.Size(216, 30);
            ctrlChangedPack4.TabIndex = 3;
            // 
            // ctrlChangedPack5
            // 
            ctrlChangedPack5.BackColor = System.Drawing.Color.White;
            ctrlChangedPack5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ctrlChangedPack5.Location = new System.Drawing.Point(15, 156);
            ctrlChangedPack5.Margin = new Padding(3, 4, 3, 4);
            ctrlChangedPack5.Name = "ctrlChangedPack5";
            ctrlChangedPack5.Size = new System.Drawing.Size(216, 30);
            ctrlChangedPack5.TabIndex = 4;
            // 
            // ctrlChangedPack6
            // 
            ctrlChangedPack6.BackColor = System.Drawing.Color.White;
            ctrlChangedPack6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ctrlChangedPack6.Location = new System.Drawing.Point(15, 194);
            ctrlChangedPack6.Margin = new Padding(3, 4, 3, 4);
            ctrlChangedPack6.Name = "ctrlChangedPack6";
            ctrlChangedPack6.Size = new System.Drawing.Size(216, 30);
            ctrlChangedPack6.TabIndex = 5;
            // 
            // ctrlChangedPack7
            // 
            ctrlChangedPack7.BackColor = System.Drawing.Color.White;
            ctrlChangedPack7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ctrlChangedPack7.Location = new System.Drawing.Point(237, 4);
            ctrlChangedPack7.Margin = new Padding(3, 4, 3, 4);
            ctrlChangedPack7.Name = "ctrlChangedPack7";
            ctrlChangedPack7.Size = new System.Drawing.Size(216, 30);
            ctrlChangedPack7.TabIndex = 6;
            // 
            // CtrlShowChangedPacks
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.White;
            Controls.Add(pnlAddAttachment);
            Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Margin = new Padding(3, 4, 3, 4);
            Name = "CtrlShowChangedPacks";
            Size = new System.Drawing.Size(253, 250);
            flowLayoutPanel1.ResumeLayout(false);
            pnlAddAttachment.ResumeLayout(false);
            pnlTip.ResumeLayout(false);
            ResumeLayout(false);
            // 
            // pnlAddAttachment
            // 
            pnlAddAttachment.BackColor = System.Drawing.Color.White;
            pnlAddAttachment.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = System.Drawing.Color.LightGray,
                LineWidth = 1F,
            };
            pnlAddAttachment.Controls.Add(flowLayoutPanel1);
            pnlAddAttachment.Controls.Add(pnlTip);
            pnlAddAttachment.Dock = DockStyle.Fill;
            pnlAddAttachment.Location = new System.Drawing.Point(0, 0);
            pnlAddAttachment.Name = "pnlAddAttachment";
            pnlAddAttachment.Padding = new Padding(1);
            pnlAddAttachment.Size = new System.Drawing.Size(253, 250);
            pnlAddAttachment.TabIndex = 35;
            // 
            // pnlTip
            // 
            pnlTip.BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle
            {
                LineColor = System.Drawing.Color.LightGray,
                LineWidth = 1F,
                ShowLeftLine = false,
                ShowRightLine = false,
                ShowTopLine = false
            };
            pnlTip.Controls.Add(lblTip);
            pnlTip.Dock = DockStyle.Top;
            pnlTip.Location = new System.Drawing.Point(1, 1);
            pnlTip.Name = "pnlTip";
            pnlTip.Size = new System.Drawing.Size(251, 26);
            pnlTip.TabIndex = 1;
            // 
            // lblTip
            // 
            lblTip.AutoSize = true;
            lblTip.Location = new System.Drawing.Point(2, 5);
            lblTip.Name = "lblTip";
            lblTip.Size = new System.Drawing.Size(43, 17);
            lblTip.TabIndex = 1;
            lblTip.Text = "label1";
        }
    }
}
