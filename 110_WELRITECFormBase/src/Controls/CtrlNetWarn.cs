/*
 * A WinForms user control that fills a container with a warning view, or shows a message box in
 * its place. The static NewInstance overloads remove any earlier warning from the container with
 * Clear, build a new control docked to fill, attach an optional refresh callback and bring it to
 * the front. If addToContainer is false, they show a dialog instead. The constructor picks one of
 * two views: network-coded messages get the solution panel filled by ShowMessage, and other
 * messages get the short warning panel from ShowWarn, which may also load an HTML guide tied to
 * the container's type. The refresh buttons call RefreshInfo, and SizeChanged keeps the panels
 * centred.
 */
using Comm.Library;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Properties;
using WELRITEC.FrmMessageBox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.FormBase.Controls
{
    public class CtrlNetWarn : UserControl
    {
        private static readonly object _obj = new object();
        private static CtrlNetWarn instance = null;

        /// <summary>
        /// Creates the shared control on first read with the parameterless constructor, so it has
        /// no message and no container. The NewInstance methods never use it and always build a
        /// fresh control.
        /// </summary>
        public static CtrlNetWarn Instance {
            get {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new CtrlNetWarn();
                    }
                }
                return CtrlNetWarn.instance;
            }
        }

        /// <summary>
        /// 错误提示控件添加的容器
        /// </summary>
        public Control ContainControl { get; }

        public static Dictionary<string, Control> cList = new Dictionary<string, Control>();

        /// <summary>
        /// 更换网络连接（手机热点）后重试
        /// </summary>
        public static string strChangNetWork = "更换网络连接（手机热点）后重试。";
        /// <summary>
        /// 关闭防火墙、360等安全软件后重试
        /// </summary>
        public static string strCloseFirewall = "关闭防火墙、360等安全软件后重试。";
        /// <summary>
        /// 请确认您的网络连接是否正常并重试当前操作
        /// </summary>
        public static string strRetry = "请确认您的网络连接是否正常并重试当前操作。";
        /// <summary>
        /// 该软件不支持在XP系统上正常工作，请在Windows7及以上操作系统上使用。
        /// </summary>
        public static string strChangeComputer = "该软件不支持在XP系统上正常工作，请在Windows7及以上操作系统上使用。";
        /// <summary>
        /// 请确认您的网络连接是否正常。
        /// </summary>
        public static string strCheckNet = "请确认您的网络连接是否正常。";

        /// <summary>
        /// Each solution text is a numbered list joined with CRLF and shown in the multiline
        /// txtsolutionText. The local-network and the other case list the same three steps, and the
        /// XP case adds two steps at the front.
        /// </summary>
        static string LocalNetErrorSolutionText = string.Concat("1、", strRetry, "\r\n2、", strCloseFirewall, "\r\n3、", strChangNetWork);
        static string LocalXPSolutionText = string.Concat("1、", strChangeComputer, "\r\n2、", strCheckNet, "\r\n3、", strCloseFirewall, "\r\n4、", strChangNetWork);
        static string OtherSolutionText = string.Concat("1、", strRetry, "\r\n2、", strCloseFirewall, "\r\n3、", strChangNetWork);

        Comm.Controls.VCL.PanelEx pnlNoData;
        Panel panel1;
        Panel panel3;
        Label labDemo;
        TextBox txtsolutionText;
        Label label1;
        Label labTitile;
        Panel panel2;
        Button btnOK;
        Comm.Controls.VCL.PanelEx panelEx1;
        PictureBox picNoData;
        Label lblNoData;
        Comm.Controls.VCL.PanelEx panelEx2;
        PictureBox pictureBox2;
        Label label2;
        PictureBox pictureBox1;
        LinkLabel lnkMore;
        Button btnRefresh;
        Button button1;
        private WebBrowser webBrowser1;
        private PictureBox pbCloseHtml;
        private Comm.Controls.VCL.PanelEx pnlHtml;
        private Splitter splitter1;
        private PictureBox pbMax;
        private Comm.Controls.VCL.PanelEx panelEx3;

        /// <summary>
        /// 重新加载数据
        /// </summary>
        private event Action RefreshData;

        public CtrlNetWarn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ContainControl is assigned before ShowWarn runs, because ShowWarn reads it to find the
        /// guide page. A null messageInfo still yields a control, with the fixed "没有数据!" warning.
        /// </summary>
        public CtrlNetWarn(MessageInfo messageInfo,Control control)
        {
            InitializeComponent();
            ContainControl = control;
            this.messageInfo = messageInfo;
            if (messageInfo == null)
            {
                ShowWarn("没有数据!");
                return;
            }
            switch (messageInfo.MessageCode)
            {
                case MessageCodeStatus.MessageCodeNetWork:
                    ShowMessage(messageInfo.MessageDesc);
                    break;
                default:
                    ShowWarn(messageInfo.MessageDesc);
                    break;
            }
        }

        /// <summary>
        /// Without a container, ShowWarn finds no guide page, so only the short warning panel
        /// appears.
        /// </summary>
        public CtrlNetWarn(string mes)
        {
            InitializeComponent();
            ShowWarn(mes);
        }

        public CtrlNetWarn(string mes,Control control)
        {
            InitializeComponent();
            ContainControl = control;
            ShowWarn(mes);
        }

        /// <summary>
        /// 显示警告
        /// </summary>
        /// <param name="messageDesc"></param>
        void ShowWarn(string messageDesc)
        {
            // Hides the solution panel and the guide first, so only panelEx1 shows unless a guide
            // page is found below. An empty or null text falls back to the fixed "没有获取到数据!"
            // wording.
            pnlHtml.Visible = false;
            pnlNoData.Visible = false;
            panelEx1.Visible = true;
            if (!string.IsNullOrEmpty(messageDesc))
            {
                lblNoData.Text = messageDesc;
            }
            else
            {
                lblNoData.Text = "没有获取到数据!";
            }

            #region 网页展示

            try
            {
                if (ContainControl != null)
                {
                    var controlName = ContainControl.GetType().FullName;
                    if (!string.IsNullOrEmpty(controlName))
                    {
                        // The page sits in a Tip folder next to the assembly of the container's
                        // form and is named after the container's full type name. For example, a
                        // container of type A.B.Page whose form's assembly is in C:\App gives
                        // C:\App\Tip\A.B.Page.html. If the container is not on a form, FindForm
                        // returns null, and the exception goes to the catch below.
                        var path = Path.Combine(Path.GetDirectoryName(ContainControl.FindForm().GetType().Assembly.Location), @"Tip\" + controlName + ".html");
                        if (File.Exists(path))
                        {
                            // The browser joins its panel only with a page to show: under Mono (no browser engine) a
                            // WebBrowser with a window throws on Refresh, which a change of its form's Enabled calls
                            // (any modal dialog over a page holding a warning).
                            pnlHtml.Controls.Add(webBrowser1);
                            // Index 0 is laid out last by docking, so the fill-docked browser
                            // takes the space left under the top-docked panelEx3 that holds the
                            // close and maximise buttons.
                            pnlHtml.Controls.SetChildIndex(webBrowser1, 0);
                            webBrowser1.Navigate(path);
                            pnlHtml.Visible = true;
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // Any failure is only logged. pnlHtml stays hidden, because it is made visible
                // only after Navigate succeeds.
                LogHelper.WriteLog("展示指引失败",e);
            }

            #endregion 网页展示
        }

        /// <summary>
        /// Starts with the generic solution text. It is replaced only when NetErrorJudgment sees a
        /// web exception that is also a local network error, and the XP list is chosen when the
        /// system config reports XP. An empty message keeps the generic text.
        /// </summary>
        public void ShowMessage(string message)
        {
            pnlNoData.Visible = true;
            panelEx2.Visible = false;
            panelEx1.Visible = false;
            txtsolutionText.Text = OtherSolutionText;
            if (!string.IsNullOrEmpty(message))
            {
                if (NetErrorJudgment.IsWebException(message))
                {
                    if (NetErrorJudgment.IsLocalNetError(message.ToString()))
                    {
                        if (SettingConfig.SystemConfigManager().IsXPOS())
                        {
                            txtsolutionText.Text = LocalXPSolutionText;
                        }
                        else
                        {
                            txtsolutionText.Text = LocalNetErrorSolutionText;
                        }
                    }
                }
            }
        }

        private MessageInfo messageInfo = null;

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The button is disabled and relabelled "刷新中" so that repeated clicks do not start
            // more refreshes. Nothing here restores it; a later NewInstance replaces the whole
            // control.
            btnOK.Enabled = false;
            btnOK.Text = "刷新中";
            RefreshInfo();
        }

        /// <summary>
        /// 刷新信息
        /// </summary>
        void RefreshInfo()
        {
            // With no callback bound, a Form parent is only repainted through Refresh, and the
            // missing binding is logged.
            if (RefreshData != null)
            {
                RefreshData();
            }
            else
            {
                if (Parent is Form)
                {
                    Parent.Refresh();
                }
                LogHelper.WriteLog("公共错误提示框，没有绑定刷新事件");
            }
        }

        private void CtrlNetWarn_SizeChanged(object sender, EventArgs e)
        {
            // This runs only for network messages. During InitializeComponent messageInfo is still
            // null, so Parent is not read before the control is added. The full panel (600x330) is
            // used only when it is strictly smaller than the parent in both directions; otherwise
            // the compact panelEx2 is used. For example, a parent of 800x400 gets the full panel,
            // while 600x500 gets the compact one because the width is not smaller.
            if (messageInfo != null && messageInfo.MessageCode == MessageCodeStatus.MessageCodeNetWork)
            {
                var size = Parent.Size;
                if (pnlNoData.Width < size.Width && pnlNoData.Height < size.Height)
                {
                    panelEx2.Visible = false;
                    pnlNoData.Visible = true;
                }
                else
                {
                    pnlNoData.Visible = false;
                    panelEx2.Visible = true;
                }
            }
            // Centres each panel in the control. At 600x330, panelEx1 (200x134) lands at (200,
            // 98).
            panelEx1.Location = new Point((Width - panelEx1.Width) / 2, (Height - panelEx1.Height) / 2);
            panelEx2.Location = new Point((Width - panelEx2.Width) / 2, (Height - panelEx2.Height) / 2);
            pnlNoData.Location = new Point((Width - pnlNoData.Width) / 2, (Height - pnlNoData.Height) / 2);
            // Sizes the guide to fill the area below the warning panel, less 6 pixels. At 600x330
            // that is 330 - 134 - 98 - 6 = 92.
            pnlHtml.Height = Height - panelEx1.Height - panelEx1.Location.Y - 6;
        }

        private void lnkMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link sits on panelEx2, which is shown only for network messages, so messageInfo
            // is non-null when it is clicked.
            FrmNetErrorHint.ShowErrorModal(null, "1001", messageInfo.MessageDesc);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            btnRefresh.Enabled = false;
            btnRefresh.Text = "刷新中";
            RefreshInfo();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            button1.Enabled = false;
            button1.Text = "刷新中";
            RefreshInfo();
        }

        /// <summary>
        /// 只有方法体，没有具体实现
        /// </summary>
        /// <param name="control"></param>
        [Obsolete("只有方法体，没有具体实现")]
        public static void ShowError(Control control)
        {
        }

        /// <summary>
        /// 显示提示
        /// </summary>
        /// <param name="control">要提示的容器</param>
        /// <param name="messageInfo">消息信息</param>
        /// <param name="action">点击刷新按钮事件</param>
        public static void NewInstance(Control control, MessageInfo messageInfo, Action action)
        {
            // This overload calls the constructor directly rather than through ControlInvoke, so
            // the caller must already be on the container's UI thread.
            CtrlNetWarn warn = new CtrlNetWarn(messageInfo, control);
            warn.Dock = DockStyle.Fill;
            // Clearing before the add keeps at most one warning in a container that is always
            // filled through these methods.
            Clear(control);
            if (action != null)
            {
                warn.RefreshData = action;
            }
            control.Controls.Add(warn);
            warn.BringToFront();
        }

        public void ShowMsg(MessageInfo messageInfo)
        {
            // PForm is the dialog owner and must be set by the caller; nothing in this control
            // assigns it.
            MessageBox.Show(PForm, messageInfo.MessageDesc);
        }

        public void ShowMsg(string message)
        {
            MessageBox.Show(PForm, message);
        }

        public void ShowMsg(Form f, MessageInfo messageInfo)
        {
            MessageBox.Show(f, messageInfo.MessageDesc);
        }

        public void ShowMsg(Form f, string message)
        {
            MessageBox.Show(f, message);
        }

        public Form PForm { get; set; }

        /// <summary>
        /// 显示提示
        /// </summary>
        /// <param name="control">要提示的容器</param>
        /// <param name="messageInfo">消息信息</param>
        /// <param name="addToContainer">添加到容器  true是 false否(弹出提示框)</param>
        /// <param name="action"></param>
        public static void NewInstance(Control control, MessageInfo messageInfo, bool addToContainer = true, Action action = null)
        {
            // The whole body runs inside FormController.Instance.ControlInvoke with the container
            // as the target control.
            FormController.Instance.ControlInvoke(control, () =>
            {
                if (!addToContainer)
                {
                    // In the dialog branch messageInfo must be non-null, because MessageDesc is
                    // read directly. The container branch accepts null, because the constructor
                    // handles it.
                    if (messageInfo.MessageCode == MessageCodeStatus.MessageCodeNetWork)
                    {
                        FrmNetErrorHint.ShowErrorModal(control, "1000", messageInfo.MessageDesc);
                    }
                    else
                    {
                        MessageBox.Show(control, messageInfo.MessageDesc);
                    }
                }
                else
                {
                    // Same steps as the three-argument overload, so a maintainer changing one
                    // should keep the other in step.
                    CtrlNetWarn warn = new CtrlNetWarn(messageInfo, control);
                    warn.Dock = DockStyle.Fill;
                    Clear(control);
                    if (action != null)
                    {
                        warn.RefreshData = action;
                    }
                    control.Controls.Add(warn);
                    warn.BringToFront();
                }
            });
        }

        /// <summary>
        /// 显示提示
        /// </summary>
        /// <param name="control">要提示的容器</param>
        /// <param name="message">消息</param>
        /// <param name="addToContainer">添加到容器  true是 false否(弹出提示框)</param>
        /// <param name="action"></param>
        public static void NewInstance(Control control, string message, bool addToContainer = true, Action action = null)
        {
            FormController.Instance.ControlInvoke(control, () =>
            {
                if (!addToContainer)
                {
                    MessageBox.Show(control, message);
                }
                else
                {
                    CtrlNetWarn warn = new CtrlNetWarn(message, control);
                    warn.Dock = DockStyle.Fill;
                    Clear(control);
                    if (action != null)
                    {
                        warn.RefreshData = action;
                    }
                    control.Controls.Add(warn);
                    warn.BringToFront();
                }
            });
        }

        /// <summary>
        /// 警告框
        /// </summary>
        /// <param name="message">消息</param>
        /// <returns></returns>
        public static DialogResult MessageShow(Control control, string message, MessageBoxButtons messageBoxButtons = MessageBoxButtons.YesNo)
        {
            // The caller gets the button pressed only if the delegate has run by the time
            // ControlInvoke returns; otherwise dr stays Cancel.
            DialogResult dr = DialogResult.Cancel;
            FormController.Instance.ControlInvoke(control, () =>
            {
                dr = MessageBox.Show(control, message, "提示", messageBoxButtons);
            });
            return dr;
        }

        public static DialogResult MessageShowOK(Control control, string message)
        {
            DialogResult dr = DialogResult.Cancel;
            FormController.Instance.ControlInvoke(control, () =>
            {
                dr = MessageBox.Show(control, message, "提示", MessageBoxButtons.OK);
            });
            return dr;
        }

        /// <summary>
        /// 清除容器下的错误提示控件
        /// </summary>
        /// <param name="control"></param>
        public static void Clear(Control control)
        {
            Control c = null;
            foreach (Control item in control.Controls)
            {
                // Matches by simple type name, so a type named CtrlNetWarn in any namespace also
                // counts. The search stops at the first match, and the removal happens after the
                // loop because changing Controls during the foreach would throw.
                if (item.GetType().Name == "CtrlNetWarn")
                {
                    c = item;
                    break;
                }
            }
            if (c != null)
            {
                control.Controls.Remove(c);
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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

        private void pbCloseHtml_Click(object sender, EventArgs e)
        {
            // Only hides the guide; the browser stays in the panel with its page loaded.
            pnlHtml.Hide();
        }

        private void pbMax_Click(object sender, EventArgs e)
        {
            // Toggles between the full control height and the height below the warning panel,
            // which uses the same formula as SizeChanged.
            if (pnlHtml.Height == Height)
            {
                pnlHtml.Height = Height - panelEx1.Height - panelEx1.Location.Y - 6;
            }
            else
            {
                pnlHtml.Height = Height;
            }
        }

        /// <summary>
        /// Designer layout. panelEx1 and panelEx2 start hidden and pnlNoData starts visible.
        /// webBrowser1 is configured here but is not added to pnlHtml here, which receives only
        /// panelEx3.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.labDemo = new Label();
            this.txtsolutionText = new TextBox();
            this.label1 = new Label();
            this.labTitile = new Label();
            this.panel2 = new Panel();
            this.btnOK = new Button();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.button1 = new Button();
            this.lblNoData = new Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.btnRefresh = new Button();
            this.lnkMore = new LinkLabel();
            this.label2 = new Label();
            this.webBrowser1 = new WebBrowser();
            this.pnlHtml = new Comm.Controls.VCL.PanelEx();
            this.splitter1 = new Splitter();
            this.pbMax = new PictureBox();
            this.pbCloseHtml = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.picNoData = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pnlNoData.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlHtml.SuspendLayout();
            ((ISupportInitialize)(this.pbMax)).BeginInit();
            ((ISupportInitialize)(this.pbCloseHtml)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.picNoData)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlNoData
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlNoData.Controls.Add(this.panel1);
            this.pnlNoData.Location = new Point(0, 0);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new Size(600, 330);
            this.pnlNoData.TabIndex = 99;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(1);
            this.panel1.Size = new Size(600, 330);
            this.panel1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.Transparent;
            this.panel3.Controls.Add(this.labDemo);
            this.panel3.Controls.Add(this.txtsolutionText);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.labTitile);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(1, 1);
            this.panel3.Margin = new Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(1);
            this.panel3.Size = new Size(598, 274);
            this.panel3.TabIndex = 1;
            // 
            // labDemo
            // 
            this.labDemo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labDemo.AutoSize = true;
            this.labDemo.Cursor = Cursors.Default;
            this.labDemo.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labDemo.ForeColor = Color.DodgerBlue;
            this.labDemo.Location = new Point(179, 243);
            this.labDemo.Name = "labDemo";
            this.labDemo.Size = new Size(247, 20);
            this.labDemo.TabIndex = 3;
            this.labDemo.Text = "如果还不能解决问题，请您联系客服。";
            // 
            // txtsolutionText
            // 
            this.txtsolutionText.BackColor = Color.White;
            this.txtsolutionText.BorderStyle = BorderStyle.None;
            this.txtsolutionText.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtsolutionText.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtsolutionText.Location = new Point(135, 69);
            this.txtsolutionText.Multiline = true;
            this.txtsolutionText.Name = "txtsolutionText";
            this.txtsolutionText.ReadOnly = true;
            this.txtsolutionText.Size = new Size(451, 130);
            this.txtsolutionText.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.FromArgb(51, 51, 51);
            this.label1.Location = new Point(130, 45);
            this.label1.Name = "label1";
            this.label1.Size = new Size(234, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "请尝试以下方法解决：";
            // 
            // labTitile
            // 
            this.labTitile.AutoEllipsis = true;
            this.labTitile.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labTitile.ForeColor = Color.FromArgb(51, 51, 51);
            this.labTitile.Location = new Point(131, 15);
            this.labTitile.Name = "labTitile";
            this.labTitile.Size = new Size(234, 27);
            this.labTitile.TabIndex = 0;
            this.labTitile.Text = "网络数据连接异常！";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(1, 275);
            this.panel2.Margin = new Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(598, 54);
            this.panel2.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom;
            this.btnOK.BackColor = Color.FromArgb(13, 85, 191);
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(250, 5);
            this.btnOK.Margin = new Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(96, 34);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "刷新";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // panelEx1
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.button1);
            this.panelEx1.Controls.Add(this.picNoData);
            this.panelEx1.Controls.Add(this.lblNoData);
            this.panelEx1.Location = new Point(200, 107);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(200, 134);
            this.panelEx1.TabIndex = 101;
            this.panelEx1.Visible = false;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom;
            this.button1.BackColor = Color.FromArgb(13, 85, 191);
            this.button1.Cursor = Cursors.Hand;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(71, 100);
            this.button1.Margin = new Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(59, 26);
            this.button1.TabIndex = 10;
            this.button1.Text = "刷新";
            this.button1.TextAlign = ContentAlignment.TopCenter;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // lblNoData
            // 
            this.lblNoData.Anchor = AnchorStyles.None;
            this.lblNoData.AutoEllipsis = true;
            this.lblNoData.BackColor = Color.White;
            this.lblNoData.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblNoData.Location = new Point(6, 81);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new Size(191, 17);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "没有数据!";
            this.lblNoData.TextAlign = ContentAlignment.TopCenter;
            // 
            // panelEx2
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx2.Controls.Add(this.btnRefresh);
            this.panelEx2.Controls.Add(this.lnkMore);
            this.panelEx2.Controls.Add(this.pictureBox2);
            this.panelEx2.Controls.Add(this.label2);
            this.panelEx2.Location = new Point(0, 105);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(200, 136);
            this.panelEx2.TabIndex = 102;
            this.panelEx2.Visible = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = AnchorStyles.Bottom;
            this.btnRefresh.BackColor = Color.FromArgb(13, 85, 191);
            this.btnRefresh.Cursor = Cursors.Hand;
            this.btnRefresh.FlatStyle = FlatStyle.Flat;
            this.btnRefresh.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnRefresh.ForeColor = Color.White;
            this.btnRefresh.Location = new Point(66, 102);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(60, 26);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.TextAlign = ContentAlignment.TopCenter;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // lnkMore
            // 
            this.lnkMore.AutoSize = true;
            this.lnkMore.Cursor = Cursors.Hand;
            this.lnkMore.Location = new Point(129, 81);
            this.lnkMore.Name = "lnkMore";
            this.lnkMore.Size = new Size(56, 17);
            this.lnkMore.TabIndex = 2;
            this.lnkMore.TabStop = true;
            this.lnkMore.Text = "解决方案";
            this.lnkMore.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkMore_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.ForeColor = Color.FromArgb(51, 51, 51);
            this.label2.Location = new Point(72, 81);
            this.label2.Name = "label2";
            this.label2.Size = new Size(71, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "网络错误!";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 25);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(600, 75);
            this.webBrowser1.TabIndex = 103;
            // 
            // pnlHtml
            // 
            tBorderRenderStyle4.LineColor = Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            this.pnlHtml.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlHtml.Controls.Add(this.panelEx3);
            this.pnlHtml.Dock = DockStyle.Bottom;
            this.pnlHtml.Location = new Point(0, 230);
            this.pnlHtml.Name = "pnlHtml";
            this.pnlHtml.Size = new Size(600, 100);
            this.pnlHtml.TabIndex = 104;
            this.pnlHtml.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.Dock = DockStyle.Bottom;
            this.splitter1.Location = new Point(0, 227);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(600, 3);
            this.splitter1.TabIndex = 105;
            this.splitter1.TabStop = false;
            // 
            // pbMax
            // 
            this.pbMax.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pbMax.BackColor = Color.FromArgb(242, 242, 242);
            this.pbMax.Cursor = Cursors.Hand;
            this.pbMax.Image = Resources.max;
            this.pbMax.Location = new Point(533, 2);
            this.pbMax.Name = "pbMax";
            this.pbMax.Size = new Size(23, 23);
            this.pbMax.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbMax.TabIndex = 105;
            this.pbMax.TabStop = false;
            this.pbMax.Click += new EventHandler(this.pbMax_Click);
            // 
            // pbCloseHtml
            // 
            this.pbCloseHtml.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pbCloseHtml.BackColor = Color.FromArgb(242, 242, 242);
            this.pbCloseHtml.Cursor = Cursors.Hand;
            this.pbCloseHtml.Image = Resources.close2;
            this.pbCloseHtml.Location = new Point(560, 0);
            this.pbCloseHtml.Name = "pbCloseHtml";
            this.pbCloseHtml.Size = new Size(25, 25);
            this.pbCloseHtml.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbCloseHtml.TabIndex = 104;
            this.pbCloseHtml.TabStop = false;
            this.pbCloseHtml.Click += new EventHandler(this.pbCloseHtml_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Resources.error;
            this.pictureBox2.Location = new Point(66, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(68, 68);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // picNoData
            // 
            this.picNoData.Anchor = AnchorStyles.None;
            this.picNoData.Image = Resources.NoData;
            this.picNoData.Location = new Point(66, 3);
            this.picNoData.Name = "picNoData";
            this.picNoData.Size = new Size(68, 68);
            this.picNoData.TabIndex = 1;
            this.picNoData.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Resources.error;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Location = new Point(28, 15);
            this.pictureBox1.Margin = new Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(82, 79);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = Color.FromArgb(242, 242, 242);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx3.Controls.Add(this.pbCloseHtml);
            this.panelEx3.Controls.Add(this.pbMax);
            this.panelEx3.Dock = DockStyle.Top;
            this.panelEx3.Location = new Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(600, 25);
            this.panelEx3.TabIndex = 106;
            // 
            // CtrlNetWarn
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlHtml);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlNoData);
            this.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "CtrlNetWarn";
            this.Size = new Size(600, 330);
            this.SizeChanged += new EventHandler(this.CtrlNetWarn_SizeChanged);
            this.pnlNoData.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.pnlHtml.ResumeLayout(false);
            ((ISupportInitialize)(this.pbMax)).EndInit();
            ((ISupportInitialize)(this.pbCloseHtml)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.picNoData)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
