/*
 * Provides a modal message dialog built on a WinForms Form, with static Show helpers that create a
 * box, show it modally and dispose it once the user answers. Each path writes the main text into
 * label1 and optional detail text into label2. Both labels are hidden, and their TextChanged
 * handlers copy the text into the visible rich text box and text box. ShowMessageBoxByType then
 * sets button captions, visibility and DialogResult values from FrmMessageBoxType before calling
 * ShowDialog. When the rich text box reports a new content height, the form grows and the controls
 * below it shift down by the same amount.
 */
namespace WELRITEC.FrmMessageBox
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class FrmMessageBox : Form
    {
        private FrmMessageBoxType frmMesType;
        /// <summary>
        /// Negated grab point inside the dragged control, set on left mouse down and added to the
        /// screen cursor position while dragging.
        /// </summary>
        private Point mouseOffset;
        /// <summary>
        /// Class style bit that asks Windows to draw a drop shadow under windows of this class.
        /// </summary>
        private const int CS_DropSHADOW = 0x20000;
        /// <summary>
        /// Index passed to GetClassLong and SetClassLong to read or write the window class style.
        /// </summary>
        private const int GCL_STYLE = -26;
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xf010;
        public const int HTCAPTION = 2;
        private Button btOk;
        private Button btCancel;
        private Label label1;
        private Label label2;
        private ImageList imageList1;
        private PictureBox pictureBox1;
        private TextBox textBoxDetailsInfo;
        private RichTextBox richtextBoxMainInfo;
        private Panel pnlMain;

        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        public string Title
        {
            get
            {
                return this.titleName;
            }
            set
            {
                this.titleName = value;
                base.Text = this.titleName;
            }
        }
        private string titleName = "消息";
        /// <summary>
        /// True between a left button down and a left button up on the drag area; MouseMove only
        /// moves the form while it is set.
        /// </summary>
        private bool isMouseDown = false;

        private IContainer components = null;

        private FrmMessageBox()
        {
            // InitializeComponent runs first so the buttons exist before their DialogResult values
            // are set below.
            this.InitializeComponent();
            try
            {
                // Reading base.Handle creates the window handle if it does not exist yet. The
                // shadow bit is ORed into the class style, which Windows keeps per window class
                // rather than per window, so other windows of the same class share it.
                SetClassLong(base.Handle, GCL_STYLE, GetClassLong(base.Handle, GCL_STYLE) | CS_DropSHADOW);
            }
            catch (EntryPointNotFoundException)
            {
                // Mono's user32 has no GetClassLong: the box opens without the shadow.
            }
            // These are the defaults that the OK and YesNo layouts keep: btOk answers Yes and
            // btCancel answers No. In the OK layout the single 确定 button therefore returns No,
            // while OKCancel replaces both values.
            this.btOk.DialogResult = DialogResult.Yes;
            this.btCancel.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// A box the caller shows itself (130's score checks): the type is FrmMessageBoxType's number; OK shows
        /// 确定 alone, the others 确定 and 取消.
        /// </summary>
        public FrmMessageBox(int frmMessageType, string titleName, string message) : this()
        {
            this.Title = titleName;
            this.label1.Text = message;
            this.btCancel.Text = "确定";
            this.btCancel.Visible = true;
            // Any int that is not the OK value takes the two-button layout, including ints outside
            // the enum.
            if ((FrmMessageBoxType)frmMessageType != FrmMessageBoxType.OK)
            {
                this.btOk.Text = "确定";
                this.btOk.Visible = true;
                this.btCancel.Text = "取消";
            }
        }

        /// <summary>
        /// Each read builds a new form that has not been shown; disposing it is left to the caller.
        /// </summary>
        public static FrmMessageBox Instance
        {
            get
            {
                return new FrmMessageBox();
            }
        }

        /// <summary>
        /// ShowDialog does not dispose a modal form when it closes, so each overload wraps the box
        /// in using and disposes it after the answer is returned.
        /// </summary>
        public static DialogResult Show(string message)
        {
            using (FrmMessageBox box = new FrmMessageBox())
            {
                return box.ShowMessageBox(message);
            }
        }

        public static DialogResult Show(string message, FrmMessageBoxType frmMessageType)
        {
            using (FrmMessageBox box = new FrmMessageBox())
            {
                return box.ShowMessageBox(message, frmMessageType);
            }
        }

        public static DialogResult Show(string message, string titleName, FrmMessageBoxType frmMessageType)
        {
            using (FrmMessageBox box = new FrmMessageBox())
            {
                return box.ShowMessageBox(message, titleName, frmMessageType);
            }
        }

        public static DialogResult Show(string LargeText, string message, FrmMessageBoxType frmMessageType, FrmMessageBoxImageType imageType)
        {
            using (FrmMessageBox box = new FrmMessageBox())
            {
                return box.ShowMessageBox(LargeText, message, frmMessageType, imageType);
            }
        }

        public static DialogResult Show(string LargeText, string message, string titleName, FrmMessageBoxType frmMessageType, FrmMessageBoxImageType imageType)
        {
            using (FrmMessageBox box = new FrmMessageBox())
            {
                return box.ShowMessageBox(LargeText, message, titleName, frmMessageType, imageType);
            }
        }

        public static DialogResult Show(string message, string titleName, string button1Text, FrmMessageBoxType frmMessageType)
        {
            using (FrmMessageBox box = new FrmMessageBox())
            {
                return box.ShowMessageBox(message, titleName, button1Text, frmMessageType);
            }
        }
        
        public static DialogResult Show(string message, string titleName, string button1Text, string button2Text, FrmMessageBoxType frmMessageType)
        {
            using (FrmMessageBox box = new FrmMessageBox())
            {
                return box.ShowMessageBox(message, titleName, button1Text, button2Text, frmMessageType);
            }
        }

        /// <summary>
        /// Shows only the 确定 button. btOk stays hidden from the designer settings, and the answer
        /// is the No set by the constructor.
        /// </summary>
        public DialogResult ShowMessageBox(string message)
        {
            this.label1.Text = message;
            this.btCancel.Text = "确定";
            this.btCancel.Enabled = true;
            this.btCancel.Visible = true;
            return base.ShowDialog();
        }

        public DialogResult ShowMessageBox(string message, FrmMessageBoxType frmMessageType)
        {
            this.frmMesType = frmMessageType;
            this.label1.Text = message;
            return this.ShowMessageBoxByType(frmMessageType, "", "");
        }

        public DialogResult ShowMessageBox(string message, string titleName, FrmMessageBoxType frmMessageType)
        {
            this.Text = titleName;
            this.label1.Text = message;
            return this.ShowMessageBoxByType(frmMessageType, "", "");
        }

        public DialogResult ShowMessageBox(string message, string titleName, string button1Text, FrmMessageBoxType frmMessageType)
        {
            this.Text = titleName;
            this.label1.Text = message;
            return this.ShowMessageBoxByType(frmMessageType, button1Text, "");
        }

        public DialogResult ShowMessageBox(string message, string titleName, string button1Text, string button2Text, FrmMessageBoxType frmMessageType)
        {
            this.Text = titleName;
            this.label1.Text = message;
            return this.ShowMessageBoxByType(frmMessageType, button1Text, button2Text);
        }

        public DialogResult ShowMessageBox(string LargeText, string message, FrmMessageBoxType frmMessageType, FrmMessageBoxImageType imageType)
        {
            // happy shows image 1 and unhappy shows image 0 of imageList1. Any other value hides
            // the picture box and leaves the text layout unchanged.
            switch (imageType)
            {
                case FrmMessageBoxImageType.happy:
                    this.pictureBox1.Image = this.imageList1.Images[1];
                    break;

                case FrmMessageBoxImageType.unhappy:
                    this.pictureBox1.Image = this.imageList1.Images[0];
                    break;

                default:
                    this.pictureBox1.Visible = false;
                    break;
            }
            // label1 carries the large text and label2 the detail text; their TextChanged handlers
            // copy each one into the visible boxes.
            this.label1.Text = LargeText;
            this.label2.Text = message;
            return this.ShowMessageBoxByType(frmMessageType, "", "");
        }

        public DialogResult ShowMessageBox(string LargeText, string message, string titleName, FrmMessageBoxType frmMessageType, FrmMessageBoxImageType imageType)
        {
            switch (imageType)
            {
                case FrmMessageBoxImageType.happy:
                    this.pictureBox1.Image = this.imageList1.Images[1];
                    break;

                case FrmMessageBoxImageType.unhappy:
                    this.pictureBox1.Image = this.imageList1.Images[0];
                    break;

                default:
                    this.pictureBox1.Visible = false;
                    break;
            }
            this.titleName = titleName;
            base.Text = titleName;
            this.label1.Text = LargeText;
            this.label2.Text = message;
            return this.ShowMessageBoxByType(frmMessageType, "", "");
        }

        private DialogResult ShowMessageBoxByType(FrmMessageBoxType frmMessageType, string button1Text = "", string button2Text = "")
        {
            // Any value other than the three handled types changes no button, so the designer's
            // hidden, disabled buttons remain.
            if (frmMessageType == FrmMessageBoxType.OK)
            {
                this.btCancel.Text = "确定";
                this.btCancel.Enabled = true;
                this.btCancel.Visible = true;
                this.btOk.Visible = false;
            }
            else if (frmMessageType == FrmMessageBoxType.OKCancel)
            {
                // OKCancel and YesNo replace the window title with 询问 through Title, overwriting
                // any title set by the calling overload.
                this.Title = "询问";
                this.btOk.Text = "确定";
                this.btOk.Enabled = true;
                this.btOk.Visible = true;
                // Unlike the constructor defaults, this layout answers OK and Cancel. Esc also
                // yields Cancel, because btCancel is the form's CancelButton.
                this.btOk.DialogResult = DialogResult.OK;
                this.btCancel.Text = "取消";
                this.btCancel.Enabled = true;
                this.btCancel.Visible = true;
                this.btCancel.DialogResult = DialogResult.Cancel;
            }
            else if (frmMessageType == FrmMessageBoxType.YesNo)
            {
                this.Title = "询问";
                // Null or empty captions fall back to 是 and 否. For example, button1Text "保存" with
                // an empty button2Text gives the captions 保存 and 否.
                if (string.IsNullOrEmpty(button1Text))
                {
                    this.btOk.Text = "是";
                }
                else
                {
                    this.btOk.Text = button1Text;
                }
                this.btOk.Enabled = true;
                this.btOk.Visible = true;
                this.btOk.DialogResult = DialogResult.Yes;
                if (string.IsNullOrEmpty(button2Text))
                {
                    this.btCancel.Text = "否";
                }
                else
                {
                    this.btCancel.Text = button2Text;
                }
                this.btCancel.Enabled = true;
                this.btCancel.Visible = true;
                this.btCancel.DialogResult = DialogResult.No;
            }
            return base.ShowDialog();
        }

        private void label2_TextChanged(object sender, EventArgs e)
        {
            // label2 is hidden, so this copy is what makes the detail text visible.
            this.textBoxDetailsInfo.Text = this.label2.Text;
        }

        private void label1_TextChanged(object sender, EventArgs e)
        {
            // label1 is hidden; writing its text here fills the rich text box, which in turn
            // raises ContentsResized and resizes the form.
            this.richtextBoxMainInfo.Text = this.label1.Text;
        }

        private void richTextBox1_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            // 66 (0x42) is the designed height of richtextBoxMainInfo. Only text taller than that
            // enlarges the dialog, and extraHeight is the extra height. For example, a content height of
            // 100 gives extraHeight = 34, a form height of 241 and buttons at y = 179.
            int designedHeight = 0x42;
            int extraHeight = 0;
            int contentHeight = 0;
            // The box is kept 10 pixels taller than its content. contentHeight comes from the
            // event rectangle, not from this new Height.
            this.richtextBoxMainInfo.Height = e.NewRectangle.Height + 10;
            contentHeight = e.NewRectangle.Height;
            if (contentHeight > designedHeight)
            {
                extraHeight = contentHeight - designedHeight;
            }
            // Base values are the designed positions: form height 0xcf, buttons 0x91, label2 0x85
            // and details box 0x57. Each is shifted down by the same extraHeight so the layout keeps its
            // spacing.
            this.Height = 0xcf + extraHeight;
            this.btOk.Location = new Point(this.btOk.Location.X, 0x91 + extraHeight);
            this.btCancel.Location = new Point(this.btCancel.Location.X, 0x91 + extraHeight);
            this.label2.Location = new Point(this.label2.Location.X, 0x85 + extraHeight);
            this.textBoxDetailsInfo.Location = new Point(this.textBoxDetailsInfo.Location.X, 0x57 + extraHeight);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void pnlTopTop_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The form's top-left corner is placed at the cursor minus the click point. For
                // example, a click at (30, 10) with the cursor at screen (500, 300) moves the form
                // to (470, 290).
                int x = -e.X;
                int y = -e.Y;
                this.mouseOffset = new Point(x, y);
                this.isMouseDown = true;
            }
        }

        private void pnlTopTop_MouseMove(object sender, MouseEventArgs e)
        {
            // The form moves on every mouse move while the left button is held; a right click
            // never sets isMouseDown.
            if (this.isMouseDown)
            {
                Point mousePosition = Control.MousePosition;
                mousePosition.Offset(this.mouseOffset.X, this.mouseOffset.Y);
                base.Location = mousePosition;
            }
        }

        private void pnlTopTop_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.isMouseDown = false;
            }
        }

        private void FrmMessage_Load(object sender, EventArgs e)
        {
        }

        private void FrmMessageBox_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btOk_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the ImageList, so disposing it releases the images before the base
            // form disposes its controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designed layout with both labels hidden and both buttons hidden and disabled
        /// until a show path enables them. It uses the positions 0x91, 0x85 and 0x57 and the rich
        /// text height 0x42 that richTextBox1_ContentsResized shifts from. btCancel is the
        /// CancelButton, so Esc presses it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMessageBox));
            this.imageList1 = new ImageList(this.components);
            this.btCancel = new Button();
            this.pnlMain = new Panel();
            this.btOk = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.pictureBox1 = new PictureBox();
            this.textBoxDetailsInfo = new TextBox();
            this.richtextBoxMainInfo = new RichTextBox();
            this.pnlMain.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.imageList1.ImageStream = (ImageListStreamer) resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "icon1_03.png");
            this.imageList1.Images.SetKeyName(1, "icon1_08.png");
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Enabled = false;
            this.btCancel.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btCancel.Location = new Point(0x12d, 0x91);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x4c, 0x19);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "否";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Visible = false;
            this.pnlMain.BackColor = Color.White;
            this.pnlMain.Controls.Add(this.btOk);
            this.pnlMain.Controls.Add(this.btCancel);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Controls.Add(this.label2);
            this.pnlMain.Controls.Add(this.pictureBox1);
            this.pnlMain.Controls.Add(this.textBoxDetailsInfo);
            this.pnlMain.Controls.Add(this.richtextBoxMainInfo);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.ForeColor = Color.Black;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(0x18a, 210);
            this.pnlMain.TabIndex = 8;
            this.btOk.Enabled = false;
            this.btOk.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btOk.Location = new Point(0xd8, 0x91);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(0x4c, 0x19);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "保存并关闭";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Visible = false;
            this.btOk.Click += new EventHandler(this.btOk_Click);
            this.label1.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.label1.ForeColor = Color.Blue;
            this.label1.Location = new Point(2, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(14, 0x18);
            this.label1.TabIndex = 2;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            this.label1.TextChanged += new EventHandler(this.label1_TextChanged);
            this.label2.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.label2.Location = new Point(0, 0x85);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x10, 0x22);
            this.label2.TabIndex = 3;
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.Visible = false;
            this.label2.TextChanged += new EventHandler(this.label2_TextChanged);
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Location = new Point(0x127, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x42, 0x42);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.textBoxDetailsInfo.BackColor = Color.White;
            this.textBoxDetailsInfo.BorderStyle = BorderStyle.None;
            this.textBoxDetailsInfo.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.textBoxDetailsInfo.Location = new Point(0x39, 0x57);
            this.textBoxDetailsInfo.Multiline = true;
            this.textBoxDetailsInfo.Name = "textBoxDetailsInfo";
            this.textBoxDetailsInfo.ReadOnly = true;
            this.textBoxDetailsInfo.ScrollBars = ScrollBars.Horizontal;
            this.textBoxDetailsInfo.Size = new Size(0x12e, 0x30);
            this.textBoxDetailsInfo.TabIndex = 5;
            this.richtextBoxMainInfo.BackColor = Color.White;
            this.richtextBoxMainInfo.BorderStyle = BorderStyle.None;
            this.richtextBoxMainInfo.Font = new Font("微软雅黑", 12f);
            this.richtextBoxMainInfo.ForeColor = Color.Blue;
            this.richtextBoxMainInfo.Location = new Point(0x17, 15);
            this.richtextBoxMainInfo.Name = "richtextBoxMainInfo";
            this.richtextBoxMainInfo.ReadOnly = true;
            this.richtextBoxMainInfo.Size = new Size(0x100, 0x42);
            this.richtextBoxMainInfo.TabIndex = 7;
            this.richtextBoxMainInfo.Text = "";
            this.richtextBoxMainInfo.ContentsResized += new ContentsResizedEventHandler(this.richTextBox1_ContentsResized);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            base.CancelButton = this.btCancel;           
            base.ClientSize = new Size(0x18a, 210);
            base.Controls.Add(this.pnlMain);
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "FrmMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "消息";
            base.FormClosing += new FormClosingEventHandler(this.FrmMessageBox_FormClosing);
            base.Load += new EventHandler(this.FrmMessage_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
