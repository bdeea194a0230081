/*
 * Tracks a USB key through a tabbed control. The USB detector's insert and removal events drive
 * the work: on insert it probes the first device's key type, process and driver, reads the first
 * certificate and the token serial from the PKCS#11 slot, fills the static PridevioEUkey state,
 * and then puts the key-present view or the driver-download view into panel1. On removal it clears
 * that state, caches and sessions and shows the no-key view. The static fields UC_KeyInfo, kcou
 * and slotnologin are shared by every instance, and kcou.KeyCount decides whether an event still
 * needs handling. The check tab switches between two child controls through callback delegates.
 */
using TalreRex.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pridevio.Entities;
using Pridevio.Utils;
using UTConvert = Pridevio.Utils.UTConvert;
using PriveDor.Skf.API;
using TalreRex.UEnvironment.Controls;
using Net.Pkcs11Interop.Common;
using Pridevio.Cores;
using TalreRex.Entities;
using Net.Pkcs11Admin;
using System.Security.Cryptography.X509Certificates;
using System.Data.OleDb;
using System.Data.Odbc;

namespace TalreRex.Controls
{
    public partial class UC_CHKeyInfos : UserControl
    {
        /// <summary>
        /// 初始化假设
        /// </summary>
        /// <param name="se">兼容旧版本的</param>
        public UC_CHKeyInfos(bool se)
        {
      
        }
        /// <summary>
        /// Static, so every instance shares one key-info object; IsInsertKey and slot are written
        /// to it from several of the views below.
        /// </summary>
        internal static UC_KeyInfo_Entify UC_KeyInfo = new UC_KeyInfo_Entify();
        /// <summary>
        /// Holds the device count last handled. LoadInsert compares against it and stores the new
        /// count, and mydetector_UkeyPlug decrements it. Example: the count is 0 and one key is
        /// inserted, so LoadInsert sees 1 != 0, stores 1 and probes; a second insert event while
        /// one device is still present returns without work.
        /// </summary>
        internal static UC_KeyInfo_Count kcou = new UC_KeyInfo_Count();
        /// <summary>
        /// Raises the insert and removal events; iiKey attaches the handlers and starts monitoring.
        /// </summary>
        public TalreRex.Utils.USBEvent mydetector = new TalreRex.Utils.USBEvent();
        /// <summary>
        /// Incremented each time InsertKeyEvent shows the key-present view; the locals named counts
        /// in LoadInsert and mydetector_UkeyPlug are separate from it.
        /// </summary>
        int counts = 0;
        /// <summary>
        /// LoadInsert stores here the slot it has read before any login.
        /// </summary>
        internal static Pkcs11Slot slotnologin = null;
        /// <summary>
        /// Init_CheckCenter keeps the check tab only when the text returned by xmlUpdate contains
        /// this string.
        /// </summary>
        private const string ECP20UpdateName = "TalreRex+UTCOffice";

