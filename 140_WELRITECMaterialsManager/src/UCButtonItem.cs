using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// 范本类型导航菜单项：图标和名称，选中时显示选中标记。
    /// </summary>
    public class UCButtonItem : System.Windows.Forms.UserControl
    {
        private readonly Panel pnlBack = new Panel();
        private readonly PictureBox picImage = new PictureBox();
        private readonly Label lblName = new Label();
        private readonly Panel pnlSelected = new Panel();

        public string ID { get; set; }
        public string name { get; set; }
        public string imagePath { get; set; }

        public UCButtonItem()
        {
            Height = 40;
            pnlBack.Dock = DockStyle.Fill;
            picImage.SizeMode = PictureBoxSizeMode.CenterImage;
            picImage.Dock = DockStyle.Left;
            picImage.Width = 36;
            lblName.Dock = DockStyle.Fill;
            lblName.TextAlign = ContentAlignment.MiddleLeft;
            pnlSelected.Dock = DockStyle.Left;
            pnlSelected.Width = 4;
            pnlSelected.BackColor = Color.White;
            pnlSelected.Visible = false;
            pnlBack.Controls.Add(lblName);
            pnlBack.Controls.Add(picImage);
            pnlBack.Controls.Add(pnlSelected);
            Controls.Add(pnlBack);
            // 子控件上的点击也算作菜单项的点击
            foreach (Control c in new Control[] { pnlBack, picImage, lblName })
                c.MouseClick += (s, e) => OnMouseClick(e);
            LabelBackColor = PanelBackColor = Color.White;
            LabelForeColor = Color.Black;
        }

        public string Title
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }

        public Image Image
        {
            get { return picImage.Image; }
            set { picImage.Image = value; }
        }

        public Color LabelBackColor
        {
            get { return lblName.BackColor; }
            set { lblName.BackColor = value; picImage.BackColor = value; }
        }

        public Color PanelBackColor
        {
            get { return pnlBack.BackColor; }
            set { pnlBack.BackColor = value; }
        }

        public Color LabelForeColor
        {
            get { return lblName.ForeColor; }
            set { lblName.ForeColor = value; }
        }

        public bool SelectedImageVisible
        {
            get { return pnlSelected.Visible; }
            set { pnlSelected.Visible = value; }
        }

        /// <summary>
        /// 选中时名称加粗，取消选中时恢复。
        /// </summary>
        public void UpdateNameImage(bool isSelected)
        {
            lblName.Font = new Font(lblName.Font, isSelected ? FontStyle.Bold : FontStyle.Regular);
        }
    }
}
