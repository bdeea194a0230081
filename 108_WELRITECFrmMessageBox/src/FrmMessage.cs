/*
 * Shows the application's message boxes, in one of two ways. The one-argument Show and
 * ShowMessageBox(string) hand the text to the shared auto-closing notice and return OK at once.
 * Every other entry point builds a new FrmMessage, puts the texts into the hidden label1 and
 * label2, picks the buttons and their DialogResult values, and shows the form modally over the
 * parent that GetMessageBoxParentWin chooses. The labels' TextChanged handlers copy the texts into
 * the visible rich text box and details box. ContentsResized then grows the form and moves the
 * controls below to fit the main text.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using SkinForm;
using SkinForm.Utils;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.FrmMessageBox
{
    public partial class FrmMessage : SkinForm.FormUI.FrmSkin
    {
        #region 自定义消息框所需变量
        /// <summary>
        /// Only ShowMessageBox(message, type) sets this field; the other overloads pass the type
        /// straight to ShowMessageBoxByType.
        /// </summary>
        private FrmMessageType frmMesType;//记录消息框的类型：OK/OKCancel/YesNo
        public string Title
        {
            // Setting the title also sets the caption, so titleName and Text match after the
            // setter runs.
            set
            {
                titleName = value;
                this.Text = titleName;
            }
            get
            {
                return titleName;
            }
        }
        /// <summary>
        /// Starts as the application name. Only Title and the overloads with both LargeText and
        /// titleName change it; ShowMessageBox(message, titleName, type) sets only Text.
        /// </summary>
        private string titleName = ApplicationConsts.ApplicationName;
        /// <summary>
        /// Holds the negated press point inside the drag area. Adding it to the screen cursor
        /// position keeps that point under the cursor.
        /// </summary>
        private Point mouseOffset;//鼠标位移量变量
        private bool isMouseDown = false;//标记是否进入移动窗体状态
        //Add Link function  Begin
        bool isCanClick = false;
        /// <summary>
        /// Set together with isCanClick by the link overloads. A link click opens this stored URL,
        /// not the text of the link that was clicked.
        /// </summary>
        string clickedUrl = "";
        //Add Link function  End

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();


        //以下是窗体阴影函数
        private const int CS_DropSHADOW = 0x20000;
        /// <summary>
        /// Win32 class-style values used with GetClassLong and SetClassLong; GCL_STYLE is the index
        /// of the window class style.
        /// </summary>
        private const int GCL_STYLE = (-26);

        [DllImport("user32.dll", EntryPoint = "SetClassLong", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll", EntryPoint = "GetClassLong", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);
        /// <summary>
        /// Win32 values for a system move request; HTCAPTION is the hit-test code for the caption
        /// area.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImportAttribute("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion
        /// <summary>
        /// Private, so instances come only from Instance and the static Show and ShowModal methods.
        /// The constructor defaults btOk to Yes and btCancel to No. Overloads that do not go
        /// through ShowMessageBoxByType keep these defaults.
        /// </summary>
        private FrmMessage()
        {
            InitializeComponent();
            this.btOk.DialogResult = DialogResult.Yes;
            this.btCancel.DialogResult = DialogResult.No;
            this.Text = "消息";
            // FrmSkin makes the window while it sets its title, and Mono makes it again when InitializeComponent
            // sets ShowInTaskbar: shown as an empty frame, with the text wrapped at a few characters. The box
            // makes its window anew when it is shown.
            DestroyHandle();
        }
       
        /// <summary>
        /// 显示一个新的FrmMessage对象实例！
        /// </summary>
        public static FrmMessage Instance
        {
            get
            {
                // Each read builds a fresh form, so two reads never return the same box.
                return new FrmMessage();
            }
        }

        #region 自定义消息框
        /// <summary>
        /// 显示一个消息框
        /// </summary>
        /// <param name="message">消息内容</param>
        public static DialogResult Show(string message)
        {
            // No box is made on the caller's thread: the notice is shown on the main window's thread.
            return ShowAutoClose(message);
        }
        /// <summary>
        /// 模式消息框
        /// </summary>
        public static DialogResult ShowModal(string message, string showLinkedUrl, bool iscanClick = false)
        {
            // Each static overload uses a new instance, so the texts, buttons and link state of
            // one call never carry over to the next.
            return new FrmMessage().ShowClickedMessageBox(message, showLinkedUrl, iscanClick);
        }
        /// <summary>
        /// 模式消息框
        /// </summary>
        public static DialogResult ShowModal(string message)
        {
            return new FrmMessage().ShowMessageBoxModal(message);
        }
        /// <summary>
        /// 模式消息框（205 的报名窗体带类型调用）
        /// </summary>
        public static DialogResult ShowModal(string message, FrmMessageType frmMessageType)
        {
            return new FrmMessage().ShowMessageBox(message, frmMessageType);
        }
        /// <summary>
        /// 如果LargeText=""，则message显示在提示框上面
        /// </summary>
        /// <param name="message">消息内容</param>
        /// <param name="frmMessageType">消息类型：OK/OKCancel/YesNo</param>
        /// <returns>DialogResult类型的返回值</returns>
        public static DialogResult Show(string message, FrmMessageType frmMessageType)
        {
            return new FrmMessage().ShowMessageBox(message, frmMessageType);
        }
        /// <summary>
        /// 如果LargeText=""，则message显示在提示框上面
        /// </summary>
        /// <param name="message">消息内容</param>
        /// <param name="titleName">消息的titleName</param>
        /// <param name="frmMessageType">消息类型：OK/OKCancel/YesNo</param>
        /// <returns>DialogResult类型的返回值</returns>
        public static DialogResult Show(string message, string titleName, FrmMessageType frmMessageType)
        {
            return new FrmMessage().ShowMessageBox(message, titleName, frmMessageType);
        }
        /// <summary>
        /// 显示带标题的提示（只有确定按钮）
        /// </summary>
        public static DialogResult Show(string message, string titleName)
        {
            // Fixes the type to OK, so the box shows a single button that returns OK.
            return Show(message, titleName, FrmMessageType.OK);
        }
        /// <param name="LargeText">大提示内容</param>
        /// <param name="message">相对提示内容</param>
        /// <param name="frmMessageType">消息类型：OK/OKCancel/YesNo</param>
        /// <param name="imageType">消息图片类型</param>
        /// <returns>DialogResult类型的返回值</returns>
        public static DialogResult Show(string LargeText, string message, FrmMessageType frmMessageType, ImageType imageType)
        {
            return new FrmMessage().ShowMessageBox(LargeText, message, frmMessageType, imageType);
        }
        /// <param name="LargeText">大提示内容</param>
        /// <param name="message">相对提示内容</param>
        /// <param name="titleName">消息的titleName</param>
        /// <param name="frmMessageType">消息类型：OK/OKCancel/YesNo</param>
        /// <param name="imageType">消息图片类型</param>
        /// <returns>DialogResult类型的返回值</returns>
        public static DialogResult Show(string LargeText, string message, string titleName, FrmMessageType frmMessageType, ImageType imageType)
        {
            return new FrmMessage().ShowMessageBox(LargeText, message, titleName, frmMessageType, imageType);
        }
        /// <param name="LargeText">大提示内容</param>
        /// <param name="message">相对提示内容</param>
        public static DialogResult Show(string LargeText, string message, string titleName, FrmMessageType frmMessageType, ImageType imageType, string showLinkedUrl, bool iscanClick = false)
        {
            return new FrmMessage().ShowMessageBox(LargeText, message, titleName, frmMessageType, imageType, showLinkedUrl, iscanClick);
        }

        /// <summary>
        /// 自动消失消息窗体
        /// </summary>
        public DialogResult ShowMessageBox(string message)
        {
            return ShowAutoClose(message);
        }

        /// <summary>
        /// Shows nothing modal and never waits for the user; the result is always OK. The first
        /// open form is used only to reach the UI thread. When no form is open, or the caller is
        /// already on that thread, the notice is shown directly on the calling thread.
        /// </summary>
        private static DialogResult ShowAutoClose(string message)
        {
            Form parentForm = null;
            if (Application.OpenForms.Count > 0)
            {
                parentForm = Application.OpenForms[0];
            }
            
            if (parentForm != null && parentForm.InvokeRequired)
            {
                // Invoke is synchronous, so the call returns only after ShowInformation has run on
                // the form's thread.
                parentForm.Invoke(new MethodInvoker(() =>
                {
                    FrmAutoCloseInformation.GetFrmAutoCloseInformation().ShowInformation(message);
                }));
            }
            else
            {
                SkinForm.Utils.FrmAutoCloseInformation.GetFrmAutoCloseInformation().ShowInformation(message);
            }
            return DialogResult.OK;
        }

        public DialogResult ShowClickedMessageBox(string message, string showLinkedUrl, bool iscanClick)
        {
            // Stores the link state before ShowDialog, so RichtextBoxMainInfo_LinkClicked can read
            // it while the dialog is open.
            isCanClick = iscanClick; clickedUrl = showLinkedUrl;
            label1.Text = message;
            this.btCancel.Text = "确定";
            this.btCancel.Enabled = true;
            this.btCancel.Visible = true;
            // btCancel keeps the DialogResult.No set in the constructor. Clicking it or pressing
            // Esc (it is the form's CancelButton) therefore returns No, even though it reads "确定".
            return this.ShowDialog(GetMessageBoxParentWin());
        }
        // Show the alert box
        public static void ShowAutoHideMessageBox(string message)
        {
            SkinForm.Utils.FrmAutoCloseInformation.GetFrmAutoCloseInformation().ShowInformation(message);
        }
        /// <summary>
        /// Picks the owner for ShowDialog in three steps. First it tries the open form whose handle
        /// is the foreground window. Next it scans indices from the last down to 1 for a top-level
        /// form; index 0 is left to the final check. Last it falls back to the first open form. It
        /// returns null when no form is open or any step throws.
        /// </summary>
        public Form GetMessageBoxParentWin()
        {
            try
            {
                foreach (var item in Application.OpenForms)
                {
                    var f = (Form)item;
                    // Handles are compared as 32-bit integers from ToInt32.
                    if (f.Handle.ToInt32() == GetForegroundWindow().ToInt32())
                    {
                        return f;
                    }
                }
                // For example, with three open forms it checks index 2, then index 1, and returns
                // the first top-level one.
                for (int i = Application.OpenForms.Count - 1; i > 0; i--)
                {
                    if (Application.OpenForms[i].TopLevel) return Application.OpenForms[i];
                }
                if (Application.OpenForms.Count > 0)
                {
                    return Application.OpenForms[0];
                }
                return null;
            }
            catch (Exception)
            {
                // A null owner makes ShowDialog run without an explicit owner rather than fail.
                return null;
            }
        }
        /// <summary>
        /// 模式消息框
        /// </summary>
        public DialogResult ShowMessageBoxModal(string message)
        {
            // Same button setup as ShowClickedMessageBox but without link state, so it also
            // returns No from btCancel.
            label1.Text = message;
            this.btCancel.Text = "确定";
            this.btCancel.Enabled = true;
            this.btCancel.Visible = true;
            return this.ShowDialog(GetMessageBoxParentWin());
        }
        /// <summary>
        /// 显示自定义消息框
        /// </summary>
        public DialogResult ShowMessageBox(string message, FrmMessageType frmMessageType)
        {
            frmMesType = frmMessageType;//记录消息框的类型：OK/OKCancel/YesNo
            label1.Text = message;
            // Only label1 is filled here, so the details box below the main text stays empty.
            return ShowMessageBoxByType(frmMessageType);
        }
        /// <summary>
        /// 显示自定义消息框
        /// </summary>
        public DialogResult ShowMessageBox(string message, string titleName, FrmMessageType frmMessageType)
        {
            this.Text = titleName;
            label1.Text = message;
            return ShowMessageBoxByType(frmMessageType);
        }
        /// <summary>
        /// 显示自定义消息框
        /// </summary>
        /// <param name="LargeText">大提示内容</param>
        /// <param name="message">相对提示内容</param>
        /// <param name="frmMessageType">消息类型：OK/OKCancel/YesNo</param>
        /// <returns>DialogResult类型的返回值</returns>
        public DialogResult ShowMessageBox(string LargeText, string message, FrmMessageType frmMessageType, ImageType imageType)
        {
            // imageType is accepted but not read in this method.
            label1.Text = LargeText;//消息正文内容
            label2.Text = message;//细节内容
            return ShowMessageBoxByType(frmMessageType);
        }

        public DialogResult ShowMessageBox(string LargeText, string message, string titleName, FrmMessageType frmMessageType, ImageType imageType)
        {
            // Both titleName and Text are updated, so Title reads back the value shown.
            this.titleName = titleName;
            this.Text = titleName;
            label1.Text = LargeText;//消息正文内容
            label2.Text = message;//细节内容
            return ShowMessageBoxByType(frmMessageType);
        }
        public DialogResult ShowMessageBox(string LargeText, string message, string titleName, FrmMessageType frmMessageType, ImageType imageType, string showLinkedUrl, bool iscanClick = false)
        {
            // Link state is set first; the remaining steps match the overload above.
            isCanClick = iscanClick; clickedUrl = showLinkedUrl;
            this.titleName = titleName;
            this.Text = titleName;
            label1.Text = LargeText;//消息正文内容
            label2.Text = message;//细节内容
            return ShowMessageBoxByType(frmMessageType);
        }
        /// <summary>
        /// This sets which buttons are shown and what DialogResult each returns, then shows the
        /// form modally. With the OK type only btCancel is shown, and it returns OK. Because it is
        /// also the form's CancelButton, Esc closes the dialog with OK too. Any other type leaves
        /// both buttons disabled and hidden.
        /// </summary>
        private DialogResult ShowMessageBoxByType(FrmMessageType frmMessageType)
        {
            // Any type other than OK, OKCancel or YesNo falls through with the constructor's
            // hidden, disabled buttons, and the dialog is shown anyway.
            if (frmMessageType == FrmMessageType.OK)
            {
                this.btCancel.Text = "确定(&O)";
                this.btCancel.Enabled = true;
                this.btCancel.Visible = true;
                this.btCancel.DialogResult = DialogResult.OK;
                this.btOk.Visible = false;
            }
            else if (frmMessageType == FrmMessageType.OKCancel)
            {
                this.btOk.Text = "确定(&O)";
                this.btOk.Enabled = true;
                this.btOk.Visible = true;
                this.btOk.DialogResult = DialogResult.OK;
                this.btCancel.Text = "取消";
                this.btCancel.Enabled = true;
                this.btCancel.Visible = true;
                this.btCancel.DialogResult = DialogResult.Cancel;
            }
            else if (frmMessageType == FrmMessageType.YesNo)
            {
                this.btOk.Text = "是";
                this.btOk.Enabled = true;
                this.btOk.Visible = true;
                this.btOk.DialogResult = DialogResult.Yes;
                this.btCancel.Text = "否";
                this.btCancel.Enabled = true;
                this.btCancel.Visible = true;
                this.btCancel.DialogResult = DialogResult.No;
            }
            // Blocks until a button, Esc or the close box ends the dialog, and returns that
            // button's DialogResult.
            return this.ShowDialog(GetMessageBoxParentWin());
        }
        /// <summary>
        /// Mono makes the window again for ShowInTaskbar (FrmSkin's caption made it already), and a text box
        /// whose text was set before that then wraps it at the box's default width: the texts are set again.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Clearing first forces the next two calls to set each box's text anew. label1 and
            // label2 are the holders of the texts, because they are never shown.
            richtextBoxMainInfo.Clear();
            textBoxDetailsInfo.Clear();
            label1_TextChanged(this, e);
            label2_TextChanged(this, e);
            base.OnLoad(e);
        }
        /// <summary>
        /// 当离相对提示框的内容改变时引发的时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label2_TextChanged(object sender, System.EventArgs e)
        {
            // Runs on every change to label2.Text, so the details box always mirrors the last
            // value set.
            this.textBoxDetailsInfo.Text = label2.Text;
        }
        /// <summary>
        /// 当大提示框的内容改变时引发的事件
        /// </summary>
        private void label1_TextChanged(object sender, System.EventArgs e)
        {
            // Replacing the rich text fires ContentsResized, which resizes the form for the new
            // text.
            this.richtextBoxMainInfo.Text = label1.Text;
        }
        /// <summary>
        /// RichTextBOX显示大提示文本内容当内容改变时，引发此事件
        /// </summary>
        private void richTextBox1_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            // 66 is the designer height of the main text box. Only content taller than that grows
            // the form.
            int fromHeight = 66;
            int headerHeight = 0;
            int realHeight = 0;
            // The box gets 10 pixels beyond its content, so content 100 pixels high gives a box of
            // 110.
            richtextBoxMainInfo.Height = e.NewRectangle.Height + 10;
            realHeight = e.NewRectangle.Height;
            if (realHeight > fromHeight)
            {
                headerHeight = realHeight - fromHeight;
            }//按总高度比较大小，判断出旧高度与新高度的差距，来计算出窗体需要往大窗体增大的高度值
            // Worked example: content 100 high gives headerHeight 34, form height 241, buttons at
            // y 169, label2 at 157 and the details box at 121. Content of 66 or less leaves
            // headerHeight 0 and the form at 207.
            this.Height = 207 + headerHeight;//把按钮赋予一个新的位置
            // btOk is placed 82 pixels left of btCancel's X as it stands before the next line
            // moves btCancel, so a change in btCancel's X reaches btOk only on a later resize.
            btOk.Location = new Point(btCancel.Location.X - 9 - 73, 135 + headerHeight);
            // Keeps btCancel 20 pixels plus its 73-pixel width in from the form's right edge.
            btCancel.Location = new Point(this.Width - 20 - 73, 135 + headerHeight);
            label2.Location = new Point(label2.Location.X, 123 + headerHeight);
            textBoxDetailsInfo.Location = new Point(textBoxDetailsInfo.Location.X, 87 + headerHeight);
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void pnlTopTop_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag; other buttons leave isMouseDown unchanged.
            if (e.Button == MouseButtons.Left)
            {
                int xOffset = -e.X;
                int yOffset = -e.Y;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }
        private void pnlTopTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // Example: a press at (30,10) stores (-30,-10); with the cursor at screen
                // (500,300) the form moves to (470,290).
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }
        private void pnlTopTop_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }
        //Add clicked func Begin
        private void RichtextBoxMainInfo_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // When the box was not shown with iscanClick true, a link click does nothing.
            if (isCanClick)
            {
                try
                {
                    System.Diagnostics.Process.Start(clickedUrl);
                }
                catch (System.Exception ex)
                {
                    // This error box is modal and blocks, so the Internet Explorer attempt runs
                    // only after the user dismisses it.
                    Show(ex.Message + "，请点击确定后将尝试用ie浏览器打开！", "", "错误", FrmMessageType.OK, ImageType.noImg);
                    try
                    {
                        // Passes the same stored URL as an argument to iexplore.exe.
                        System.Diagnostics.Process.Start("iexplore.exe", clickedUrl);
                    }
                    catch (System.Exception ex2)
                    {
                        // The last fallback only reports the failure; nothing is opened and the
                        // original box stays open.
                        Show("用ie浏览器打开发生错误，请确认此电脑是否有默认浏览器！" + ex2.Message, "", "错误", FrmMessageType.OK, ImageType.noImg);
                    }
                }
            }
        }
        #endregion

    }
}
