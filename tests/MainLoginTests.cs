using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.MainV3;
using WELRITEC.Membership;
using Xunit;
using Application = System.Windows.Forms.Application;
using M = Enterprise.Tests.MainProgramTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// Log-in, the account and log-out as the main program (251) runs them: the log-in window its
    /// main window opens, the header, the saved log-in at the next start, the register page, the
    /// user photo and the QR-code log-in, against the stand-in server and work folder of
    /// MainProgramTests' set-up.
    /// </summary>
    public class MainLoginTests : IDisposable
    {
        private readonly MainProgramTests _env = new MainProgramTests();

        public MainLoginTests()
        {
            File.WriteAllText(Path.Combine(_env._data, "users.json"),
                "[{\"userName\":\"bidder1\",\"password\":\"p1\"," +
                "\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"}," +
                "\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]");
            M.SetCloseAction("Exit");
        }

        public void Dispose()
        {
            _env.Dispose();
        }

        /// <summary>A plugin handed to the host (PluginHostContext.API.AddPlugin): it keeps what it is told.</summary>
        private class Plugin : SmartPluginMain, ISmartPlugin
        {
            public readonly List<string> Heard = new List<string>();

            public Plugin()
            {
                AppId = "testplugin";
            }

            void ISmartPlugin.ReceiveBroadcast(BroadcastMsg msg)
            {
                Heard.Add(msg.Action);
            }
        }

        private JArray Collection(string name)
        {
            string path = Path.Combine(_env._data, name + ".json");
            return File.Exists(path) ? JArray.Parse(File.ReadAllText(path)) : new JArray();
        }

        private static Control LoginControl(FrmLogin login)
        {
            return (Control)M.Field(login, "ctrLogin");
        }

        /// <summary>Account and password typed on the log-in window's account tab, then 登录.</summary>
        private static Func<bool> LogIn(string account, string password, bool remember = false)
        {
            return () =>
            {
                FrmLogin login = M.Open<FrmLogin>();
                if (login == null || !((Control)M.Field(login, "PanLogin")).Visible)
                    return false;
                // The shipped IsAllowRegister: the window offers 立即注册.
                Assert.True(((Control)M.Field(login, "lblRegiste")).Visible, "the log-in window offers no 注册");
                Control ctl = LoginControl(login);
                UiThread.Raise((Control)M.Field(ctl, "lblUserNameLoginNavi"), "OnClick", EventArgs.Empty);
                TextBox txtAccount = (TextBox)M.Field(ctl, "txtAccount");
                txtAccount.Focus();
                txtAccount.Text = account;
                ((TextBox)M.Field(ctl, "TbPassword")).Text = password;
                ((CheckBox)M.Field(ctl, "CbRememberPassword")).Checked = remember;
                ((Button)M.Field(ctl, "BtnLogin")).PerformClick();
                return true;
            };
        }

        private static string Header(FrmMain main)
        {
            return ((SkinForm.Controls.Ctrl_Label)M.Field(main, "ctrllblName")).Text;
        }

        private static Image HeaderImage(FrmMain main)
        {
            return ((SkinForm.Controls.Ctrl_Image)M.Field(main, "ctrlimgHeader")).Image;
        }

        /// <summary>
        /// The start with no one logged in opens the log-in window; account and password log in,
        /// the header shows the account and the photo drawn from the real name, and a plugin
        /// handed to the host is told "action_loggedOn".
        /// </summary>
        [Fact]
        public void LogInFromTheMainWindowShowsTheAccountAndTellsThePlugins()
        {
            Plugin plugin = new Plugin();
            UiThread.Run(() =>
            {
                FrmMain main = null;
                M.Answer(() => { main = new FrmMain(); main.Show(); },
                    () => M.Open<FrmLogin>() != null && PluginHostContext.API.AddPlugin(plugin),
                    LogIn("bidder1", "p1"));
                try
                {
                    Assert.True(main.Visible);
                    Assert.Equal("bidder1", Header(main));
                    Assert.True(UiThread.PumpUntil(() => HeaderImage(main).Width == 56, 10000));
                    Assert.True(UiThread.Near(((Bitmap)HeaderImage(main)).GetPixel(2, 2), Color.DodgerBlue));
                    Assert.Contains("action_loggedOn", plugin.Heard);
                    Assert.Equal(Collection("tokens").Last().Value<string>("accessToken"), Membership.GetIMemberShip().LoginAccount.AccessToken);
                }
                finally
                {
                    SmartPluginLoader.PluginList.Remove(plugin);
                    M.CloseMain(main);
                }
            });
        }

        /// <summary>
        /// The QR code of the log-in window the main window opens logs in once the server marks
        /// it scanned by a bound account.
        /// </summary>
        [Fact]
        public void QRCodeLogInFromTheMainWindow()
        {
            // The scan log-in stores its parameters in the work folder of the process's first
            // log-in (AuthenticationHelper keeps that path): an earlier test's folder, gone by now.
            string kept = Path.GetDirectoryName((string)M.Field(typeof(AuthenticationHelper), "_filePath"));
            bool made = !Directory.Exists(kept);
            Directory.CreateDirectory(kept);
            UiThread.Run(() =>
            {
                FrmMain main = null;
                M.Answer(() => { main = new FrmMain(); main.Show(); },
                    () =>
                    {
                        JArray codes = Collection("qrCodes");
                        if (M.Open<FrmLogin>() == null || codes.Count == 0)
                            return false;
                        ((JObject)codes.Last())["isScaned"] = "01";
                        ((JObject)codes.Last())["userName"] = "bidder1";
                        File.WriteAllText(Path.Combine(_env._data, "qrCodes.json"), codes.ToString());
                        return true;
                    });
                try
                {
                    Assert.Equal("bidder1", Header(main));
                    Assert.Equal("测试投标单位", Membership.GetIMemberShip().MembershipAccountInfo.OrganizationName);
                }
                finally
                {
                    M.CloseMain(main);
                    // A poll of the code already under way (every 5 s) ends while the work folder is there.
                    UiThread.Pump(6000);
                }
            });
            if (made)
                Directory.Delete(kept, true);
        }

        /// <summary>
        /// "记住密码": the next start's log-in window holds the account and its saved password and
        /// logs in with them. An account saved for auto-log-in (as a windowless log-in saves it)
        /// is logged in at the next start by FrmMain.AutoLogin without the window.
        /// </summary>
        [Fact]
        public void RememberedAccountLogsInAtTheNextStart()
        {
            UiThread.Run(() =>
            {
                FrmMain main = null;
                M.Answer(() => { main = new FrmMain(); main.Show(); }, LogIn("bidder1", "p1", true));
                M.CloseMain(main);

                string account = null, password = null;
                M.Answer(() => { main = new FrmMain(); main.Show(); },
                    () =>
                    {
                        FrmLogin login = M.Open<FrmLogin>();
                        if (login == null)
                            return false;
                        Control ctl = LoginControl(login);
                        UiThread.Raise((Control)M.Field(ctl, "lblUserNameLoginNavi"), "OnClick", EventArgs.Empty);
                        account = ((TextBox)M.Field(ctl, "txtAccount")).Text;
                        password = ((TextBox)M.Field(ctl, "TbPassword")).Text;
                        Assert.True(((CheckBox)M.Field(ctl, "CbRememberPassword")).Checked);
                        ((Button)M.Field(ctl, "BtnLogin")).PerformClick();
                        return true;
                    });
                Assert.Equal("bidder1", account);
                Assert.Equal("enc:p1", password);
                Assert.Equal("bidder1", Header(main));
                M.CloseMain(main);

                Assert.True(new Membership().NoFormLogin("bidder1", "p1"));
                int tokens = Collection("tokens").Count;
                main = new FrmMain();
                main.Show();
                try
                {
                    UiThread.Pump(1000);
                    Assert.Null(M.Open<FrmLogin>());
                    Assert.True(main.Visible);
                    Assert.Equal(tokens + 1, Collection("tokens").Count);
                    Assert.Equal("bidder1", Header(main));
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
        }

        /// <summary>
        /// 注册 (the user area's register label): the log-in window opens on the register page; a
        /// new account registered with the phone's code goes back to the log-in page, and logging
        /// in with it puts the new account in the header.
        /// </summary>
        [Fact]
        public void RegisterFromTheUserAreaThenLogInAsTheNewAccount()
        {
            UiThread.Run(() =>
            {
                FrmMain main = null;
                M.Answer(() => { main = new FrmMain(); main.Show(); }, LogIn("bidder1", "p1"));
                try
                {
                    Control registerPage = null;
                    M.Answer(() => typeof(FrmMain).GetMethod("ctrlRegister_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty }),
                        () =>
                        {
                            FrmLogin login = M.Open<FrmLogin>();
                            if (login == null)
                                return false;
                            registerPage = (Control)M.Field(login, "ctrRegister");
                            Assert.True(registerPage.Visible);
                            Assert.False(((Control)M.Field(login, "PanLogin")).Visible);
                            TextBox phone = (TextBox)M.Field(registerPage, "tbPhoneNumber");
                            phone.Focus();
                            phone.Text = "13900000002";
                            ((Button)M.Field(registerPage, "btnGetVerificationCode")).PerformClick();
                            return true;
                        },
                        () =>
                        {
                            JArray codes = Collection("checkCodes");
                            if (codes.Count == 0 || !((TextBox)M.Field(registerPage, "tbVerificationCode")).Enabled)
                                return false;
                            ((TextBox)M.Field(registerPage, "tbUserAccount")).Text = "bidder2";
                            ((TextBox)M.Field(registerPage, "tbPassword")).Text = "pass22";
                            ((TextBox)M.Field(registerPage, "tbContacts")).Text = "联系人";
                            ((TextBox)M.Field(registerPage, "tbEmail")).Text = "b2@example.com";
                            ((CheckBox)M.Field(registerPage, "cbAcceptAgreement")).Checked = true;
                            ((TextBox)M.Field(registerPage, "tbVerificationCode")).Text = codes.Last().Value<string>("checkCode");
                            ((Button)M.Field(registerPage, "btnRegister")).PerformClick();
                            return true;
                        },
                        LogIn("bidder2", "pass22"));
                    Assert.Equal(2, Collection("users").Count);
                    Assert.Equal("bidder2", Header(main));
                    Assert.Equal("bidder2", Membership.GetIMemberShip().LoginAccount.LoginAccount);
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
        }

        /// <summary>
        /// 发票信息 (the user menu, as the settings ship): the account's invoice titles listed.
        /// </summary>
        [Fact]
        public void TheUserMenuListsTheAccountsInvoiceTitles()
        {
            File.WriteAllText(Path.Combine(_env._data, "invoices.json"), @"[{""id"":""I1"",""userName"":""bidder1"",""invoiceType"":""00"",""invoiceTitle"":""测试投标单位""}]");
            UiThread.Run(() =>
            {
                FrmMain main = null;
                M.Answer(() => { main = new FrmMain(); main.Show(); }, LogIn("bidder1", "p1"));
                try
                {
                    ToolStripItem invoice = ((ContextMenuStrip)M.Field(main, "cmsUser")).Items["miLoginInvoice"];
                    Assert.True(invoice.Available);
                    M.Answer(() => M.Click(invoice), () =>
                    {
                        WELRITEC.InvoiceManager.View.FrmChoiceInvoice shown = M.Open<WELRITEC.InvoiceManager.View.FrmChoiceInvoice>();
                        if (shown == null || ((ObjectListViewEx.ObjectListView)M.Find(shown, "olvInvoiceList")).GetItemCount() != 1) return false;
                        shown.Close();
                        return true;
                    });
                }
                finally
                {
                    M.CloseMain(main);
                }
            });
        }

        /// <summary>
        /// 设置头像 (the user menu): the picture chosen in the file dialog is uploaded for the
        /// account and shown in the header.
        /// </summary>
        [Fact]
        public void SetUserPhotoUploadsItAndShowsItInTheHeader()
        {
            string photo = Path.Combine(_env._root, "photo.png");
            using (Bitmap bitmap = new Bitmap(40, 40))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(Color.Red);
                bitmap.Save(photo, ImageFormat.Png);
            }
            UiThread.Run(() =>
            {
                FrmMain main = null;
                M.Answer(() => { main = new FrmMain(); main.Show(); }, LogIn("bidder1", "p1"));
                try
                {
                    M.Answer(() => M.Click(((ContextMenuStrip)M.Field(main, "cmsUser")).Items["miSetUserLogo"]),
                        () =>
                        {
                            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && !(f is FrmMain));
                            if (dialog == null)
                                return false;
                            ComboBox name = All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                            name.Text = photo;
                            All(dialog).OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("打开")).PerformClick();
                            return true;
                        });
                    Assert.True(UiThread.PumpUntil(() => HeaderImage(main).Width == 40, 10000));
                    Assert.True(UiThread.Near(((Bitmap)HeaderImage(main)).GetPixel(5, 5), Color.Red));
                    string info = "";
                    WELRITEC.BaseModel.User.UserInfo account = Membership.MembershipProvider.LoginAccount;
                    using (Image logo = Membership.MembershipProvider.GetUserLogo(account.LoginAccount, account.LoginAccountPassword, account.AccessToken, ref info))
                        Assert.Equal(new Size(40, 40), logo.Size);
                }
                finally
                {
                    M.CloseMain(main);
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
    }
}
