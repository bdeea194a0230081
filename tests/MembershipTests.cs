using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.User;
using WELRITEC.CommonMessage;
using WELRITEC.Membership;
using WELRITEC.SweepCodeServiceV3;
using WELRITEC.SweepCodeServiceV3.Model;
using WELRITEC.UserService;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Log-in and the account through 200's Membership, 186's user service and 045's sweep-code
    /// service, as the program joins them, against the stand-in platform server started here. The
    /// shipped settings in bin/Config are pointed at that server and a temporary work folder, and
    /// put back afterwards.
    /// </summary>
    public class MembershipTests : IDisposable
    {
        private static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        private static readonly string SettingFile = Path.Combine(BinDir, "Config", "Setting.config");
        private static readonly string ServicesFile = Path.Combine(BinDir, "Config", "Services.config");
        private static readonly string DataDir = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "WELRITECData");
        private static readonly string ChangedPathFile = Path.Combine(DataDir, "TorvoMexFilePath.txt");

        private readonly Dictionary<string, byte[]> _kept = new Dictionary<string, byte[]>();
        private readonly string _root = Path.Combine(Path.GetTempPath(), "MembershipTests-" + Guid.NewGuid().ToString("N"));
        private readonly string _data;
        private readonly string _work;
        private readonly PlatformServer.Server _server;

        public MembershipTests()
        {
            ApplicationConsts.StartupPath = BinDir;
            WELRITEC.BaseLibrary.Application.StartupPath = BinDir;
            _data = Path.Combine(_root, "data");
            _work = Path.Combine(_root, "work");
            Directory.CreateDirectory(_data);
            Directory.CreateDirectory(_work);
            File.WriteAllText(Path.Combine(_data, "users.json"),
                "[{\"userName\":\"bidder1\",\"password\":\"p1\"," +
                "\"userInfo\":{\"userName\":\"bidder1\",\"name\":\"投标人一\"}," +
                "\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]");

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new PlatformServer.Server(port, _data);
            _server.Start();

            // A work path chosen earlier would win over the settings' one: keep it aside.
            _kept[ChangedPathFile] = File.Exists(ChangedPathFile) ? File.ReadAllBytes(ChangedPathFile) : null;
            if (File.Exists(ChangedPathFile))
                File.Delete(ChangedPathFile);
            foreach (string file in new[] { SettingFile, ServicesFile })
            {
                _kept[file] = File.ReadAllBytes(file);
                string text = File.ReadAllText(file, Encoding.UTF8).Replace("http://127.0.0.1:18080/", _server.BaseUrl);
                if (file == SettingFile)
                    text = text.Replace("<workPath></workPath>", "<workPath>" + _work + "</workPath>");
                PlatformWorkspace.Write(file, text, Encoding.UTF8);
            }
            try
            {
                SettingConfig.ReCreateSystemConfigManager();
                ServicesConfig.ResetSystemServiceConfigInstance();
            }
            catch
            {
                // xunit does not dispose a test whose constructor throws: put the files back here.
                Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, byte[]> kept in _kept)
            {
                if (kept.Value != null)
                    PlatformWorkspace.Write(kept.Key, kept.Value);
                else if (File.Exists(kept.Key))
                    File.Delete(kept.Key);
            }
            _server.Stop();
            SettingConfig.ReCreateSystemConfigManager();
            ServicesConfig.ResetSystemServiceConfigInstance();
            try { Directory.Delete(_root, true); } catch (IOException) { }
        }

        private JArray Collection(string name)
        {
            string path = Path.Combine(_data, name + ".json");
            return File.Exists(path) ? JArray.Parse(File.ReadAllText(path)) : new JArray();
        }

        [Fact]
        public void LogInWithAccountAndPasswordThroughMembership()
        {
            IMemberShip membership = Membership.GetIMemberShip();

            Assert.True(membership.NoFormLogin("bidder1", "p1"));

            UserInfo account = membership.LoginAccount;
            Assert.Equal("bidder1", account.LoginAccount);
            Assert.Equal("测试投标单位", account.OrganizationName);
            Assert.Equal("91350000MA2Y000001", account.OrgCode);
            Assert.Equal(DataStoreToken("bidder1"), account.AccessToken);
            // AfterLogin makes it the current account of the whole program.
            Assert.Same(account, membership.MembershipAccountInfo);
            Assert.Equal("bidder1", WELRITEC.BaseLibrary.Application.UserName);
            // The account is remembered in the work folder for the next start.
            UserInfo saved = Membership.MembershipProvider.GetHistoryLoginUserList().Single(u => u.LoginAccount == "bidder1");
            Assert.Equal("true", saved.IsLastLoginAccount);
            Assert.Equal("true", saved.IsAutoLogin);
            Assert.Equal("p1", saved.LoginAccountPassword);
        }

        [Fact]
        public void AnAccountLoggedInWithoutRememberingKeepsNoPasswordOnDisk()
        {
            string info = "";
            Assert.True(Membership.MembershipProvider.Login("bidder1", "p1", false, false, ref info), info);
            UserInfo saved = Membership.MembershipProvider.GetHistoryLoginUserList().Single(u => u.LoginAccount == "bidder1");
            Assert.Equal("false", saved.IsRememberPassword);
            Assert.True(string.IsNullOrEmpty(saved.LoginAccountPassword), saved.LoginAccountPassword);
        }

        private string DataStoreToken(string userName)
        {
            return Collection("tokens").OfType<JObject>().Last(t => (string)t["userName"] == userName).Value<string>("accessToken");
        }

        [Fact]
        public void WrongPasswordIsRefusedWithThePlatformsMessage()
        {
            string info = "";
            MessageInfo messageInfo;
            IUserService provider = Membership.MembershipProvider;
            UserInfo before = provider.LoginAccount;

            bool ok = provider.Login(SettingConfig.SystemConfigManager().GetUserManagerUrl(), "bidder1", "wrong", "", "", false, false, "", "", ref info, out messageInfo);

            Assert.False(ok);
            Assert.Equal("用户名或密码错误", info);
            Assert.Equal("用户名或密码错误", messageInfo.MessageDesc);
            Assert.Same(before, provider.LoginAccount);
            Assert.Empty(Collection("tokens"));
        }

        [Fact]
        public void LogInWindowChecksTheAccountBeforeAnyRequestAndLogsIn()
        {
            UiThread.Run(() =>
            {
                using (FrmLogin form = new FrmLogin(DisplayModel.TenderLogin))
                {
                    form.Show();
                    UiThread.Pump(300);
                    Control login = All(form).First(c => c.GetType().Name == "CtrLogin_V3");
                    TextBox account = (TextBox)Field(login, "txtAccount");
                    TextBox password = (TextBox)Field(login, "TbPassword");
                    Label error = (Label)Field(login, "lblLoginError");
                    Button button = All(login).OfType<Button>().First(b => b.Name == "BtnLogin");

                    // The shipped settings open the QR-code tab first: switch to the account tab.
                    UiThread.Raise((Control)Field(login, "lblUserNameLoginNavi"), "OnClick", EventArgs.Empty);
                    Assert.True(button.Visible);
                    // The window fills in the last account of the work folder, if there is one.
                    account.Text = "";
                    password.Text = "p1";
                    button.PerformClick();
                    Assert.Equal("请输入帐号后再登录", error.Text);
                    UiThread.Pump(500);
                    Assert.Empty(Collection("tokens"));

                    account.Focus();
                    account.Text = "bidder1";
                    password.Text = "wrong";
                    button.PerformClick();
                    Assert.True(UiThread.PumpUntil(() => error.Text.Contains("用户名或密码错误"), 10000), error.Text);

                    password.Text = "p1";
                    button.PerformClick();
                    Assert.True(UiThread.PumpUntil(() => form.DialogResult == DialogResult.Yes, 10000), error.Text);
                    Assert.Equal("测试投标单位", Membership.GetIMemberShip().MembershipAccountInfo.OrganizationName);
                }
            });
        }

        [Fact]
        public void LogInWindowWithoutALastAccountRefusesThePlaceholderAsTheAccount()
        {
            Membership.MembershipProvider.SaveHistoryLoginUser(new UserInfo { LoginAccount = "bidder1", LoginAccountPassword = "p1" }, false, false);
            string list = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), WELRITEC.Res.xmlRes.ProjectXmlInfo.UserListXml);
            File.WriteAllText(list, File.ReadAllText(list).Replace("<IsLastLoginAccount>true<", "<IsLastLoginAccount>false<"));
            UiThread.Run(() =>
            {
                using (FrmLogin form = new FrmLogin(DisplayModel.TenderLogin))
                {
                    form.Show();
                    UiThread.Pump(300);
                    Control login = All(form).First(c => c.GetType().Name == "CtrLogin_V3");
                    Label error = (Label)Field(login, "lblLoginError");
                    UiThread.Raise((Control)Field(login, "lblUserNameLoginNavi"), "OnClick", EventArgs.Empty);
                    ((TextBox)Field(login, "TbPassword")).Text = "p1";

                    All(login).OfType<Button>().First(b => b.Name == "BtnLogin").PerformClick();

                    Assert.Equal("请输入帐号后再登录", error.Text);
                    UiThread.Pump(500);
                    Assert.Empty(Collection("tokens"));
                }
            });
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child)) yield return grandChild;
            }
        }

        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        [Fact]
        public void LogOutDropsTheSessionToken()
        {
            IUserService provider = Membership.MembershipProvider;
            string info = "";
            Assert.True(provider.Login("bidder1", "p1", false, false, ref info), info);
            string token = provider.LoginAccount.AccessToken;
            Assert.True(provider.SetTokenValid("bidder1", token, ref info));

            Assert.True(provider.LogoutRest(token, ref info), info);

            Assert.False(provider.SetTokenValid("bidder1", token, ref info));
        }

        [Fact]
        public void UserPhotoIsUploadedAndShownBack()
        {
            IUserService provider = Membership.MembershipProvider;
            string info = "";
            Assert.True(provider.Login("bidder1", "p1", false, false, ref info), info);
            UserInfo account = provider.LoginAccount;
            string photo = Path.Combine(_root, "photo.png");
            using (Bitmap bitmap = new Bitmap(48, 32))
            {
                bitmap.SetPixel(3, 4, Color.Red);
                bitmap.Save(photo, ImageFormat.Png);
            }
            Assert.Null(provider.GetUserLogo(account.LoginAccount, account.LoginAccountPassword, account.AccessToken, ref info));

            Assert.True(provider.SetUserLogo(account.LoginAccount, account.LoginAccountPassword, account.AccessToken, photo, ref info), info);

            using (Image logo = provider.GetUserLogo(account.LoginAccount, account.LoginAccountPassword, account.AccessToken, ref info))
            {
                Assert.Equal(new Size(48, 32), logo.Size);
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)logo).GetPixel(3, 4).ToArgb());
            }
            Assert.False(provider.SetUserLogo(account.LoginAccount, account.LoginAccountPassword, "other", photo, ref info));
        }

        [Fact]
        public void RegisterFormNeedsTheCodeSentToThePhone()
        {
            UiThread.Run(() =>
            {
                using (Form form = new Form { Size = new Size(500, 700) })
                {
                    WELRITEC.Membership.Controls.CtrRegisterRENTENO register = new WELRITEC.Membership.Controls.CtrRegisterRENTENO();
                    form.Controls.Add(register);
                    form.Show();
                    UiThread.Pump(300);
                    TextBox phone = (TextBox)Field(register, "tbPhoneNumber");
                    TextBox code = (TextBox)Field(register, "tbVerificationCode");
                    Label error = (Label)Field(register, "lblRegisterError");
                    phone.Focus();
                    phone.Text = "13900000001";
                    ((Button)Field(register, "btnGetVerificationCode")).PerformClick();
                    Assert.True(UiThread.PumpUntil(() => code.Enabled, 10000));
                    string sent = Collection("checkCodes").OfType<JObject>().Single().Value<string>("checkCode");

                    ((TextBox)Field(register, "tbUserAccount")).Text = "bidder2";
                    ((TextBox)Field(register, "tbPassword")).Text = "pass22";
                    ((TextBox)Field(register, "tbContacts")).Text = "联系人";
                    ((TextBox)Field(register, "tbEmail")).Text = "b2@example.com";
                    ((CheckBox)Field(register, "cbAcceptAgreement")).Checked = true;
                    Button button = (Button)Field(register, "btnRegister");
                    code.Text = sent == "000000" ? "111111" : "000000";
                    button.PerformClick();
                    Assert.True(UiThread.PumpUntil(() => error.Visible, 10000));
                    Assert.Equal("验证码错误", error.Text);

                    code.Text = sent;
                    button.PerformClick();
                    Assert.True(UiThread.PumpUntil(() => Collection("users").Count == 2, 10000), error.Text);
                }
            });
            JObject user = Collection("users").OfType<JObject>().Single(u => (string)u["userName"] == "bidder2");
            Assert.Equal("联系人", (string)user["userInfo"]["name"]);
            Assert.Equal("13900000001", (string)user["userInfo"]["phoneNumber"]);
            Assert.True(new Membership().NoFormLogin("bidder2", "pass22"));
            Assert.Equal("bidder2", Membership.MembershipProvider.LoginAccount.LoginAccount);
        }

        [Fact]
        public void ASecondClickOnRegisterWhileTheFirstRunsSendsNothing()
        {
            UiThread.Run(() =>
            {
                using (Form form = new Form { Size = new Size(500, 700) })
                {
                    WELRITEC.Membership.Controls.CtrRegisterRENTENO register = new WELRITEC.Membership.Controls.CtrRegisterRENTENO();
                    form.Controls.Add(register);
                    form.Show();
                    UiThread.Pump(300);
                    TextBox phone = (TextBox)Field(register, "tbPhoneNumber");
                    TextBox code = (TextBox)Field(register, "tbVerificationCode");
                    phone.Focus();
                    phone.Text = "13900000002";
                    ((Button)Field(register, "btnGetVerificationCode")).PerformClick();
                    Assert.True(UiThread.PumpUntil(() => code.Enabled, 10000));
                    code.Text = Collection("checkCodes").OfType<JObject>().Single().Value<string>("checkCode");
                    ((TextBox)Field(register, "tbUserAccount")).Text = "bidder3";
                    ((TextBox)Field(register, "tbPassword")).Text = "pass33";
                    ((TextBox)Field(register, "tbContacts")).Text = "联系人";
                    ((TextBox)Field(register, "tbEmail")).Text = "b3@example.com";
                    ((CheckBox)Field(register, "cbAcceptAgreement")).Checked = true;
                    Button button = (Button)Field(register, "btnRegister");

                    button.PerformClick();
                    button.PerformClick();

                    Assert.True(UiThread.PumpUntil(() => Collection("users").Count == 2, 10000));
                    UiThread.Pump(1500);
                    Assert.Equal(2, Collection("users").Count);
                    Assert.False(((Label)Field(register, "lblRegisterError")).Visible);
                }
            });
        }

        [Fact]
        public void RegistrationTakesAnEmailWithADottedNameAndACountryDomain()
        {
            Assert.True(WELRITEC.Membership.Common.Verification.IsEmail("zhang.san@mail.example.com.cn"));
        }

        [Fact]
        public void QRCodeLogInCompletesWhenTheServerMarksItScanned()
        {
            ISweepCodeServiceV3 sweep = SweepCodeServiceFactory.GetSweepCodeServiceV3();
            string info;
            MessageInfo messageInfo;
            QRCodeInfo code = sweep.GetQRCodeContent("", "01", out info, out messageInfo);
            using (Image image = Image.FromStream(new MemoryStream(Convert.FromBase64String(code.QRCodeImageBase64Str))))
            {
                Assert.True(image.Width > 0);
            }
            IUserService provider = Membership.MembershipProvider;
            string status;
            Assert.Equal(IsScanedStatus.UnScaned, sweep.GetQRCodeIsScaned(code.TId, code.QRCodeType, out info, out messageInfo));
            Assert.False(provider.GetQRCodeLoginInfoV3(code.TId, out status, out info, out messageInfo));
            Assert.Equal("00", status);

            // The phone scans it: the server marks the code scanned by an account not yet bound.
            MarkScanned(code.TId, "");
            Assert.Equal(IsScanedStatus.IsScaned, sweep.GetQRCodeIsScaned(code.TId, code.QRCodeType, out info, out messageInfo));
            Assert.False(provider.GetQRCodeLoginInfoV3(code.TId, out status, out info, out messageInfo));
            Assert.Equal("02", status);
            Assert.False(provider.ConnectUserInfo("bidder1", "wrong", code.TId, out info));
            Assert.True(provider.ConnectUserInfo("bidder1", "p1", code.TId, out info), info);

            // A code scanned by a bound account logs that account in.
            QRCodeInfo second = sweep.GetQRCodeContent("", "01", out info, out messageInfo);
            MarkScanned(second.TId, "bidder1");
            Assert.True(provider.GetQRCodeLoginInfoV3(second.TId, out status, out info, out messageInfo), info);
            Assert.Equal("01", status);
            Assert.Equal("测试投标单位", provider.LoginAccount.OrganizationName);
            Assert.Equal(DataStoreToken("bidder1"), provider.LoginAccount.AccessToken);
        }

        private void MarkScanned(string tid, string userName)
        {
            string path = Path.Combine(_data, "qrCodes.json");
            JArray codes = JArray.Parse(File.ReadAllText(path));
            JObject code = codes.OfType<JObject>().Single(o => (string)o["TId"] == tid);
            code["isScaned"] = "01";
            code["userName"] = userName;
            File.WriteAllText(path, codes.ToString());
        }

        [Fact]
        public void PluginLoaderReadsPluginsXmlAndCreatesTheMembershipByName()
        {
            string folder = Path.Combine(_root, "plugins");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Plugins.xml"),
                "<Plugins>" +
                "<Plugin appId=\"Tool1\" name=\"Tool\" type=\"exe\" classType=\"Tool\" path=\"Tools\\Tool.EXE\" args=\"/A\" />" +
                "<Plugin appId=\"tool1\" name=\"Second\" type=\"exe\" classType=\"Tool\" path=\"other.exe\" />" +
                "<Plugin name=\"NoAppId\" type=\"exe\" classType=\"Tool\" path=\"none.exe\" />" +
                "<Plugin appId=\"web\" name=\"Web App\" type=\"webapp\" classType=\"Web\" url=\"http://127.0.0.1/app\" launchMode=\"LMAloneRun\" version=\"2.0\" />" +
                "</Plugins>");
            string before = SmartPluginLoader.PluginsBaseDirectory;
            try
            {
                SmartPluginLoader.PluginsBaseDirectory = folder;
                SmartPluginLoader.Refresh();

                Assert.Equal(new[] { "tool1", "web" }, SmartPluginLoader.PluginList.Select(p => p.AppId));
                SmartPluginMain tool = (SmartPluginMain)SmartPluginLoader.PluginList[0];
                Assert.Equal("tool", tool.PluginName);
                Assert.Equal("tools\\tool.exe", tool.FileFullName);
                Assert.Equal(SmartPluginLaunchMode.LMAloneRun, tool.LaunchMode);
                SmartPluginWebApp web = (SmartPluginWebApp)SmartPluginLoader.PluginList[1];
                Assert.Equal("web app", web.PluginName);
                Assert.Equal("2.0", web.Version);
                Assert.Equal(SmartPluginLaunchMode.LMAloneRun, web.LaunchMode);
            }
            finally
            {
                SmartPluginLoader.PluginsBaseDirectory = before;
            }

            IMemberShip membership = SmartPluginLoader.GetMembership("WELRITEC.Membership.Membership, WELRITEC.Membership");
            Assert.IsType<Membership>(membership);
            Assert.True(membership.NoFormLogin("bidder1", "p1"));
            Assert.Equal("bidder1", membership.MembershipAccountInfo.LoginAccount);
        }
    }
}