        public UC_CHKeyInfos()
        {
            // Must run first, because every step below reads or changes the tab pages and panels
            // it creates.
            InitializeComponent();

            // Setup runs only while no PIN is stored in the shared key info. Otherwise the control
            // keeps its designer layout, with no detector subscription and an empty panel1.
            if (string.IsNullOrEmpty(UC_KeyInfo.KeyPin))
            {
                // The handlers are attached before the first probe, so a key inserted from here on
                // still raises an event.
                iiKey();
                // Runs before the Parent test below, because it is what may detach the check tab.
                Init_CheckCenter();
                // With the check tab gone, mykey becomes the first, selected tab, so it gets image
                // 4 ("tab2_a.png"). This matches what tabControl1_SelectedIndexChanged sets for
                // index 0 in that layout.
                if (this.check.Parent == null)
                {
                    this.mykey.ImageIndex = 4;
                }   
                // Probes for a key that is already inserted before the download and check tabs are
                // filled.
                DisplayHKEYOrNOKEY();
                Load_DLCenter();
                Load_CheckCenter();
            }
        }
        private void UC_CHKeyInfos_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Setting Parent to null removes the check tab from tabControl1. The tab goes when the
        /// update list lacks ECP20UpdateName, when both settings equal the OFF code, or whenever
        /// UTCB equals the ON code.
        /// </summary>
        private void Init_CheckCenter()
        {
            // Saves the settings before reading the two values.
            TalreRex.Properties.Settings.Default.Save();
            string ECP = TalreRex.Properties.Settings.Default.USECP;
            string UTCB = TalreRex.Properties.Settings.Default.USUTCBPC;
            TalreRex.Utils.UC_CHKey_Utils uh = new UC_CHKey_Utils();
            if (!(uh.xmlUpdate().Contains(ECP20UpdateName)))
            {
                this.check.Parent = null;
            }
            else
            {
                // The settings are strings, so the enum is turned into its integer and then into
                // decimal text before comparing. Both settings must equal that text exactly for
                // the tab to be removed.
                if (Convert.ToInt32(Entities.PRIDEVIOFlags.SetCode.OFF).ToString() == ECP && Convert.ToInt32(Entities.PRIDEVIOFlags.SetCode.OFF).ToString() == UTCB)
                {
                    this.check.Parent = null;
                }
            }
                // Sits outside the if/else, so ON in UTCB removes the tab even when the update
                // list contains the name.
                if (Convert.ToInt32(Entities.PRIDEVIOFlags.SetCode.ON).ToString() == UTCB)
                {
                    this.check.Parent = null;
                }
        }
        /// <summary>
        /// Puts a fresh UC_CheckParent into the check tab; its delegate leads to
        /// Tool_ChangeChecking. Failures are only logged. Tool_ChangeCheckingBack and PlugKeyEvent
        /// repeat the same steps.
        /// </summary>
        private void Load_CheckCenter()
        {
            try
            {
                this.check.Controls.Clear();
                UC_CheckParent center = new UC_CheckParent(new Delegate_Check(Tool_ChangeChecking));
                this.check.Controls.Add(center);
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
            }
        }
        private void Load_DLCenter()
        {
            // The download tab keeps content only when ToolUI is exactly "1"; otherwise it is
            // detached from tabControl1.
            if (UC_CtrlUI.uc_ctrl.ToolUI == "1")
            {
                UC_DLCenter dl = new UC_DLCenter();
                this.panel2.Controls.Add(dl);
            }else
            {
                this.download.Parent = null;
            }
        }
        /// <summary>
        /// 插入驱动或者key是否是，初始化方法。
        /// </summary>
        private void DisplayHKEYOrNOKEY()
        {
            // LoadDefault runs first so that panel1 always holds a view. LoadInsert replaces that
            // view only when it finds a new device count with a usable key.
            LoadDefault();
            LoadInsert();
        }
        /// <summary>
        /// 登陆有Key事件
        /// </summary>
        private void LoadDefaultKeyPin()
        {
            // Runs when the mykey tab is selected. If the login view is already shown it does
            // nothing. Otherwise, with a stored PIN, it asks the service for the matching slot,
            // stores the slot in the shared state and shows the login view. Every exception is
            // swallowed.
            try
            {
                string Keypin = PridevioEUkey.KeyPin;

                // If panel1 has no child, this index throws and the catch below ends the method
                // with no change.
                System.Windows.Forms.Control ioc=this.panel1.Controls[0];

                if (ioc.Name=="UC_LogInter")
                {
                    return;
                }

                // With an empty PIN, nothing changes.
                if (!string.IsNullOrEmpty(Keypin))
                {
                    PRIDEVIOServices service = new PRIDEVIOServices();
                    CKR ckr;
                    List<string> desc;
                    Pkcs11Slot s = service.GetSelectedSlot(Keypin, out ckr, out desc);


                    // When no slot matches, the shared slot is set to null so an earlier slot does
                    // not stay behind.
                    if (s != null)
                    {
                        PridevioEUkey.KeyPin = Keypin;
                        PridevioEUkey.p11slot = s;
                        UC_CHKeyInfos.UC_KeyInfo.slot = s;



                        if (PridevioEUkey.Ware == null || PridevioEUkey.Ware.LibraryName == "")
                        {
                            PridevioEUkey.Ware.LibraryName = desc[0];
                        }

                        // The login view's exit delegate leads to Tool_ChangeHavekey, which brings
                        // back the key-present view.
                        UC_LogInter Tmp = new UC_LogInter();
                        this.panel1.Controls.Clear();
                         UC_CHKeyInfos.UC_KeyInfo.IsInsertKey = true;
                        this.panel1.Controls.Add(Tmp);
                        this.panel1.Controls.Add(Tmp);
                        // The handler is attached after the view is added; it is what lets the
                        // user leave the login view.
                        Tmp.Delegate_Exit += new Delegate_ExitInter(Tool_ChangeHavekey);
                    }
                    else {
                        UC_CHKeyInfos.UC_KeyInfo.slot = null;
                    }
                }
            }
            catch
            {
                //这里的异常也不做任何处理，框架会调用方法，不知道里面的东西哪来的。

            }
        }
        /// <summary>
        /// 加载默认状态未插入key
        /// </summary>
        private void LoadDefault()
        {
            // The default view: panel1 holds only the no-key control, and IsInsertKey is false.
            UC_Nokey nokey = new UC_Nokey();
            this.panel1.Controls.Clear();
            UC_CHKeyInfos.UC_KeyInfo.IsInsertKey = false;
            this.panel1.Controls.Add(nokey);
        }
        /// <summary>
        /// 加载插入key
        /// </summary>
        private void LoadInsert()
        {
            try
            {
           
                // Probes only the first USB device. It goes from key type, to process, to driver,
                // to reading the slot, and ends in the key-present view or the driver-download
                // view.
                PRIDEVIOServices service = new PRIDEVIOServices();
                UTCDriver driver = new UTCDriver();
                List<USPnDevice> devices = driver.GetUsbDevices();
                // This local hides the field of the same name; only the device count is meant
                // here.
                int counts = devices.Count;
                bool InStall__DL = false;//是否要下载驱动
                // Runs only when the device count differs from the last handled count. The new
                // count is stored before any check, so a probe that returns early still marks that
                // count as handled.
                if (counts != UC_CHKeyInfos.kcou.KeyCount)
                {
                    UC_CHKeyInfos.kcou.KeyCount = counts;
                    if (devices != null && counts != 0)
                    {
                        // Only the first device is probed, even when several are listed.
                        USPnDevice device = devices[0];
                        List<string> ware = new List<string>();
                        bool KeyioKeyProcess = false;
                        // The cache key joins the VID, the PID and "process" as one string.
                        Object iioKeyProcessObj = Pridevio.Utils.CacheUtil.Get(device.VID + device.PID + "process");
                        if (iioKeyProcessObj == null)
                        {
                            ware = service.GetKeyType();
                            // An empty or null key-type list ends the probe with no view change.
                            if (ware == null || ware.Count <= 0)
                            {
                                return;
                            }
                            // The key-type list is cached only when the key's process is running;
                            // otherwise the next event queries the service again.
                            KeyioKeyProcess = MainForm_Utils.IsKeyProcessRuning(ware[0]);
                            if (KeyioKeyProcess == true)
                            {
                                CacheUtil.Set(device.VID + device.PID + "process", ware, 8);
                            }
                        }
                        else {
                            ware = (List<string>)iioKeyProcessObj;
                            KeyioKeyProcess = true;
                        }
                        bool isINStallKey = false;//木有驱动默认
                        // On a cache hit this holds the driver DLL name that was stored on an
                        // earlier success.
                        Object iiKEEYINSTALL = Pridevio.Utils.CacheUtil.Get(device.VID + device.PID + "install");
                        if (iiKEEYINSTALL == null)
                        {
                            // The driver check can rewrite device.DriverDLL through ref; that
                            // value is what gets cached and later stored in Ware.
                            isINStallKey = driver.CheckUKeyDriverIsAvailable(device.VID, device.PID, ref device.DriverDLL);
                            if (isINStallKey == true)//有驱动成功读写一波
                            {
                                try
                                {
                                    // Any exception from the tray notification is ignored, so the
                                    // probe goes on.
                                    UTC_MainForm.mini_noti.Text = "提示";
                                    UTC_MainForm.mini_noti.Visible = true;
                                    UTC_MainForm.mini_noti.ShowBalloonTip(1000, "", "电子钥匙已经插入", ToolTipIcon.Info);
                                }
                                catch
                                {
                                }
                                CacheUtil.Set(device.VID + device.PID + "install", device.DriverDLL, 8);
                            }
                        }
                        else {
                            // On a cache hit the cached DLL is used and the driver counts as
                            // present without checking again.
                            device.DriverDLL=iiKEEYINSTALL.ToString();
                            isINStallKey = true;
                            try
                            {
                                UTC_MainForm.mini_noti.Text = "提示";
                                UTC_MainForm.mini_noti.Visible = true;
                                UTC_MainForm.mini_noti.ShowBalloonTip(1000, "", "电子钥匙已经插入", ToolTipIcon.Info);
                            }
                            catch
                            {
                            }
                        }
                        X509Certificate2 cert = null;
                        int exStallCount = 0;
                        bool boolbrea = false;
                        // Retry loop. Attempts 1 to 9 try to read the key. When the counter
                        // reaches 10, a warning is shown and the method returns. A failed attempt
                        // is caught below, sets boolbrea to false and loops again at once, with no
                        // delay.
                        do
                        {
                            ++exStallCount;
                            Console.WriteLine("读取次数:"+exStallCount);
                            if (exStallCount>=10)
                            {
                                boolbrea = true;
                                try
                                {
                                    UTC_MainForm.mini_noti.Text = "提示";
                                    UTC_MainForm.mini_noti.Visible = true;
                                    UTC_MainForm.mini_noti.ShowBalloonTip(1000, "", "钥匙没读取成功，请重新拔插电子钥匙", ToolTipIcon.Warning);
                                }
                                catch
                                {
                                }
                                return;
                            }
                            try
                            {
                                //失败后到这儿
                                if (!KeyioKeyProcess)
                                {
                                    if (!isINStallKey)//驱动为空
                                    {
                                        InStall__DL=DLDriverEvent();//显示下载驱动
                                        if (!InStall__DL)
                                        {
                                            return;
                                        }
                                    }
                                    else //存在显示管理驱动
                                    {
                                        InStall__DL = DLDriverEvent();
                                        return;
                                    }
                                }
                               
                                Pkcs11Slot slot = null;
                                try
                                {
                                    // The library named by the first key type is looked up in the
                                    // system directory. If it is missing, the download flag is set
                                    // and break leaves the loop without reading the slot.
                                    if (!System.IO.File.Exists(Environment.SystemDirectory+"\\"+ware[0]))
                                    {
                                        InStall__DL = true;
                                        break;
                                    }
                                    slot = service.GetSelectedSlotByKeyType(ware);
                                }
                                catch (Exception cex) {
                                    // Errors from the slot lookup are only written to the console.
                                    // The slot then stays null, so the read below throws into the
                                    // outer catch, which logs and retries.
                                    Console.WriteLine(cex);
                                }
                                List<Pkcs11CertificateInfo> certList = slot.ReadCertificates();

                                // The first certificate's value is parsed; its subject DN and
                                // validity bounds become unix times. With no certificate, the DN
                                // is empty and both times are 0.
                                if (certList.Count > 0)
                                {
                                    cert = new X509Certificate2(certList[0].CkaValue);
                                    PridevioEUkey.Cert = new PridevioECert()
                                    {
                                        CertDN = cert.SubjectName.Name,
                                        ExpireUnixTime = UTConvert.ToUnixTime(cert.NotAfter),
                                        StartUnixTime = UTConvert.ToUnixTime(cert.NotBefore)
                                    };
                                }
                                else
                                {
                                    PridevioEUkey.Cert = new PridevioECert()
                                    {
                                        CertDN = "",
                                        ExpireUnixTime = 0,
                                        StartUnixTime = 0
                                    };
                                }
                                // The token's serial number becomes the key id.
                                PridevioEUkey.KeyId = slot.ReadTokenInfo().SerialNumber;
                                //没登陆
                                slotnologin = slot;
                                // The CSP name and driver URL come from the ini section "VID_" +
                                // VID, under keys "CSP_" + PID and "DriverUrl_" + PID. For
                                // example, VID 1234 and PID 5678 read section VID_1234, keys
                                // CSP_5678 and DriverUrl_5678.
                                PridevioEUkey.Ware = new PridevioEWare()
                                {
                                    VID = device.VID,
                                    PID = device.PID,
                                    LibraryName = device.DriverDLL,
                                    DriverIsAvailable = isINStallKey,
                                    CspName = UTCFn.ReadUtcekaciIniValue("VID_" + device.VID, "CSP_" + device.PID),
                                    InitTime = UTConvert.ToUnixTime(DateTime.Now),
                                    DriverUrl = UTCFn.ReadUtcekaciIniValue("VID_" + device.VID, "DriverUrl_" + device.PID)
                                };
                                boolbrea = true;
                            }
                            catch (Exception ex)
                            {
                                Globals.logger.Error("Utc.Entities.PridevioEUkey.Ware对象组装：" + ex);
                                 boolbrea = false;
                            }
                        } while (!boolbrea);
                        // With a driver, the key-present view is shown. Without one, the download
                        // view is shown unless it was already shown in the loop or a missing
                        // library set the flag.
                        if (isINStallKey)
                        {
                            //有下载驱动
                            InsertKeyEvent();
                        }
                        else
                        {
                          
                            if(!InStall__DL)
                                DLDriverEvent();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.logger.Error("加载设备管理器失败：" + ex);
            }
        }
        /// <summary>
        /// 插入Key时要做的事情
        /// </summary>
        private void InsertKeyEvent()
        {
            // Shows the key-present view. Its login delegate leads to Login_Inter through
            // Tool_ChangeLoginter.
            try
            {
                this.panel1.Controls.Clear();
                UC_Hkey Tmp = new UC_Hkey();
                this.panel1.Controls.Add(Tmp);

                //绑定登陆按钮事件
                Tmp.Delegate_Login += new Delegate_Logined(Tool_ChangeLoginter);
                this.counts++;
                UC_KeyInfo.IsInsertKey = true;
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
            }
        }
               /// <summary>
        /// 不插入Key时要执行的事情
        /// </summary>
        internal bool DLDriverEvent()
        {
            // Shows the driver-download view and returns true. It returns false only when clearing
            // or adding the view throws.
            try
            {
                this.panel1.Controls.Clear();
                UC_DLDriver Tmp1 = new UC_DLDriver();
                this.panel1.Controls.Add(Tmp1);
                try
                {
                    // The control three levels up is made visible. If there are fewer ancestors,
                    // the exception is ignored.
                    System.Windows.Forms.Control parenTform = this.Parent.Parent.Parent;
                    parenTform.Visible = true;
                }
                catch
                {
                }
                // IsInsertKey is set to true here as well, even though this is the download view.
                UC_CHKeyInfos.UC_KeyInfo.IsInsertKey = true;
                return true;
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
                return false;
            }
        }
        /// <summary>
        /// 登陆要发生的事情
        /// </summary>
        private void Login_Inter()
        {
            // Shows the login view, whose exit delegate leads back through Tool_ChangeHavekey to
            // Exit_Inter.
            try
            {
                this.panel1.Controls.Clear();
                UC_LogInter Tmp1 = new UC_LogInter();
                UC_CHKeyInfos.UC_KeyInfo.IsInsertKey = true;
                this.panel1.Controls.Add(Tmp1);

                //绑定登登出按钮
                Tmp1.Delegate_Exit += new Delegate_ExitInter(Tool_ChangeHavekey);

            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
            }
        }
        /// <summary>
        /// 退出登陆要发生的事情
        /// </summary>
        private void Exit_Inter()
        {
            try
            {
                // Brings back the key-present view with its login handler; IsInsertKey is left as
                // it was.
                UC_Hkey Tmp = new UC_Hkey();
                this.panel1.Controls.Clear();
                this.panel1.Controls.Add(Tmp);

                //绑定登陆按钮事件
                Tmp.Delegate_Login += new Delegate_Logined(Tool_ChangeLoginter);
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
            }
        }
        /// <summary>
        /// 判断是否需要执行下载驱动程序
        /// </summary>
        /// <returns></returns>
        internal bool NeedDLDriver()
        {
            // Returns what CheckUKeyDriverIsAvailable reports for the device from GetKeyType, or
            // false when anything throws.
            try
            {
                USPnDevice device = GetKeyType();
                UTCDriver driver = new UTCDriver();
                // Copied into a local, so the ref call cannot change device.DriverDLL.
                string dllPath = device.DriverDLL;
                return driver.CheckUKeyDriverIsAvailable(device.VID, device.PID, ref dllPath);
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
                return false;
            }
        }
        private USPnDevice GetKeyType()
        {
            UC_CHKey_Utils utils = new UC_CHKey_Utils();
            return utils.GetKeyDriverInfo();
        }

        /// <summary>
        /// 登陆按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tool_ChangeLoginter(object sender, EventArgs e)
        {
     
                //绑定登登出按钮
                Login_Inter();
           
        }
        /// <summary>
        /// 调用加密控件
        /// </summary>
        private void Tool_ChangeChecking(object sender, EventArgs e)
        {
            try
            {
                // Swaps in UC_CheckIng, whose back callback, Tool_ChangeCheckingBack, restores
                // UC_CheckParent.
                this.check.Controls.Clear();
                UC_CheckIng Tmp = new UC_CheckIng(new Delegate_CheckBack(Tool_ChangeCheckingBack));
                this.check.Controls.Add(Tmp);
                Tmp.Delegate_chkback += new Delegate_CheckBack(Tool_ChangeCheckingBack);
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
            }
        }

        private void Tool_ChangeCheckingBack(object sender, EventArgs e)
        {
            try
            {
                this.check.Controls.Clear();
                UC_CheckParent center = new UC_CheckParent(new Delegate_Check(Tool_ChangeChecking));
                this.check.Controls.Add(center);
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
            }
        }
        /// <summary>
        /// 退出登陆按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tool_ChangeHavekey(object sender, EventArgs e)
        {
         
                //绑定登登出按钮
                Exit_Inter();
           
        }
        /// <summary>
        /// 插入之后有了jey的拔出事情。
        /// </summary>
        private void PlugKeyEvent()
        {
       
            // Handles key removal. It notifies the user, clears the PIN and slot, shows the no-key
            // view, resets the check tab and disposes uf_end if it exists.
            try
            {
                try
                {
                    UTC_MainForm.mini_noti.Text = "提示";
                    UTC_MainForm.mini_noti.Visible = true;
                    UTC_MainForm.mini_noti.ShowBalloonTip(1000, "", "电子钥匙已经拔出", ToolTipIcon.Info);
                }
                catch
                {
                }
                //清空缓存登陆数据
                PridevioEUkey.KeyPin = "";
                PridevioEUkey.p11slot = null;
                this.panel1.Controls.Clear();
                UC_Nokey Tmp = new UC_Nokey();
                UC_CHKeyInfos.UC_KeyInfo.IsInsertKey = false;
                this.panel1.Controls.Add(Tmp);
                this.check.Controls.Clear();
                UC_CheckParent center = new UC_CheckParent(new Delegate_Check(Tool_ChangeChecking));
                this.check.Controls.Add(center);

                if (UC_CheckIng.uf_end != null)
                {
                    UC_CheckIng.uf_end.Dispose();
                }
            }
            catch (Exception ex)
            {
                Globals.logger.Error(ex);
            }
            finally {
                // Each cleanup step in finally has its own try, so one failure does not stop the
                // others. The steps run even when the block above threw.
                try
                {
                    // Ends key initialisation using the static device and application handles.
                    PriveDor.Skf.API.CoreApi core = new CoreApi(PriveDor.Skf.SEntity.SKF_APP.phdev, PriveDor.Skf.SEntity.SKF_APP.ppapp);
                    core.EndInitKey();
                }
                catch
                {

                }
                //客户端注销 退出登陆会调用该方法
                try
                {
                    PRIDEVIOKey.LogoutKey();
                }
                catch { 
                }
                try
                {
                    // Removes the cached entries tied to the session that has ended.
                    CacheUtil.Remove("UTCSealSetCache");
                    CacheUtil.Remove("access_token");
                    CacheUtil.Remove("PRIDEVIOAuth");
                    CacheUtil.Remove("License_2019");
                    CacheUtil.Remove("GetAuxCtlVer");
                }
                catch
                {

                }
                try
                {
                    // Closes and disposes the device held by the login view, if there is one.
                    if (UC_LogInter.dev != null)
                    {
                        UC_LogInter.dev.Close();
                        UC_LogInter.dev.Dispose();
                    }
                }
                catch
                {

                }
                try
                {
                    PridevioEUkey.Clear();
                }
                catch
                {
                }
                // Forces a collection once all references to the key have been released.
                GC.Collect();
            }
        }


        public void iiKey()
        {
            // Each call adds another pair of handlers, and the handlers are attached before
            // monitoring starts.
            mydetector.UkeyInsertEvent += new TalreRex.Utils.USBEvent.UkeyHandler(mydetector_UkeyInsert);
            mydetector.UkeyPlugEvent += new TalreRex.Utils.USBEvent.UkeyHandler(mydetector_UkeyPlug);
            mydetector.startmonitor();
        }


        void mydetector_UkeyInsert()
        {
            //进入UI线程
            if (this.InvokeRequired)
            {
                // Invoke re-enters this method on the UI thread, where InvokeRequired is false, so
                // LoadInsert always runs on the UI thread.
                this.Invoke((MethodInvoker)(() => mydetector_UkeyInsert()));
                return;
            }
            LoadInsert();
            return;
        }



        void mydetector_UkeyPlug()
        {
            UTCDriver driver = new UTCDriver();
            // The device count is measured only while keyDealCount is 0. Once a count of zero has
            // raised keyDealCount, later calls keep counts at 0.
            int counts = 0;
            if (UC_Key_Event.keyDealCount == 0)
            {
                counts = driver.GetUsbDevices().Count;
                if (counts == 0)
                {
                    UC_Key_Event.keyDealCount++;
                }
            }
            // Removal is handled only when the count differs from the last handled count. Example:
            // KeyCount is 1, the key is pulled and 0 devices remain, so 0 != 1, PlugKeyEvent runs
            // and KeyCount becomes 0.
            if (counts != kcou.KeyCount)
            {
                if (this.InvokeRequired)
                {
                    // The count above was measured on the calling thread; the re-invoked call runs
                    // the count step again on the UI thread.
                    this.Invoke((MethodInvoker)(() => mydetector_UkeyPlug()));
                    return;
                }
                PlugKeyEvent();
                kcou.KeyCount--;
            }
        }

        /// <summary>
        /// With the check tab, the order is check (0), mykey (1), download (2); without it, mykey
        /// (0), download (1). The selected mykey tab shows image 4 ("tab2_a.png") and otherwise 0
        /// ("tab2.png"). Download shows 5 ("tab3_a.png") or 2 ("tab3.png"), and check shows 3
        /// ("tab1_a.png") or 1 ("tab1.png").
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            (tabControl1.TabPages[tabControl1.SelectedIndex]).Focus();
            int selecedIndex = tabControl1.SelectedIndex;//0,1,2,3
            if (this.check.Parent == null)
            {
                if (selecedIndex == 0)
                {
                    this.mykey.ImageIndex = 4;
                    this.download.ImageIndex = 2;
                }
                else if (selecedIndex == 1)
                {
                    this.download.ImageIndex = 5;
                    this.mykey.ImageIndex = 0;
                }
            }
            else
            {
                if (selecedIndex == 0)
                {
                    this.mykey.ImageIndex = 0;
                    this.download.ImageIndex = 2;
                    this.check.ImageIndex = 3;
                }
                else if (selecedIndex == 1)
                {
                    this.download.ImageIndex = 2;
                    this.mykey.ImageIndex = 4;
                    this.check.ImageIndex = 1;
                }
                else if (selecedIndex == 2)
                {
                    this.download.ImageIndex = 5;
                    this.mykey.ImageIndex = 0;
 
                    this.check.ImageIndex = 1;
                }
             
            }
            // Each time mykey is selected, the login state is refreshed through LoadDefaultKeyPin.
            if (tabControl1.SelectedTab.Name== "mykey")
            {
                LoadDefaultKeyPin();
            }
        }
    }
}
