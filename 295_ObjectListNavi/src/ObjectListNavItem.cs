using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ObjectListNavi
{
    /// <summary>
    /// 导航列表的一项（ObjectListNaviCtrl 为每个模型生成）：功能图片、名称、数量、新数据提示和展开子项的按钮；
    /// 选中与未选中时用各自的图片和颜色
    /// </summary>
    public partial class ObjectListNavItem : UserControl
    {
        private readonly Bitmap selectImage;
        private readonly Bitmap unSelectImage;
        private readonly Color selectBackColor;
        private readonly Color unSelectBackColor;
        private readonly Color selectForeColor;
        private Color unSelectForeColor;
        private readonly ToolTip tip = new ToolTip();

        public ObjectListNavItem(string name, Bitmap selectImage, Bitmap unSelectImage, Color selectBackColor, Color unSelectBackColor,
            Color selectForeColor, Color unSelectForeColor, string isHasNewData)
        {
            InitializeComponent();
            this.Name = name;
            lblShowText.Text = name;
            this.selectImage = selectImage;
            this.unSelectImage = unSelectImage;
            this.selectBackColor = selectBackColor.IsEmpty ? Color.FromArgb(18, 66, 133) : selectBackColor;
            this.unSelectBackColor = unSelectBackColor.IsEmpty ? Color.FromArgb(237, 243, 247) : unSelectBackColor;
            this.selectForeColor = selectForeColor.IsEmpty ? Color.White : selectForeColor;
            this.unSelectForeColor = unSelectForeColor.IsEmpty ? Color.FromArgb(68, 68, 68) : unSelectForeColor;
            ShowNewData(isHasNewData, string.Empty);
            SetCloseUI();
        }

        /// <summary>这一项的模型</summary>
        public object CurrentModel { get; set; }

        /// <summary>子项（模型的子列表）</summary>
        public List<ObjectListNaviSubItem> SubContrlItemList { get; set; }

        /// <summary>为 false 时点击这一项不切换（SetItemColor）</summary>
        public bool CanClick { get; set; } = true;

        /// <summary>这一项下当前选中的子项</summary>
        public ObjectListNaviSubItem _currentObjectListNaviSubItem;

        public void SetOpenUI()
        {
            pnlBackGround.BackColor = selectBackColor;
            lblShowText.ForeColor = selectForeColor;
            lblNum.ForeColor = selectForeColor;
            picFuction.Image = selectImage ?? unSelectImage;
            this.Refresh();
        }

        public void SetCloseUI()
        {
            pnlBackGround.BackColor = unSelectBackColor;
            lblShowText.ForeColor = unSelectForeColor;
            lblNum.ForeColor = unSelectForeColor;
            picFuction.Image = unSelectImage ?? selectImage;
            this.Refresh();
        }

        /// <summary>
        /// 新数据提示：isShowText 为 "1"/"true" 时显示（showText 为空时是小红点）
        /// </summary>
        public void ShowNewData(string isShowText, string showText)
        {
            bool show = isShowText == "1" || string.Equals(isShowText, "true", StringComparison.OrdinalIgnoreCase);
            label1.Text = string.IsNullOrEmpty(showText) ? "●" : showText;
            label1.Visible = show;
        }

        /// <summary>未选中时的文字颜色</summary>
        public void SetForeColor(Color foreColor)
        {
            unSelectForeColor = foreColor;
            lblShowText.ForeColor = foreColor;
        }

        /// <summary>鼠标停在这一项上时的提示</summary>
        public void SetTip(string text)
        {
            foreach (Control c in new Control[] { this, pnlBackGround, lblShowText, picFuction, lblNum })
            {
                tip.SetToolTip(c, text);
            }
        }
    }
}
