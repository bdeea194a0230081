/*
 * Shows one shared, rounded tip with a line of text on any parent control. It is placed just right
 * of and below a given point or button, and its text can be updated in place. Instance creates the
 * tip on first read and returns that same object afterwards, so each SetTip call moves it rather
 * than making a new one.
 */
using System.Drawing;
using System.Windows.Forms;
using SkinForm.Controls;

namespace WELRITEC.FormBase.Controls
{
    public partial class CtrlTip : UserControl
    {
        private static readonly object _obj = new object();
        private static CtrlTip instance = null;
        public static CtrlTip Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new CtrlTip();
                    }
                }
                return instance;
            }
        }
        public CtrlTip()
        {
            InitializeComponent();
        }
        public void SetTip(Control control,Point point, string mes)
        {
            // Setting Parent takes the shared tip off whatever control held it before.
            this.Parent = control;
            // X is 6 px right of point.X, and Y is one tip height (40) below point.Y, both in the
            // parent's own coordinates. point.X 10 gives X = 16.
            this.Location = new Point(point.X + 6, point.Y + this.Height);
            this.Visible = true;
            this.BringToFront();
            label1.Text = mes;
            label1.Refresh();
            this.Refresh();
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams par = base.CreateParams;
                // WS_EX_COMPOSITED paints the window and its children double-buffered, which cuts
                // flicker on the repeated Refresh calls.
                par.ExStyle = par.ExStyle | 0x02000000;   //   WS_EX_COMPOSITED 
                return par;
            }
        }
        public void SetTip(Control control, Ctrl_Button currentDownload, string mes)
        {
            this.Parent = control;
            // A button at X 100 that is 80 wide gives X = 186; Y is the button's Y plus the tip's
            // height of 40.
            this.Location = new Point(currentDownload.Location.X + currentDownload.Width + 6, currentDownload.Location.Y + this.Height);
            this.Visible = true;

            this.BringToFront();
            label1.Text = mes;
            label1.Refresh();
            this.Refresh();
        }

        public void SetText(string progressInfo)
        {
            // Changes only the text; position and visibility stay as SetTip left them.
            label1.Text = progressInfo;
            label1.Refresh();
        }
    }


}
