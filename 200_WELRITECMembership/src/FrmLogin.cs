/*
 * Shows a borderless login dialog built around a login control supplied by LoginFactory, with a
 * hidden registration page and a rotating advertisement panel on the left. The constructor builds
 * the designer UI, places and wires the login control, loads ads from LoginAD.xml and adds the
 * registration panel; Load then applies the display mode, the optional register link and the
 * service list. ExecLogin and ExecCALogin show the form modally and return true only when
 * DialogResult is Yes, which ctrLogin_CloseEvent sets. A timer cycles through the loaded ads, and
 * hovering a dot shows that dot's ad. The title area drags the window through Win32 messages, and
 * device-change messages refresh the CA list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.Internationalized;
using WELRITEC.Membership.Common;
using WELRITEC.Membership.Controller;
using WELRITEC.Membership.Controls;
using WELRITEC.Membership.Interface;
using WELRITEC.BaseModel;
using System.Xml;
using WELRITEC.BaseLibrary;
using System.IO;

namespace WELRITEC.Membership
{
    public partial class FrmLogin : Form
    {
        /// <summary>
        /// Frees the mouse capture so the system can take over the drag started by the
        /// WM_SYSCOMMAND sent next.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Sends WM_SYSCOMMAND to this form's handle from the MouseDown handlers.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam); 

        /// <summary>
        /// Mode the form opened in; SetDisplayModel applies it, and returning from registration
        /// resets it to Login.
        /// </summary>
        private DisplayModel _displayModel;
        /// <summary>
        /// Comes from LoginFactory; its LoginControl is ctrLogin and its events drive registration,
        /// password recovery and closing.
        /// </summary>
        ILogin iLogin = null;
        Control ctrLogin=null; 
        /// <summary>
        /// Set from cbForum.Text by InitialezeServicesList; stays "" if the service list is empty.
        /// </summary>
        string _currentPlatformName = ""; //当前平台名称
        //今天的app 不需要ca登录图片
        bool _isShowCaLogin = SettingConfig.SystemConfigManager().GetAppSettingsShowCALogin();

        /// <summary>
        /// Window commands used to move the borderless form.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// SC_MOVE + HTCAPTION = 0xF010 + 0x0002 = 0xF012, which asks the system to move the window
        /// as if its caption were dragged.
        /// </summary>
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        /// <summary>
        /// Handled in DefWndProc to refresh the CA list.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;//收到硬件更改的消息
        private const int DBT_DEVICEARRVIAL = 0x8000; //有硬件插入.
        private const int DBT_DEVICEMOVECOMPLETE = 0x8004;
        /// <summary>
        /// Set by ExecLogin before the dialog is shown; ExecCALogin leaves it false.
        /// </summary>
        private bool _allowAutoLogin; //是否允许自动登录

        #region Lbob广告词语
        /// <summary>
        /// Stays null when LoginAD.xml is absent; otherwise it holds one entry per child element of
        /// the XML root, in document order.
        /// </summary>
        List<LoginADInfo> LoginADInfoList = null;
        /// <summary>
        /// One ad: title, detail text, image file name and the Bitmap loaded from it, which is null
        /// when the file is missing. DisposeADImages frees the bitmaps.
        /// </summary>
        class LoginADInfo
        {
            public string Titel;
            public string Detail;
            public string ImageName;
            public Bitmap Image;
        }
        /// <summary>
        /// Root under which LoginAD.xml and the adImage folder are looked up: the startup resource
        /// path combined with the platform type.
        /// </summary>
        string resPath = Path.Combine(ApplicationConsts.GetApplicationStartupRootResPath(), SettingConfig.SystemConfigManager().GetAppSettingsPlatformType());
        private DisplayIntroduce _currentDi = DisplayIntroduce.AppScan;

        #endregion

        /// <summary>
        /// InitializeComponent must run first because InitializeUIResContext writes to LabTitle and
        /// PanTitle.
        /// </summary>
        public FrmLogin(DisplayModel displayModel)
        {
            InitializeComponent();
            InitializeUIResContext();
            _displayModel = displayModel;

            iLogin = LoginFactory.GetLogin();
            ctrLogin = iLogin.LoginControl;
            // Right-aligns the login control with a 65-pixel margin; in the 900-wide PanLogin a
            // 320-wide control lands at x = 900 - 320 - 65 = 515, just right of the 497-wide ad
            // panel.
            ctrLogin.Location = new System.Drawing.Point(PanLogin.Width - ctrLogin.Width - 65, 63);
            PanLogin.Controls.Add(ctrLogin);

            // These handlers switch to registration or password recovery, or finish the login.
            iLogin.RegisterEvent += new System.EventHandler(ctrLogin_RegisterEvent);
            iLogin.ForgetPwdEvent += new System.EventHandler(ctrLogin_ForgetPwdEvent);
            iLogin.CloseEvent += new System.EventHandler(ctrLogin_CloseEvent);
            iLogin.ChangedLoginType += new System.EventHandler(ILogin_ChangedLoginType);

            // Must follow InitializeComponent, since it positions and tags the p1 to p4 dots and
            // may start timer1.
            InitializeADUI();
            // 注册页：DisplayModel.Register 时代替登录页显示
            PanRegister.Dock = DockStyle.Fill;
            // The registration panel starts hidden; SetDisplayModel(Register) swaps it in for
            // PanLogin.
            PanRegister.BackColor = Color.White;
            PanRegister.Visible = false;
            // Centres the register control horizontally; in a 900-wide client a 600-wide control
            // gets x = 150.
            ctrRegister.Location = new Point((ClientSize.Width - ctrRegister.Width) / 2, 30);
            PanRegister.Controls.Add(ctrRegister);
            Controls.Add(PanRegister);
            // Puts the panel above PanLogin so it covers the login area when shown.
            PanRegister.BringToFront();
            ctrRegister.BackToLoginEvent += new System.EventHandler(ctrRegister_BackToLoginEvent);
        }
        
        /// <summary>
        /// When the login control changes login type, Enter is rebound to that type's accept
        /// button.
        /// </summary>
        private void ILogin_ChangedLoginType(object sender, System.EventArgs e)
        {
            if (iLogin is CtrLogin_V3)
            {
                CtrLogin_V3 v3 = iLogin as CtrLogin_V3;
                AcceptButton = v3.AcceptButton;
                this.Refresh();
            }
        }

        #region 事件及相应方法

        //初始化服务平台
        private void InitialezeServicesList()
        {
            // With no services the method returns early, leaving the combo empty and
            // _currentPlatformName as "".
            List<string> list = ServicesConfig.ServicesConfigManager().GetServiceNameList();
            if (list == null || list.Count == 0) return; //服务列表
            string serviceName = ServicesConfig.ServicesConfigManager().GetSelectedServiceName(); //默认服务
            cbForum.Items.Clear();

            // Only the exact string "true" limits the combo to the default service; any other
            // value loads the whole list.
            string isloadselectservice = SettingConfig.SystemConfigManager().GetAppSettingsIsLoadSelectService(); //只加载默认的服务
            if (isloadselectservice !="true")
            {
                foreach (string item in list)
                {
                    cbForum.Items.Add(item);
                }

            }
            else
            {
                cbForum.Items.Add(serviceName);
            }
          
            // On a DropDownList combo this selects the matching item. Its SelectedIndex later
            // picks the platform type in ctrLogin_CloseEvent.
            cbForum.Text = serviceName;   
            _currentPlatformName = cbForum.Text;
           
        }

        /// <summary>
        /// Applies the display mode again, this time at load, shows the register link only if the
        /// config allows it, fills the service combo and binds Enter to the V3 accept button.
        /// </summary>
        private void FrmLogin_Load(object sender, EventArgs e)
        {
            SetDisplayModel(_displayModel);
            if (SettingConfig.SystemConfigManager().GetAppSettingsIsAllowRegister())
            {
                lblRegiste.Visible = true;
                label1.Visible = true;
            }
             
            InitialezeServicesList();


            if (iLogin is CtrLogin_V3)
            {
                CtrLogin_V3 v3 = iLogin as CtrLogin_V3;
                AcceptButton = v3.AcceptButton;
            }
        }
      
        /// <summary>
        /// 窗体显示之前进行相关用户身份验证
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="displayModel"></param>
        /// <returns></returns>
        public static bool ExecLogin(IntPtr handle, DisplayModel displayModel,bool allowAutoLogin)
        {
            // Shows the form modally with the given window handle as owner. The bitmaps are freed
            // after Dispose, which works because DisposeADImages only walks the list field.
            FrmLogin f = new FrmLogin(displayModel);
            f._allowAutoLogin = allowAutoLogin;
            // Applied here before showing and again in FrmLogin_Load.
            f.SetDisplayModel(displayModel);

            DialogResult dr = f.ShowDialog(new WindowWrapper(handle));
            bool result = f.DialogResult == DialogResult.Yes;
            f.Dispose();
            f.DisposeADImages();
            return result;
        }

        /// <summary>
        /// Same flow as ExecLogin, but without setting _allowAutoLogin or calling SetDisplayModel
        /// before showing; Load still applies the mode.
        /// </summary>
        public static bool ExecCALogin(IntPtr handle, DisplayModel displayModel)
        {
            FrmLogin f = new FrmLogin(displayModel);          

            DialogResult dr = f.ShowDialog(new WindowWrapper(handle));
            bool result = f.DialogResult == DialogResult.Yes;
            f.Dispose();
            f.DisposeADImages();
            return result;
        }

        /// <summary>
        /// A null list does nothing, and entries whose image failed to load are skipped.
        /// </summary>
        private void DisposeADImages()
        {
            if (LoginADInfoList == null) return;
            foreach (LoginADInfo adInfo in LoginADInfoList)
            {
                if (adInfo.Image != null) adInfo.Image.Dispose();
            }
        }

        /// <summary>
        /// 初始化窗体加载前的内容
        /// </summary>
        /// <param name="displayModel"></param>
        void InitializeContext(DisplayModel displayModel)
        {
            //通过不同的显示信息来隐藏登记界面的不同控件信息
            this._displayModel = displayModel;
        }

        /// <summary>
        /// Sets which panel is visible and what the header says for each mode. Modes not listed,
        /// including Login, fall to default and only set the title.
        /// </summary>
        void SetDisplayModel(DisplayModel displayModel)
        {           
            switch (displayModel)
            {
                case DisplayModel.TenderLogin:
                    {                     
                        PanLogin.Visible = true;
                        PanLogin.Dock = DockStyle.Fill;
                        string title = "投标管家";
                        // The key becomes "FrmLoginToRENTENO_LabTitle"; title starts at the
                        // built-in text and is passed by ref to the language helper. The result is
                        // stored in DefBidManagerTitle, which the other modes pass to GetAppTitle.
                        Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmLoginToRENTENO", "LabTitle"), ref title);
                        WELRITEC.Res.LangRes.DefBidManagerTitle = title; //默认的界面显示
                        LabTitle.Text = title;
                    }
                    break;
              case DisplayModel.PurchaseLogin:
                    {
                        PanLogin.Visible = true;
                        PanLogin.Dock = DockStyle.Fill;
                        LabTitle.Text = WELRITEC.Res.LangRes.Instance().GetAppTitle(WELRITEC.Res.LangRes.DefBidManagerTitle);
                       
                    } break;
                case DisplayModel.MNBLogin:
                    {
                    
                        PanLogin.Visible = true;
                        PanLogin.Dock = DockStyle.Fill;

                        // Calls the login control's SetLoginUI with false.
                        iLogin.SetLoginUI(false);
                        LabTitle.Text = WELRITEC.Res.LangRes.Instance().GetAppTitle(WELRITEC.Res.LangRes.DefBidManagerTitle);
                        // Falls back to the fixed text when GetKeyRes returns false.
                        if (!WELRITEC.Res.LangRes.Instance().GetKeyRes(this.lblTitle)) this.lblTitle.Text = "项目云端管理";

                        ShowInTaskbar = true;
                        this.Text = "公告发布";
                    }
                    break;
                case DisplayModel.Register:
                    {
                        // PanLogin is hidden and the register panel shown; ctrRegister gets focus.
                        PanLogin.Visible = false;
                        PanRegister.Visible = true;
                        ctrRegister.Select();
                        string title = "注册新账号";
                        Consts.GetLangHelperInstance().GetValueByKey(string.Format("{0}_{1}", "FrmLoginToRENTENO", "LabTitleRegister"), ref title);
                        LabTitle.Text = title;
                    }
                    break;
                case DisplayModel.FindPassword:
                    {
                        // Only hides PanLogin; no replacement panel is shown in this method.
                        PanLogin.Visible = false;
                        LabTitle.Text = "找回密码";
                    } break;
                case DisplayModel.RENTENOPublished:
                    {
                        LabTitle.Text = WELRITEC.Res.LangRes.Instance().GetAppTitle(WELRITEC.Res.LangRes.DefBidManagerTitle);
                    }
                    break;
                default:
                    {
                        LabTitle.Text = WELRITEC.Res.LangRes.Instance().GetAppTitle(WELRITEC.Res.LangRes.DefBidManagerTitle);               
                    } break;
            }
        }

        /// <summary>
        /// The form has no border, so this drag on the title panel stands in for the caption:
        /// capture is released and WM_SYSCOMMAND with 0xF012 starts a system move.
        /// </summary>
        private void PanTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void PbLogo_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void LabTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void PbOnlyForYou_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// Draws a one-pixel gray frame. With no border, the client origin matches Location, so
        /// pointOfClient is (0,0), and a 900x600 form gets rectangle (0,0,899,599) so the right and
        /// bottom lines fall inside the window.
        /// </summary>
        private void FrmLoginToRENTENO_Paint(object sender, PaintEventArgs e)
        {
            Point pointOfClient = this.PointToClient(this.Location);
            Rectangle rect = new Rectangle(pointOfClient.X, pointOfClient.Y, this.Width - 1, this.Height - 1);
            e.Graphics.DrawRectangle(Pens.Gray, rect);
        }

        private void ctrLogin_ForgetPwdEvent(object sender, EventArgs e)
        {
            SetDisplayModel(DisplayModel.FindPassword);
        }

        private void ctrLogin_RegisterEvent(object sender, EventArgs e)
        {
            SetDisplayModel(DisplayModel.Register);
        }

        /// <summary>
        /// Runs when the login control reports it is done. The timer stops, the dialog result
        /// becomes Yes so ExecLogin returns true, and the platform type follows the combo: index 1
        /// gives Purchase, while any other index, including -1 when nothing is selected, gives
        /// Tender.
        /// </summary>
        private void ctrLogin_CloseEvent(object sender, EventArgs e)
        {
            if (timer1 != null)
                timer1.Stop();

            this.DialogResult = DialogResult.Yes;
           
            //登录成功 设置平台信息 从后续的plugins 的license进行读取
            switch (cbForum.SelectedIndex)
            {
                case 1:
                    PlatformInfo.PlatformType = PlatformTypes.Purchase;
                    break;
                default:
                    PlatformInfo.PlatformType = PlatformTypes.Tender;
                    break;
            }

            this.Close();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so both objects exist when the
        /// constructor configures and adds them.
        /// </summary>
        private PanelEx PanRegister = new PanelEx();
        private CtrRegisterRENTENO ctrRegister = new CtrRegisterRENTENO();

        /// <summary>
        /// 注册成功或返回登录：回到登录页，新注册的账号填入登录框
        /// </summary>
        private void ctrRegister_BackToLoginEvent(object sender, EventArgs e)
        {
            // Pre-fills the login box only for a V3 login control, and only after a successful
            // registration with a non-empty user name.
            if (ctrRegister.userName != "" && ctrRegister.IsRegisterSuccess)
                (iLogin as CtrLogin_V3)?.AddUserAccount(ctrRegister.userName);
            PanRegister.Visible = false;
            PanLogin.Visible = true;
            // Login hits the default branch of SetDisplayModel, which only resets the header
            // title.
            _displayModel = DisplayModel.Login;
            SetDisplayModel(_displayModel);
        }

        private void ctrFindPasswordRENTENO_BackToLoginEvent(object sender, EventArgs e)
        {
            // Re-applies the stored mode, which restores the panels and title it sets.
            SetDisplayModel(_displayModel);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// On any close, including picClose, the login control's thread is stopped unless the login
        /// succeeded.
        /// </summary>
        private void FrmLoginToRENTENO_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (!iLogin.IsLoginSuccess)
                iLogin.StopThread();
        }

        private void LabBook_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the default title and header colour, then lets the language helper rewrite control
        /// texts. Its exceptions are swallowed so the form still opens with the designer texts.
        /// </summary>
        void InitializeUIResContext()
        {
            LabTitle.Text = WELRITEC.Res.LangRes.Instance().GetAppTitle(WELRITEC.Res.LangRes.DefBidManagerTitle);
            PanTitle.BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;

            try
            {
                Consts.GetLangHelperInstance().GetControls(this);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// WM_DEVICECHANGE is handled here and never passed to the base. When CA login is
        /// configured, the login control rebuilds its CA device list; all other messages go to the
        /// base.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_DEVICECHANGE://收到硬件更改的消息
                    {
                        if (_isShowCaLogin)  //1.3 app中不启动 ca设备登录界面
                        {
                            iLogin.InitialezeCaList();
                        }
                    }
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
       
        #endregion
       
        private void lblRegiste_Click(object sender, EventArgs e)
        {
            //调用gxt.userservice 可以直接获取机构注册地址
            string url = "";

            // Opens the registration URL from the config through Process.Start.
            url = SettingConfig.SystemConfigManager().GetRegistServiceUrl();
           
            System.Diagnostics.Process.Start(url);
        }

        #region lbo广告词语
        /// <summary>
        /// Builds LoginADInfoList from LoginAD.xml. Each root child becomes one ad, and its title,
        /// detail and imageName children fill the entry; children with other names are ignored.
        /// </summary>
        private void ReadLoginADXml()
        {   
            XmlDocument xmlDoc = new XmlDocument();
            // No resolver is set, so no external DTDs or entities are fetched while loading.
            xmlDoc.XmlResolver = null;
            string sFileName = Path.Combine(resPath, "LoginAD.xml");
            if (File.Exists(sFileName))
            {
                // The list is created only when the file exists; without it the ad panel keeps its
                // designer content and the timer never starts.
                LoginADInfoList = new List<LoginADInfo>();
                xmlDoc.Load(sFileName);
                XmlNodeList nodeList = xmlDoc.DocumentElement.ChildNodes;
                foreach (XmlNode node in nodeList)
                {
                    LoginADInfo adInfo = new LoginADInfo();
                    XmlNodeList nodeList2 = node.ChildNodes;
                    foreach (XmlNode node2 in nodeList2)
                    {
                        if (node2.Name == "title")
                        {
                            adInfo.Titel = node2.InnerText;
                        }
                        else if (node2.Name == "detail")
                        {
                            string str = node2.InnerText;
                            string str2 = str;
                            // Only the first literal backslash-r-backslash-n sequence, four
                            // characters long, is replaced: "A\r\nB" becomes "A", a newline, then
                            // "B". Later occurrences stay as typed.
                            int index = str.IndexOf("\\r\\n"); //取第一个 \r\n的位置
                            if (index != -1)
                            {
                                str2 = str.Substring(0, index) + Environment.NewLine + str.Substring(index + 4, str.Length - index - 4);
                            }
                            adInfo.Detail = str2;
                        } else if (node2.Name == "imageName") {
                            adInfo.ImageName = node2.InnerText;
                            // Images are read from the adImage folder under resPath; a missing
                            // file leaves Image null.
                            string imageFullName = Path.Combine(resPath, @"adImage//" + adInfo.ImageName);
                            if (File.Exists(imageFullName))
                            {
                                Bitmap bmp = new Bitmap(imageFullName);
                                adInfo.Image = bmp;
                            }
                        }
                    }
                    LoginADInfoList.Add(adInfo);
                }

            }

        }
        /// <summary>
        /// Lays out the dots by ad count and tags each visible dot with its ad so hovering can show
        /// it. One ad hides all dots; more than four matches no branch, leaving the dots untagged
        /// while the first ad is still shown and the timer still runs.
        /// </summary>
        private void InitializeADUI()
        {
            ReadLoginADXml();
            if (LoginADInfoList != null && LoginADInfoList.Count > 0)
            {
              
                if (LoginADInfoList.Count == 1)
                {
                    p1.Visible = p2.Visible = p3.Visible = p4.Visible=false;
                }
                else if (LoginADInfoList.Count == 2)
                {
                    p1.Visible = p2.Visible = true;
                    // Two dots move one slot right, to x 236 and 271, keeping the pair centred
                    // where the four designer dots were.
                    p1.Location = p2.Location;
                    p2.Location = p3.Location;
                    p3.Visible = p4.Visible = false;

                    p1.Tag = LoginADInfoList[0];
                    p2.Tag = LoginADInfoList[1];
                }
                else if (LoginADInfoList.Count == 3)
                {
                    // Three dots shift right by half the spacing: (236 - 201) / 2 = 17, giving x
                    // 218, 253 and 288.
                    int Xoffset = (p2.Location.X - p1.Location.X);
                    p1.Visible = p2.Visible = p3.Visible = true;
                    p1.Location = new Point(p1.Location.X + Xoffset / 2, p1.Location.Y);
                    p2.Location = new Point(p2.Location.X + Xoffset / 2, p2.Location.Y);
                    p3.Location = new Point(p3.Location.X + Xoffset / 2, p3.Location.Y); 
                    p4.Visible = false;

                    p1.Tag = LoginADInfoList[0];
                    p2.Tag = LoginADInfoList[1];
                    p3.Tag = LoginADInfoList[2];
                }
                else if (LoginADInfoList.Count == 4)
                {
                    p1.Visible = p2.Visible = p3.Visible = p4.Visible = true;
                    p1.Tag = LoginADInfoList[0];
                    p2.Tag = LoginADInfoList[1];
                    p3.Tag = LoginADInfoList[2];
                    p4.Tag = LoginADInfoList[3];
                }

                
                #region 默认标题
                lblTitle.Text = LoginADInfoList[0].Titel;
                lbljs.Text = LoginADInfoList[0].Detail;
                picJS.Image = LoginADInfoList[0].Image;
                #endregion

                // Starts cycling; timer1_Tick advances the ad every 3000 ms, the designer
                // interval.
                timer1.Enabled = true;
            }
        }
        /// <summary>
        /// Shows one ad and marks its dot red. The dot is found by comparing Tag to adInfo by
        /// reference, so with a single untagged ad every dot stays grey.
        /// </summary>
        private void Introduce(LoginADInfo adInfo)
        {
            lblTitle.Text = adInfo.Titel;
            lbljs.Text = adInfo.Detail;
            picJS.Image = adInfo.Image;

            p1.Image = WELRITEC.Membership.Properties.Resources.greyC;
            p2.Image = WELRITEC.Membership.Properties.Resources.greyC;
            p3.Image = WELRITEC.Membership.Properties.Resources.greyC;
            p4.Image = WELRITEC.Membership.Properties.Resources.greyC;
            if(p1.Tag == adInfo){
                p1.Image = WELRITEC.Membership.Properties.Resources.redC;
            }else if(p2.Tag == adInfo){
                p2.Image = WELRITEC.Membership.Properties.Resources.redC;
            }else if(p3.Tag == adInfo){
                p3.Image = WELRITEC.Membership.Properties.Resources.redC;
            }else if(p4.Tag == adInfo){
                p4.Image = WELRITEC.Membership.Properties.Resources.redC;
            }
        }

        /// <summary>
        /// 内部实现新增4张广告，对lbo 广告进行改进
        /// </summary>
        /// <param name="di"></param>
        private void Introduce(DisplayIntroduce di) {
            switch (di)
            {
                case DisplayIntroduce.AppScan://0
                    lblTitle.Text = "手机App扫码交易";
                    lbljs.Text = "即时获取机构、个人证书；" + Environment.NewLine +"手机扫一扫即可完成签章、加密投标、开标解密";
                     picJS.Image = WELRITEC.Membership.Properties.Resources.App;
                    p1.Image = WELRITEC.Membership.Properties.Resources.redC;
                    p2.Image = WELRITEC.Membership.Properties.Resources.greyC;
                    p3.Image = WELRITEC.Membership.Properties.Resources.greyC;
                    p4.Image = WELRITEC.Membership.Properties.Resources.greyC;
                    break;
                case DisplayIntroduce.BiddingInfo://1
                    lblTitle.Text = "招采信息";
                    lbljs.Text = "实时获取最新的招采信息；"+Environment.NewLine+"即时接受最新的邀请函";
                    picJS.Image = WELRITEC.Membership.Properties.Resources.biddingInfo;
                    p1.Image = WELRITEC.Membership.Properties.Resources.greyC;
                    p2.Image = WELRITEC.Membership.Properties.Resources.redC;
                    p3.Image = WELRITEC.Membership.Properties.Resources.greyC;
                    p4.Image = WELRITEC.Membership.Properties.Resources.greyC;
                    break;
                case DisplayIntroduce.SaleBiddingFile://2
                    lblTitle.Text = "在线参与项目、购买标书、澄清答疑";
                    lbljs.Text = "在线支付标书费，实时获取标书；"+Environment.NewLine+"在线提出质疑，查看答疑信息";
                    picJS.Image = WELRITEC.Membership.Properties.Resources.biddingFile;
                    p1.Image = WELRITEC.Membership.Properties.Resources.greyC;
                    p2.Image = WELRITEC.Membership.Properties.Resources.greyC;
                    p3.Image = WELRITEC.Membership.Properties.Resources.redC;
                    p4.Image = WELRITEC.Membership.Properties.Resources.greyC;
                    break;
                case DisplayIntroduce.MakeFileBidAndOpenBid://3
                    lblTitle.Text = "智能编标、安全投标、便捷开标";
                    lbljs.Text = "智能编辑投标文件，自动关联评审项；"+Environment.NewLine+"文件加密，安全投标；一键解密，安全便捷";
                    picJS.Image = WELRITEC.Membership.Properties.Resources.bidMakeFile;
                    p1.Image = WELRITEC.Membership.Properties.Resources.greyC;
                    p2.Image = WELRITEC.Membership.Properties.Resources.greyC;
                    p3.Image = WELRITEC.Membership.Properties.Resources.greyC;
                    p4.Image = WELRITEC.Membership.Properties.Resources.redC;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Index of the ad the timer shows; 0 matches the first ad displayed by InitializeADUI.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Static, so every FrmLogin instance shares this lock.
        /// </summary>
        readonly static Object objj = new Object();
        /// <summary>
        /// Advances the index and wraps it to 0 once it reaches the count; with three ads it shows
        /// 1, 2, 0, 1 in turn. Any failure is logged instead of thrown.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            lock (objj) {
                try
                {
                    i++;
                    if (LoginADInfoList != null && LoginADInfoList.Count > 0)
                    {

                        if (i == LoginADInfoList.Count) i = 0;

                    }
                    Introduce(LoginADInfoList[i]);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("切换登录广告图片失败", ex);
                }
            }
        }
        private void p1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Stopping and restarting the timer makes the 3-second interval count again from the
        /// hover. The index i does not change, so the next tick continues the timer's own sequence;
        /// a dot without an ad in its Tag changes nothing.
        /// </summary>
        private void p1_MouseEnter(object sender, EventArgs e)
        {
            timer1.Stop();
            PictureBox p = sender as PictureBox;
            if (p.Tag is LoginADInfo)
                Introduce(p.Tag as LoginADInfo);
            timer1.Start();
        }
        #endregion

        /// <summary>
        /// Opens the service agreement PDF from the platform resource folder; nothing happens if
        /// the file is missing.
        /// </summary>
        private void lblAgreement_Click(object sender, EventArgs e)
        {
            string str = ApplicationConsts.GetApplicationStartupRootResPath();
            str = System.IO.Path.Combine(str, SettingConfig.SystemConfigManager().GetAppSettingsPlatformType());
            string pdfPath = Path.Combine(str, @"用户服务协议.pdf");
            if (File.Exists(pdfPath))
            {
                System.Diagnostics.Process.Start(pdfPath);
            }
        }
 
        /// <summary>
        /// The designer sets TopMost; clearing it here keeps the form on top only until it is first
        /// shown.
        /// </summary>
        private void FrmLogin_Shown(object sender, System.EventArgs e)
        {
            this.TopMost = false;
        }

        /// <summary>
        /// Closing here also runs the FormClosing handler, which stops the login thread if login
        /// did not succeed.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
