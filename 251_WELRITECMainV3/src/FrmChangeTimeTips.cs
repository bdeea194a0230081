/*
 * Shows a small skinned notice that tells the user how far the system clock is from network time,
 * and offers a link that opens the Windows Date and Time settings. The caller passes the clock
 * difference as a TimeSpan. The constructor builds the controls first, then replaces the
 * designer's sample text in labTips with a message in days or hours.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SkinForm.FormUI;
using Comm.Controls.VCL;

namespace WELRITEC.MainV3
{
    public class FrmChangeTimeTips : FrmSkin
    {
        #region 控件

        private PanelEx panelEx1;
        private Label labTips;
        private Label labchargeTime;
        private PanelEx panelEx2;
        private PictureBox pictureBox1;

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmChangeTimeTips(TimeSpan Dvalue)
        {
            // This must run first, because labTips is only created here; setting its text before
            // this call would throw a NullReferenceException.
            InitializeComponent();

            //系统时间与网络时间相差24个小时以上
            if (Math.Abs(Dvalue.TotalHours) >= 24)
            {
                // A positive span means the system clock is ahead, and "f0" rounds to whole days:
                // for example, 40 hours is 1.67 days and shows as 2.
                if (Dvalue.TotalHours > 0) //系统时间快
                {
                    labTips.Text = string.Format("您的系统时间比网络时间快了{0}天，请更改日期和时间！", Dvalue.TotalDays.ToString("f0"));
                }
                else //系统时间慢
                {
                    // Math.Abs turns the negative span into a positive count: for example, -50
                    // hours is 2.08 days and shows as 2.
                    labTips.Text = string.Format("您的系统时间比网络时间慢了{0}天，请更改日期和时间！", Math.Abs(Dvalue.TotalDays).ToString("f0"));
                }
            }
            else if (Math.Abs(Dvalue.TotalHours) < 24) //系统时间与网络时间相差不足24个小时
            {
                // A span of exactly 24 hours (or -24) is handled by the day branch above.
                if (Dvalue.TotalHours > 0) //系统时间快
                {
                    labTips.Text = string.Format("您的系统时间比网络时间快了{0}个小时，请更改日期和时间！", Dvalue.TotalHours.ToString("f0"));
                }
                else //系统时间慢
                {
                    // A zero span is not greater than zero, so it also lands here and reports a
                    // clock that is slow by 0 hours.
                    labTips.Text = string.Format("您的系统时间比网络时间慢了{0}个小时，请更改日期和时间！", Math.Abs(Dvalue.TotalHours).ToString("f0"));
                }
            }


            
            
        }

        #endregion

        /// <summary>
        /// 打开系统更改时间和日期设置面板
        /// </summary>
        private void labchargeTime_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the Date and Time control panel applet through rundll32. Any failure to
                // start it is swallowed, so the click then does nothing.
                Process.Start("rundll32.exe", "shell32.dll,Control_RunDLL timedate.cpl,,0");
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// 鼠标进入更改日期和时间按钮
        /// </summary>
        private void labchargeTime_MouseEnter(object sender, EventArgs e)
        {
            // This cursor is kept only while the mouse is over the link label; MouseLeave sets it
            // back to the arrow.
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 鼠标离开更改日期和时间按钮
        /// </summary>
        private void labchargeTime_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        #region 设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle panelEx1BorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle panelEx2BorderStyle = new TBorderRenderStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmChangeTimeTips));
            this.panelEx1 = new PanelEx();
            this.panelEx2 = new PanelEx();
            this.labTips = new Label();
            this.pictureBox1 = new PictureBox();
            this.labchargeTime = new Label();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = Color.White;
            panelEx1BorderStyle.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = panelEx1BorderStyle;
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.labchargeTime);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 30);
            this.panelEx1.Margin = new Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(387, 186);
            this.panelEx1.TabIndex = 0;
            // 
            // panelEx2
            // 
            panelEx2BorderStyle.LineWidth = 1F;
            panelEx2BorderStyle.ShowBottomLine = false;
            panelEx2BorderStyle.ShowLeftLine = false;
            panelEx2BorderStyle.ShowRightLine = false;
            panelEx2BorderStyle.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = panelEx2BorderStyle;
            this.panelEx2.Controls.Add(this.labTips);
            this.panelEx2.Controls.Add(this.pictureBox1);
            this.panelEx2.Location = new Point(14, 8);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(354, 137);
            this.panelEx2.TabIndex = 3;
            // 
            // labTips
            // 
            this.labTips.Font = new Font("微软雅黑", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labTips.ForeColor = SystemColors.InactiveCaptionText;
            this.labTips.Location = new Point(8, 77);
            this.labTips.Name = "labTips";
            this.labTips.Size = new Size(333, 46);
            this.labTips.TabIndex = 1;
            this.labTips.Text = "您的系统时间比网络时间快了14个小时，请更改日期和时间！";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = WELRITEC.MainV3.Properties.Resources.watch;
            this.pictureBox1.Location = new Point(8, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(68, 66);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // labchargeTime
            // 
            this.labchargeTime.AutoSize = true;
            this.labchargeTime.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labchargeTime.ForeColor = Color.DodgerBlue;
            this.labchargeTime.Location = new Point(228, 157);
            this.labchargeTime.Name = "labchargeTime";
            this.labchargeTime.Size = new Size(126, 19);
            this.labchargeTime.TabIndex = 0;
            this.labchargeTime.Text = "更改日期和时间设置";
            this.labchargeTime.Click += new EventHandler(this.labchargeTime_Click);
            this.labchargeTime.MouseEnter += new EventHandler(this.labchargeTime_MouseEnter);
            this.labchargeTime.MouseLeave += new EventHandler(this.labchargeTime_MouseLeave);
            // 
            // FrmChangeTimeTips
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderColor = Color.Transparent;
            this.BorderWidth = 0;
            this.CaptionFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ClientSize = new Size(387, 217);
            this.Controls.Add(this.panelEx1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.IsOpenEffect = false;
            this.IsShowBorder = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChangeTimeTips";
            this.Radius = 1;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "提示";
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
