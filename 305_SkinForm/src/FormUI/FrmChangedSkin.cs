/*
 * Shows a small popup listing the skin background images as clickable 90x90 thumbnails and applies
 * the chosen one to the form that opened it. On load it adds one PictureBox per bitmap in
 * DrawFormClass.SkinImage.BgImgList, tagged with the matching name. Hovering repaints a thumbnail
 * with a gray overlay, a blue inner border and its name. A click saves the name, gives the owner
 * the image as its background, repaints the owner and raises its skin-changed call, then closes
 * the popup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SkinForm.Configs;
using SkinForm.BaseClass;

namespace SkinForm.FormUI
{
    /// <summary>
    /// 更改皮肤
    /// </summary>
    public class FrmChangedSkin : FrmSkin
    {
        #region 字段
        /// <summary>
        /// Form whose background the click handler replaces; it is dereferenced without a null
        /// check.
        /// </summary>
        private FrmSkin ownerFrm;
        private SelSkinPanel flowPnlSkins;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造函数
        public FrmChangedSkin(FrmSkin frm)
        {
            InitializeComponent();

            this.ownerFrm = frm;
            this.Load += new EventHandler(FrmChangedSkin_Load);
            // Closing on Deactivate makes the popup act like a dropdown: clicking anywhere outside
            // it dismisses it.
            this.Deactivate += new EventHandler(FrmChangedSkin_Deactivate);
        }
        #endregion

        #region FrmChangedSkin_Deactivate
        private void FrmChangedSkin_Deactivate(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region FrmChangedSkin_Load
        private void FrmChangedSkin_Load(object sender, EventArgs e)
        {
            AddImgControl();
        }
        #endregion

        #region AddImgControl 添加图片控件
        private void AddImgControl()
        {
            List<Bitmap> imgs = DrawFormClass.SkinImage.BgImgList;

            for (int i = 0; i < imgs.Count; i++)
            {
                PictureBox picBox = new PictureBox();
                picBox.Size = new Size(90, 90);
                picBox.Cursor = Cursors.Hand;
                picBox.Image = imgs[i];
                // Names is read with the same index as BgImgList, so it needs at least as many
                // entries. The tag serves both as the saved key and as the hover label.
                picBox.Tag = DrawFormClass.SkinImage.Names[i];
                picBox.SizeMode = PictureBoxSizeMode.StretchImage;

                picBox.Paint += new PaintEventHandler(picBox_Paint);
                picBox.MouseEnter += new EventHandler(picBox_MouseEnter);
                picBox.MouseLeave += new EventHandler(picBox_MouseLeave);
                picBox.Click += new EventHandler(picBox_Click);

                this.flowPnlSkins.Controls.Add(picBox);
            }
        }
        #endregion

        #region picBox_Click
        private void picBox_Click(object sender, EventArgs e)
        {
            PictureBox picBox = sender as PictureBox;
            try
            {
                // If saving throws, the message is shown and the handler returns, leaving the
                // owner unchanged and the popup open.
                SkinConfigTools.SaveSkin(picBox.Tag.ToString());
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }

            //变更当前主窗体背景
            this.ownerFrm.DrawFormClass.SkinImage.BackgroundImg = new Bitmap(picBox.Image);
            // The line above gives the owner a new Bitmap built from the thumbnail image. The
            // owner is then repainted before listeners receive the updated SkinImage.
            this.ownerFrm.Invalidate();
            this.ownerFrm.OnChangedSkin(this.ownerFrm.DrawFormClass.SkinImage);

            this.Close();
        }
        #endregion

        #region picBox_MouseLeave
        private void picBox_MouseLeave(object sender, EventArgs e)
        {
            PictureBox p = sender as PictureBox;
            // Enter and leave only force a repaint, because picBox_Paint works out the hover state
            // itself.
            p.Invalidate();
        }
        #endregion

        #region picBox_MouseEnter
        private void picBox_MouseEnter(object sender, EventArgs e)
        {
            PictureBox p = sender as PictureBox;
            p.Invalidate();
        }
        #endregion

        #region picBox_Paint
        private void picBox_Paint(object sender, PaintEventArgs e)
        {
            PictureBox picBox = sender as PictureBox;
            Rectangle rect = picBox.ClientRectangle;

            Color reColor = Color.Transparent;
            Pen pen = new Pen(Color.White);
            // Hover is read from the live cursor position in client coordinates rather than from a
            // stored flag.
            if (rect.Contains(picBox.PointToClient(Control.MousePosition)))
            {
                reColor = Color.FromArgb(90, Color.DimGray);
            }
            using (SolidBrush brush = new SolidBrush(reColor))
                e.Graphics.FillRectangle(brush, rect);

            // DrawRectangle covers width+1 pixels, so a 90x90 box is outlined at pixels 0 to 89.
            e.Graphics.DrawRectangle(pen, new Rectangle(rect.Location, new Size(rect.Width - 1, rect.Height - 1)));
            if (reColor != Color.Transparent)
            {
                pen.Color = Color.FromArgb(0, 192, 255);
                // Inset by one pixel, the blue border runs from 1 to 88 (1+87), just inside the
                // white outline.
                e.Graphics.DrawRectangle(pen, new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 3, rect.Height - 3));
                using (Font font = new Font("微软雅黑", 10.50f))
                    TextRenderer.DrawText(e.Graphics, picBox.Tag.ToString(), font, rect, Color.White, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            pen.Dispose();
        }
        #endregion

        #region Windows 窗体设计器生成的代码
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
        /// <summary>
        /// The panel fills the client area with 10 pixels of padding. StartPosition is Manual, so
        /// the caller sets Location before showing the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChangedSkin));
            this.flowPnlSkins = new SkinForm.FormUI.SelSkinPanel();
            this.SuspendLayout();
            // 
            // flowPnlSkins
            // 
            this.flowPnlSkins.AutoScroll = true;
            this.flowPnlSkins.BackColor = System.Drawing.Color.Transparent;
            this.flowPnlSkins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPnlSkins.Location = new System.Drawing.Point(1, 28);
            this.flowPnlSkins.Name = "flowPnlSkins";
            this.flowPnlSkins.Padding = new System.Windows.Forms.Padding(10);
            this.flowPnlSkins.Size = new System.Drawing.Size(313, 215);
            this.flowPnlSkins.TabIndex = 0;
            // 
            // FrmChangedSkin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(315, 247);
            this.ControlBox = false;
            this.Controls.Add(this.flowPnlSkins);
            this.EffectTime = 200;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChangedSkin";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "更换皮肤";
            this.ResumeLayout(false);

        }
    }
}
