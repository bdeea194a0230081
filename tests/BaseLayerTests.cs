using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase;
using WELRITEC.FormBase.Controls.Paging;
using WELRITEC.FormBase.Controls.TabEx;
using WELRITEC.FormBase.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.ServiceProxy;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace Enterprise.Tests
{
    /// <summary>
    /// The base layer: the message box, a FormBase form with its paging and titles, and a service
    /// call through ServiceProxy to the stand-in server. The settings get a work folder of the
    /// test's own, so loading them (the message box reads the application name) picks no folder
    /// on the machine; the settings file is put back afterwards.
    /// </summary>
    public class BaseLayerTests : IDisposable
    {
        private static readonly string SettingFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Setting.config");
        private readonly byte[] _settings = File.ReadAllBytes(SettingFile);
        private readonly string _work = Path.Combine(Path.GetTempPath(), "baselayer-" + Guid.NewGuid().ToString("N"));

        public BaseLayerTests()
        {
            Directory.CreateDirectory(_work);
            XmlDocument doc = new XmlDocument();
            doc.Load(SettingFile);
            doc.SelectSingleNode("/configuration/workPath").InnerText = _work;
            PlatformWorkspace.Write(SettingFile, doc);
            SettingConfig.ReCreateSystemConfigManager();
        }

        public void Dispose()
        {
            PlatformWorkspace.Write(SettingFile, _settings);
            SettingConfig.ReCreateSystemConfigManager();
            Directory.Delete(_work, true);
        }

        [Fact]
        public void MessageBoxReturnsTheButtonClicked()
        {
            UiThread.Run(() =>
            {
                Assert.Equal(DialogResult.Yes, ShowAndClick(() => FrmMessage.Show("没有检测到电子签章，是否继续？", "提示", FrmMessageType.YesNo), "btOk"));
                Assert.Equal(DialogResult.Cancel, ShowAndClick(() => FrmMessage.Show("确定删除该文件吗？", FrmMessageType.OKCancel), "btCancel"));
                Assert.Equal(DialogResult.OK, ShowAndClick(() => FrmMessage.Show("是否打开文件位置！", FrmMessageType.OK), "btCancel"));
            });
        }

        /// <summary>
        /// A notice (FrmMessage.Show) shows its text in front and leaves no empty "消息" frame on the screen; a
        /// modal box lays its text out across the box (it wrapped at a few characters).
        /// </summary>
        [Fact]
        public void MessageBoxesShowTheirTextInFront()
        {
            string frames = null;
            int lines = 0;
            UiThread.Run(() =>
            {
                using (Form main = new Form { Text = "主窗体" })
                {
                    main.Show();
                    FrmMessage.Show("项目不存在");
                    SkinForm.Utils.FrmAutoCloseInformation notice = Application.OpenForms.OfType<SkinForm.Utils.FrmAutoCloseInformation>().Single(f => f.Visible);
                    Assert.Equal("项目不存在", notice.Info);
                    Assert.True(notice.TopMost);
                    using (Process search = Process.Start(new ProcessStartInfo("xdotool", "search --onlyvisible --name ^消息$") { UseShellExecute = false, RedirectStandardOutput = true }))
                    {
                        frames = search.StandardOutput.ReadToEnd().Trim();
                        search.WaitForExit();
                    }
                    notice.Close();
                    MainProgramTests.Answer(() => FrmMessage.ShowModal("确定要删除当前页的所有消息吗？删除后这些消息不能恢复。"), () =>
                    {
                        FrmMessage box = Application.OpenForms.OfType<FrmMessage>().FirstOrDefault(f => f.Visible);
                        if (box == null) return false;
                        RichTextBox text = (RichTextBox)box.Controls.Find("richtextBoxMainInfo", true).Single();
                        lines = text.GetLineFromCharIndex(text.TextLength - 1) + 1;
                        box.Close();
                        return true;
                    });
                }
            });
            Assert.Equal("", frames);
            Assert.InRange(lines, 1, 2);
        }

        [Fact]
        public void FormBaseFormOpensWithItsPagingAndTitles()
        {
            UiThread.Run(() =>
            {
                using (WELRITEC.FormBase.FrmTemplate form = new WELRITEC.FormBase.FrmTemplate { Text = "招标文件" })
                {
                    CtrlTabTitleContainerV2<Tab> titles = new CtrlTabTitleContainerV2<Tab> { Location = new Point(20, 10), Size = new Size(500, 36) };
                    titles.Init(new List<Tab> { new Tab("全部"), new Tab("未购买"), new Tab("已购买") });
                    string clicked = null;
                    titles.CurrentClickTab += tab => clicked = tab.TabName;

                    CtrlPaging paging = new CtrlPaging { Location = new Point(280, 320) };
                    List<int> shown = new List<int>();
                    paging.Next += page => shown.Add(page);
                    paging.Prev += page => shown.Add(page);
                    paging.Init(new PageInfo { Total = "23", PageSize = "10", CurrentPage = "1" });

                    form.panelEx1.Controls.Add(titles);
                    form.panelEx1.Controls.Add(paging);
                    form.Show();
                    UiThread.Pump(300);

                    Label pageInfo = (Label)paging.Controls["lblPageInfo"];
                    Label next = (Label)paging.Controls["lblNext"];
                    Label prev = (Label)paging.Controls["lblPrev"];
                    Assert.Equal("第1/3页", pageInfo.Text);
                    Assert.False(prev.Enabled);
                    foreach (Label link in new[] { next, next, next, prev })
                    {
                        UiThread.Raise(link, "OnClick", EventArgs.Empty);
                    }
                    // The third Next is past the last page and changes nothing.
                    Assert.Equal(new[] { 2, 3, 2 }, shown);
                    Assert.Equal("第2/3页", pageInfo.Text);

                    // A new query shows only after hasInit is cleared.
                    paging.Init(new PageInfo { Pages = "5", CurrentPage = "4" });
                    Assert.Equal("第2/3页", pageInfo.Text);
                    paging.hasInit = false;
                    paging.Init(new PageInfo { Pages = "5", CurrentPage = "4" });
                    Assert.Equal("第4/5页", pageInfo.Text);

                    List<CtrlTabTitleV2> tabs = titles.Controls[0].Controls.OfType<CtrlTabTitleV2>().OrderBy(c => c.Left).ToList();
                    Assert.Equal(3, tabs.Count);
                    Assert.True(tabs[0].Controls["pnlLine"].Visible);
                    UiThread.Raise(tabs[1].Controls["lblTitle"], "OnClick", EventArgs.Empty);
                    Assert.Equal("未购买", clicked);
                    Assert.False(tabs[0].Controls["pnlLine"].Visible);
                    Assert.True(tabs[1].Controls["pnlLine"].Visible);
                }
            });
        }

        [Fact]
        public void ServiceProxyCallReachesTheServerAndComesBackParsed()
        {
            string data = Path.Combine(_work, "platform");
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            PlatformServer.Server server = new PlatformServer.Server(port, data);
            server.Start();
            try
            {
                File.WriteAllText(Path.Combine(data, "dictionaries.json"),
                    "[{\"dictionaryType\":\"industry\",\"id\":\"1\",\"code\":\"A01\",\"name\":\"房屋建筑\",\"parentId\":\"0\",\"level\":\"1\"}," +
                    "{\"dictionaryType\":\"industry\",\"id\":\"2\",\"code\":\"A02\",\"name\":\"市政工程\",\"parentId\":\"0\",\"level\":\"1\"}," +
                    "{\"dictionaryType\":\"area\",\"id\":\"3\",\"code\":\"110000\",\"name\":\"北京市\",\"parentId\":\"0\",\"level\":\"1\"}]");
                File.WriteAllText(Path.Combine(data, "users.json"), "[{\"userName\":\"bidder1\",\"password\":\"p1\"}]");

                WELRITEC.CommonService.ICommonServiceNormal service = ServiceProxyFactory.Create();
                string url = URIUtils.CombineUrlAndMethodPath(server.BaseUrl + "baseUrl", "getDictionaryTreeListByType");
                PageInfo pageInfo = null;
                string info = "";
                MessageInfo message = new MessageInfo();
                List<Dictionary<string, string>> list = service.GetResult<List<Dictionary<string, string>>>(
                    url, "&userName=bidder1&accessToken=t1&dictionaryType=industry&parentId=&level=-1", "dictionaryTreeList", ref pageInfo, ref info, ref message);
                Assert.Equal(new[] { "房屋建筑", "市政工程" }, list.Select(d => d["name"]));

                // A refusal in the envelope: nothing comes back, the reason is in info and message.
                message = new MessageInfo();
                info = "";
                Dictionary<string, object> user = service.GetResultNoPage<Dictionary<string, object>>(
                    URIUtils.CombineUrlAndMethodPath(server.BaseUrl + "userManagerUrl", "login"), "userName=bidder1&password=wrong", ref info, ref message);
                Assert.Null(user);
                Assert.Equal("用户名或密码错误", info);
                Assert.Equal("1", message.ReturnCode);
                Assert.Equal(MessageCodeStatus.Error, message.MessageCode);

                // The request itself fails: the transport's reason is in message.
                message = new MessageInfo();
                Assert.False(service.GetResult(server.BaseUrl + "baseUrl/noSuchMethod", "", ref message));
                Assert.Equal(MessageCodeStatus.Error, message.MessageCode);
                Assert.Contains("NotFound", message.MessageDesc);
            }
            finally
            {
                server.Stop();
            }
        }

        /// <summary>
        /// Shows the box and clicks the named button with the X mouse once the box is on screen.
        /// </summary>
        private static DialogResult ShowAndClick(Func<DialogResult> show, string buttonName)
        {
            Timer timer = new Timer { Interval = 200 };
            DateTime giveUp = DateTime.Now.AddSeconds(30);
            DateTime nextClick = DateTime.MinValue;
            timer.Tick += (sender, e) =>
            {
                FrmMessage box = Application.OpenForms.OfType<FrmMessage>().FirstOrDefault(f => f.Visible);
                if (box == null)
                {
                    return;
                }
                if (DateTime.Now > giveUp)
                {
                    timer.Stop();
                    box.Close();
                    return;
                }
                Control button = box.Controls.Find(buttonName, true).FirstOrDefault();
                if (button == null || !button.Visible || DateTime.Now < nextClick)
                {
                    return;
                }
                // A click that came before the box was in place under load is made again after a while.
                Point center = button.PointToScreen(new Point(button.Width / 2, button.Height / 2));
                Process.Start(new ProcessStartInfo("xdotool", string.Format("mousemove --sync {0} {1} click 1", center.X, center.Y)) { UseShellExecute = false });
                nextClick = DateTime.Now.AddSeconds(5);
            };
            timer.Start();
            try
            {
                return show();
            }
            finally
            {
                timer.Dispose();
            }
        }

        private class Tab : TabInfoBase
        {
            public Tab(string name)
            {
                TabName = name;
            }

            public override string TabName { get; set; }
        }
    }
}
