/*
 * A square tile that shows a template's picture and name and reports mouse activity to its owner
 * through five events. Double-click raises OpenTemp, click raises Selected, mouse-up raises
 * GetCurrentTempInfo, entering raises GetFocus and leaving the tile raises LosesFocus. The
 * designer wires the label and picture to the same handlers as the tile, and each handler passes
 * the tile itself as sender. Subscribers therefore get the tile, whose Tag holds the TemplateInfo,
 * wherever the user clicked. The picture and name are applied in the Load handler, not in the
 * constructor.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using WELRITEC.ProjectManage.Model;

namespace WELRITEC.ProjectManage.UserControls
{
    /// <summary>
    /// 模板选择项
    /// </summary>
    public partial class CtrlTemplateItem : UserControl
    {
        #region Attributes
        private Bitmap _backImage;
        private Bitmap _image;
        TemplateInfo _templateInfo = null;
        #endregion
        /// <summary>
        /// 初始化模板
        /// </summary>
        /// <param name="backImage">模板选中图片</param>
        /// <param name="image">模板内容图片</param>
        /// <param name="templateInfo"></param>
        public CtrlTemplateItem(Bitmap backImage, Bitmap image, TemplateInfo templateInfo)
        {
            InitializeComponent();
            _backImage = backImage;
            _image = image;
            // templateInfo is only read at Load, where a null value would throw.
            this._templateInfo = templateInfo;
        }

        #region Property
        /// <summary>
        /// Declares a separate property that hides Control.Name. Code holding a CtrlTemplateItem
        /// reference uses this one; code holding a Control reference uses Control.Name.
        /// </summary>
        public String Name { get; set; }
        #endregion

        #region Events

        #region Load Form
        private void CtrTempItem_Load(object sender, EventArgs e)
        {
            this.lblName.Visible = true;

            this.pbImage.Image = _image;
            this.lblName.Text = this._templateInfo.Name;
            // Subscribers can read the template from the sender's Tag.
            this.Tag = this._templateInfo;
            // The same tooltip is set on both children and on the tile, so it appears wherever the
            // pointer rests on the tile.
            this.toolTip.SetToolTip(this.lblName, this.lblName.Text);
            this.toolTip.SetToolTip(this.pbImage, this.lblName.Text);
            this.toolTip.SetToolTip(this, this.lblName.Text);
        }
        #endregion

        #region MouseDoubleClick Open Template Create doc
        /// <summary>
        /// 打开双击事件
        /// </summary>
        public event MouseEventHandler OpenTemp;
        private void DoOpenTemp(object sender, MouseEventArgs e)
        {
            if (OpenTemp != null) OpenTemp(sender, e);
        }

        private void CtrTempItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.DoOpenTemp(this, e);
        }      
        #endregion

        #region MouseEnter Event
        public event EventHandler GetFocus;
        private void DoGetFocus(object sender, EventArgs e)
        {
            if (GetFocus != null) GetFocus(sender, e);
        }

        private void CtrTempItem_MouseEnter(object sender, EventArgs e)
        {
            this.DoGetFocus(this, e);
        }
        #endregion

        #region MouseLeave Event
        public event EventHandler LosesFocus;
        private void DoLosesFocus(object sender, EventArgs e)
        {
            if (LosesFocus != null) LosesFocus(sender, e);
        }

        private void CtrTempItem_MouseLeave(object sender, EventArgs e)
        {
            // Moving from the tile onto its label or picture also fires MouseLeave. Comparing the
            // cursor with the tile's screen bounds raises LosesFocus only when the pointer has
            // really left the tile.
            var rect = this.RectangleToScreen(this.ClientRectangle);
            if (!rect.Contains(Control.MousePosition))
            {
                this.DoLosesFocus(this, e);
            }
        }
        #endregion

        #region Selected Event
        public event MouseEventHandler Selected;
        private void DoSelected(object sender, MouseEventArgs e)
        {
            if (Selected != null) Selected(sender, e);
        }

        private void CtrTempItem_MouseClick(object sender, MouseEventArgs e)
        {
            this.DoSelected(this, e);
        }
        #endregion

        #region Get Selected Template
        public event MouseEventHandler GetCurrentTempInfo;
        private void DoGetCurrentTempInfo(object sender, MouseEventArgs e)
        {
            if (GetCurrentTempInfo != null) GetCurrentTempInfo(sender, e);
        }


        private void CtrTempItem_MouseUp(object sender, MouseEventArgs e)
        {
            this.DoGetCurrentTempInfo(this, e);
        }
        #endregion

        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
