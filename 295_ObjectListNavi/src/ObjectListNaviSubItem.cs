/*
 * A child row under a navigation item: a name label, a dot icon and a painted column of gray dots
 * that carries on the list's guide line. The owning list sets the child model, the parent model
 * and the parent item on it, and switches its look with SetOpenUI and SetCloseUI.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObjectListNavi
{
    public partial class ObjectListNaviSubItem : UserControl
    {
        public ObjectListNaviSubItem(string name)
        {
            InitializeComponent();
            lblSub.Text = name;
        }

        public object CurrentModel { get; set; }

        public object ParentModel { get; set; }

        public ObjectListNavItem ParentContrlItem { get; set; }

        private void ObjectListNaviSubItem_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush b = Brushes.LightGray;

            int d = 3;
            int dis = 4;


            // Dots at x 34, every 4 px over the full row height, match the list panel's own dots,
            // so the guide line looks continuous through the children.
            for (int i = 0; i <= this.Height; i += dis)
            {
                g.FillEllipse(b, 34, i, d, d);
            }


        }

        private void label1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush b = Brushes.LightGray;

            int d = 3;
            int dis = 4;


            for (int i = 0; i <= this.Height; i += dis)
            {
                g.FillEllipse(b, 34, i, d, d);
            }

        }

        public void SetOpenUI()
        {
            // Selected and unselected colors are fixed here, not taken from the list's color
            // properties.
            picTip.Image = Properties.Resources.orangedot;
            lblSub.ForeColor = Color.OrangeRed;
            this.Refresh();
        }

        public void SetCloseUI()
        {
            picTip.Image = Properties.Resources.greydot;
            lblSub.ForeColor = Color.FromArgb(68, 68, 68);
            this.Refresh();
        }
    }
}
