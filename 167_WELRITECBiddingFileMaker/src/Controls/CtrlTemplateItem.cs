/*
 * Shows one template tile with an icon and a name. The bitmaps and template info passed to the
 * constructor are applied in the Load handler, which also stores the template info in Tag. The
 * designer wires the same mouse handlers to the tile, its label and its picture box, so a click
 * anywhere on the tile raises one public event. Each event is raised with the tile as sender, so
 * subscribers can read the template from Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BiddingFileMaker.Model;
using TemplateInfo = WELRITEC.ProjectManage.Model.TemplateInfo;

namespace WELRITEC.BiddingFileMaker.Controls
{
	/// <summary>
	/// 模板选项列表中选项控件
	/// </summary>
    public partial class CtrlTemplateItem : UserControl
    {
        /// <summary>
        /// 背景图片;
        /// </summary>
        private Bitmap _backImage;

        /// <summary>
        /// 模板图标;
        /// </summary>
        private Bitmap _image;

        /// <summary>
        /// 模板的定义信息;
        /// </summary>
        private TemplateInfo _templateInfo;

        /// <summary>
        /// This declaration hides the inherited Control.Name, so assignments through this type,
        /// including the designer's, set this property instead.
        /// </summary>
        public string Name { get; set; }

        public CtrlTemplateItem(Bitmap backImage, Bitmap image, TemplateInfo templateInfo)
        {
            InitializeComponent();
            _backImage = backImage;
            _image = image;
            _templateInfo = templateInfo;
        }

        /// <summary>
        /// A null template info throws here when the control loads.
        /// </summary>
        private void CtrTempItem_Load(object sender, EventArgs e)
        {
            lblName.Visible = true;
            pbImage.Image = _image;
            lblName.Text = this._templateInfo.Name;
            this.Tag = _templateInfo;
        }

        public event MouseEventHandler OpenTemp;

        private void DoOpenTemp(object sender, MouseEventArgs e)
        {
            if (OpenTemp != null) OpenTemp(sender, e);
        }

        private void CtrTempItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {            
            DoOpenTemp(this, e);
        }

        public event EventHandler GetFocus;

        private void DoGetFocus(object sender, EventArgs e)
        {
            if (GetFocus != null) GetFocus(sender, e);
        }

        private void CtrTempItem_MouseEnter(object sender, EventArgs e)
        {
            DoGetFocus(this, e);
        }

        public event EventHandler LosesFocus;

        private void DoLosesFocus(object sender, EventArgs e)
        {
            if (LosesFocus != null) LosesFocus(sender, e);
        }

        private void CtrTempItem_MouseLeave(object sender, EventArgs e)
        {
            // Moving the pointer from the tile onto its own label or picture box also raises
            // MouseLeave. LosesFocus is therefore raised only when the cursor is really outside
            // the tile's screen bounds.
            if (!RectangleToScreen(ClientRectangle).Contains(MousePosition))
            {
                DoLosesFocus(this, e);
            }
        }

        public event MouseEventHandler Selected;

        private void DoSelected(object sender, MouseEventArgs e)
        {
            if (Selected != null) Selected(sender, e);
        }

        private void CtrTempItem_MouseClick(object sender, MouseEventArgs e)
        {
            DoSelected(this, e);
        }

        /// <summary>
        /// 获取当前子模板的信息
        /// </summary>
        public event MouseEventHandler GetCurrentTempInfo;


        /// <summary>
        /// 驱动获取当前子模板信息事件
        /// </summary>
        private void DoGetCurrentTempInfo(object sender, MouseEventArgs e)
        {
            if (GetCurrentTempInfo != null) GetCurrentTempInfo(sender, e);
        }

        /// <summary>
        /// 鼠标在当前子模板上的弹起事件
        /// </summary>
        private void CtrTempItem_MouseUp(object sender, MouseEventArgs e)
        {
            // A mouse-up on any part of the tile reports the tile itself, so the handler can read
            // the template from its Tag.
            DoGetCurrentTempInfo(this, e);
        }  

        
    }
}
