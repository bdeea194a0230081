using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ObjectListViewEx;
using WELRITEC.AppFrame;
using WELRITEC.MainV3;
using WELRITEC.Membership;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Bidding information and registration as the main window runs it: the plugins of the
    /// shipped utils/Plugins.xml, loaded, mounted and embedded as the main window does, for an
    /// account logged in through 200's Membership against a stand-in platform server of the test's own.
    /// </summary>
    public class BiddingInfoTests
    {
        private static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');

        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]";

        /// <summary>
        /// Twelve tender bulletins (01) of May 2024 and one invitation (03).
        /// </summary>
        internal static string Bulletins()
        {
            JArray list = new JArray();
            for (int i = 1; i <= 12; i++)
            {
                list.Add(new JObject
                {
                    ["bulletinId"] = "B" + i, ["title"] = "办公设备采购" + i + "招标公告", ["bulletinType"] = "01",
                    ["tenderNo"] = "ZB2024-" + i.ToString("000"), ["tenderNoNumber"] = "ZB2024-" + i.ToString("000") + "-01",
                    ["tenderName"] = "办公设备采购" + i, ["realTime"] = "2024-05-" + i.ToString("00") + " 09:00:00",
                    ["projectBuyersName"] = "示例采购单位", ["tenderDocumentReceiveEndTime"] = "2030-06-01 17:00:00"
                });
            }
            list.Add(new JObject
            {
                ["bulletinId"] = "I1", ["title"] = "会议系统邀请书", ["bulletinType"] = "03", ["tenderNo"] = "YQ2024-001",
                ["tenderNoNumber"] = "YQ2024-001-01", ["tenderName"] = "会议系统", ["realTime"] = "2024-05-20 10:00:00"
            });
            return list.ToString();
        }

        [Fact]
        public void TheBulletinListPagesSearchesAndShowsInvitations()
        {
            using (PlatformWorkspace space = new PlatformWorkspace("users", Users, "bulletins", Bulletins()))
            {
                Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                UiThread.Run(() =>
                {
                    FreshLoadingBox();
                    ISmartPlugin plugin = LoadPlugin("welritec_biddingandprocurementinfo");
                    Form list = (Form)plugin.MainControl;
                    list.Show();
                    WELRITEC.FormBase.Common.LoadHelper.ParentForm = list;
                    try
                    {
                        // The main window opens it before the log-in, then tells it the account is in.
                        plugin.ReceiveBroadcast(new BroadcastMsg { Action = "action_loggedOn" });
                        ObjectListView olv = Named<ObjectListView>(list, "fastOlvBiddingList");
                        Assert.True(UiThread.PumpUntil(() => Titles(olv).Count == 10, 10000));
                        Assert.Equal("办公设备采购12招标公告", Titles(olv)[0]);

                        UiThread.Raise(Named<Label>(list, "lblNext"), "OnClick", EventArgs.Empty);
                        Assert.True(UiThread.PumpUntil(() => Titles(olv).Count == 2, 10000));
                        Assert.Equal(new[] { "办公设备采购2招标公告", "办公设备采购1招标公告" }, Titles(olv));

                        TextBox keyword = All(Named<Control>(list, "ctrlSearch1")).OfType<TextBox>().Single();
                        keyword.Text = "ZB2024-01";
                        UiThread.Raise(keyword, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                        Assert.True(UiThread.PumpUntil(() => Titles(olv).Count == 3, 10000));
                        Assert.Equal("办公设备采购12招标公告", Titles(olv)[0]);

                        keyword.Text = "";
                        UiThread.Raise(keyword, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                        ContextMenuStrip types = (ContextMenuStrip)list.GetType().GetField("cmsOfBulletinType", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
                        types.Items.Cast<ToolStripItem>().Single(i => i.Text == "邀请招标").PerformClick();
                        Assert.True(UiThread.PumpUntil(() => Titles(olv).SequenceEqual(new[] { "会议系统邀请书" }), 10000));

                        ContextMenuStrip times = (ContextMenuStrip)list.GetType().GetField("cmsTime", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
                        times.Items.Cast<ToolStripItem>().Single(i => i.Text == "近一周").PerformClick();
                        UiThread.Pump(1000);

                        // 刷新: back to 招标公告 of any time, as its labels say at the start (no invitation among them).
                        UiThread.Raise(Named<Label>(list, "lblRefresh"), "OnClick", EventArgs.Empty);
                        Assert.True(UiThread.PumpUntil(() => Titles(olv).Count == 10 && Titles(olv)[0] == "办公设备采购12招标公告", 10000), string.Join(", ", Titles(olv)));
                        Assert.Equal("招标公告", Named<Label>(list, "lblType").Text);
                        Assert.Equal("近一个月", Named<Label>(list, "lblTime").Text);
                    }
                    finally
                    {
                        WELRITEC.FormBase.Common.LoadHelper.ParentForm = null;
                        list.Close();
                    }
                });
            }
        }

        /// <summary>
        /// A project's bulletin with two packs whose sign-up is open: the project page of 266 shows
        /// 079's bulletin module (the navigation's 招标公告), where the bidder chooses the second pack
        /// and registers (Config\Apply.config: registering without the form); the page's 招标文件 tab then shows it registered.
        /// </summary>
        [Fact]
        public void ABidderRegistersForTheChosenPackOfAProject()
        {
            const string packs = "[{\"packId\":\"P1\",\"packName\":\"第一标段\",\"stageId\":\"S9-1\",\"isNeedSignup\":\"01\",\"signupStartTime\":\"2024-01-01 09:00:00\",\"signupEndTime\":\"2099-01-01 09:00:00\"},"
                + "{\"packId\":\"P2\",\"packName\":\"第二标段\",\"stageId\":\"S9-2\",\"isNeedSignup\":\"01\",\"signupStartTime\":\"2024-01-01 09:00:00\",\"signupEndTime\":\"2099-01-01 09:00:00\"}]";
            string projects = "[{\"tenderId\":\"T9\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"tenderMethod\":\"00\",\"isPack\":\"01\",\"qualificationMethod\":\"01\",\"packInfoList\":" + packs + "}]";
            string bulletins = "[{\"bulletinId\":\"B9\",\"title\":\"办公设备采购招标公告\",\"bulletinType\":\"01\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"realTime\":\"2024-05-01 09:00:00\",\"packInfoList\":" + packs + "}]";
            using (PlatformWorkspace space = new PlatformWorkspace("users", Users, "projects", projects, "bulletins", bulletins))
            {
                Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                string said = null;
                UiThread.Run(() =>
                {
                    FreshLoadingBox();
                    WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager plugin = new WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager();
                    plugin.Mount(new PluginHostContext(), Membership.GetIMemberShip());
                    Form main = (Form)plugin.MainControl;
                    main.Size = new System.Drawing.Size(1200, 700);
                    main.Show();
                    WELRITEC.FormBase.Common.LoadHelper.ParentForm = main;
                    try
                    {
                        // A bulletin clicked in the bidding list (101): the main window opens the project.
                        plugin.ReceiveBroadcast(new BroadcastMsg { Action = "enterDetail", Data = "009" });
                        Form bulletin = null;
                        Assert.True(UiThread.PumpUntil(() => (bulletin = All(main).OfType<WELRITEC.BiddingInfo.FrmMain>().FirstOrDefault()) != null, 10000));
                        TabPage page = All(main).OfType<TabPage>().Single(t => t.Text == "招标公告");
                        ((TabControl)page.Parent).SelectedTab = page;
                        ComboBox pack = Named<ComboBox>(bulletin, "cmbPack");
                        Button apply = Named<Button>(bulletin, "btnApply");
                        // The registration state of the first pack is in: not registered yet.
                        Assert.True(UiThread.PumpUntil(() => pack.Items.Count == 2 && apply.Visible && apply.Text == "是否参与此项目投标", 10000));
                        pack.SelectedIndex = 1;
                        MainProgramTests.Answer(() => apply.PerformClick(), () =>
                        {
                            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                            if (box == null) return false;
                            said = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                            box.Close();
                            return true;
                        });
                        Button watch = Named<Button>(bulletin, "btnWatchApplyInfo");
                        Assert.True(UiThread.PumpUntil(() => watch.Visible && watch.Text == "已参与" && !apply.Visible, 10000));
                        // The project page read again: its 招标文件 tab shows the pack registered for.
                        All(main).OfType<WELRITEC.ProjectManager.FrmProjectDetails>().Single().RefreshPrjData();
                        Assert.True(UiThread.PumpUntil(() => All(main).OfType<WELRITEC.ProjectManager.Controls.CtrlBiddingFileItem>()
                            .Any(item => (item.Tag as WELRITEC.ProjectService.Model.PackInfo)?.StageId == "S9-2" && item.lblApplyFlag.Text == "已报名"), 10000), "the registered pack");
                    }
                    finally
                    {
                        WELRITEC.FormBase.Common.LoadHelper.ParentForm = null;
                        // The page's loads end in Invoke on this thread: they end before it does (see ProjectModules5Tests).
                        ProjectModules5Tests.UntilThePagesLoadsEnd(main);
                        main.Dispose();
                    }
                });
                Assert.Equal("参与成功！", said);
                JObject signup = (JObject)JArray.Parse(File.ReadAllText(Path.Combine(space.Data, "signups.json"))).Single();
                Assert.Equal(new[] { "bidder1", "T9", "S9-2", "01" }, new[] { "userName", "tenderId", "stageId", "signupStatus" }.Select(f => (string)signup[f]));
            }
        }

        /// <summary>
        /// The pack chooser of a registration (110): pages of ten packs, "选择" only once a pack is
        /// checked, and it reports the packs checked.
        /// </summary>
        [Fact]
        public void ThePackChooserPagesTheProjectsPacksAndReportsTheCheckedOnes()
        {
            UiThread.Run(() =>
            {
                List<WELRITEC.ProjectService.Model.PackInfo> packs = Enumerable.Range(1, 12).Select(i => new WELRITEC.ProjectService.Model.PackInfo
                    { PackNo = i.ToString("00"), PackName = "第" + i + "标段", StageId = "S" + i }).ToList();
                WELRITEC.FormBase.ChoosePack.Controls.CtrlChoosePackInfo chooser = new WELRITEC.FormBase.ChoosePack.Controls.CtrlChoosePackInfo();
                List<WELRITEC.ProjectService.Model.PackInfo> reported = null;
                chooser.ChoosePacks += chosen => reported = chosen.ToList();
                chooser.SetChooseOverPackInfos(new List<WELRITEC.ProjectService.Model.PackInfo>());
                using (Form host = new Form { Size = new System.Drawing.Size(500, 500) })
                {
                    host.Controls.Add(chooser);
                    host.Show();
                    chooser.Init(new WELRITEC.ProjectService.Model.TenderProjectPacks { PackInfoList = packs });
                    List<Control> rows = chooser.flpMain.Controls.Cast<Control>().ToList();
                    Assert.Equal(10, rows.Count);
                    Assert.Equal("[02] 第2标段", All(rows[1]).OfType<Label>().Single().Text);
                    Control choose = Named<Control>(chooser, "lblChoosePack");
                    Assert.False(choose.Enabled);

                    UiThread.Raise(All(rows[1]).OfType<CheckBox>().Single(), "OnClick", EventArgs.Empty);
                    UiThread.Raise(All(rows[2]).OfType<CheckBox>().Single(), "OnClick", EventArgs.Empty);
                    Assert.True(choose.Enabled);
                    UiThread.Raise(choose, "OnClick", EventArgs.Empty);
                    Assert.Equal(new[] { "S2", "S3" }, reported.Select(p => p.StageId));
                    Assert.Equal(new[] { "1-10包", "11-12包" }, All(chooser).OfType<WELRITEC.FormBase.ChoosePackPay.CtrlPackGroupTitle>().Select(t => t.Title));
                }
            });
        }

        /// <summary>
        /// Refusing an invitation (079's FrmRefuse, as the bulletin detail opens it): submitting without
        /// the refusal's explanation is refused; with the signed explanation in the list (as its 添加附件
        /// leaves it) the attachments are zipped, uploaded and the refusal is sent with their relation.
        /// </summary>
        [Fact]
        public void AnInvitationIsRefusedWithItsExplanationAttached()
        {
            using (PlatformWorkspace space = new PlatformWorkspace("users", Users, "bulletins", Bulletins()))
            {
                Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                string explanation = Path.Combine(space.Root, "拒绝说明.pdf");
                File.WriteAllText(explanation, "%PDF-1.4 refusal");
                List<string> said = new List<string>();
                DialogResult result = DialogResult.None;
                UiThread.Run(() =>
                {
                    WELRITEC.BiddingInfo.FrmRefuse refuse = new WELRITEC.BiddingInfo.FrmRefuse("I1", "YQ2024-001", "YQ2024-001-01");
                    Button apply = Named<Button>(refuse, "btnApply");
                    // Every message box the form shows is read and closed (a failed refusal shows one);
                    // an upload that never ends closes the window after a minute (the test fails).
                    DateTime giveUp = DateTime.Now.AddMinutes(1);
                    Timer closer = new Timer { Interval = 200 };
                    closer.Tick += (sender, e) =>
                    {
                        Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != refuse).ToList().ForEach(box =>
                        {
                            said.Add(box is WELRITEC.FrmMessageBox.FrmMessage ? Named<Label>(box, "label1").Text
                                : (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box));
                            box.Close();
                        });
                        if (DateTime.Now > giveUp) refuse.Close();
                    };
                    closer.Start();
                    MainProgramTests.Answer(() => result = refuse.ShowDialog(), () =>
                    {
                        if (!refuse.Visible) return false;
                        refuse.BeginInvoke((Action)apply.PerformClick);
                        return true;
                    }, () =>
                    {
                        if (said.Count == 0) return false;
                        // The signed file as the attachment step adds it.
                        Named<FlowLayoutPanel>(refuse, "flowAttachment").Controls.Add(new WELRITEC.ApplyV2.Controls.CtrlAttachmentUp(explanation));
                        ((List<string>)typeof(WELRITEC.BiddingInfo.FrmRefuse).GetField("_AttachmentEventList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(refuse)).Add(explanation);
                        refuse.BeginInvoke((Action)apply.PerformClick);
                        return true;
                    });
                    closer.Dispose();
                    refuse.Dispose();
                });
                Assert.Equal(new[] { "请添加拒绝邀请说明附件" }, said);
                Assert.Equal(DialogResult.OK, result);
                JObject refusal = (JObject)JArray.Parse(File.ReadAllText(Path.Combine(space.Data, "invitationRefusals.json"))).Single();
                Assert.Equal(new[] { "bidder1", "I1" }, new[] { "userName", "bulletinId" }.Select(f => (string)refusal[f]));
                string zip = Path.Combine(space.Data, "files", (string)refusal["fileIds"].Single());
                using (System.IO.Compression.ZipArchive archive = System.IO.Compression.ZipFile.OpenRead(zip))
                    Assert.Equal(new[] { "拒绝说明.pdf" }, archive.Entries.Select(e => e.Name));
            }
        }

        /// <summary>
        /// The plugin of the shipped Plugins.xml, loaded and mounted as the main window does.
        /// </summary>
        internal static ISmartPlugin LoadPlugin(string appId)
        {
            string before = SmartPluginLoader.PluginsBaseDirectory;
            SmartPluginLoader.PluginsBaseDirectory = Path.Combine(BinDir, "utils");
            try
            {
                SmartPluginLoader.Refresh();
                ISmartPlugin plugin = SmartPluginLoader.PluginList.Single(p => p.AppId == appId);
                Assert.True(plugin.Mount(PluginHostContext.API, Membership.GetIMemberShip()));
                return plugin;
            }
            finally
            {
                SmartPluginLoader.PluginsBaseDirectory = before;
            }
        }

        /// <summary>
        /// The loading box (110's LoadHelper) is one form for the process, made on the first thread
        /// that shows it, and owned by the active window (the program's main window): a test's own
        /// thread gets its own box, owned by the test's window (set as LoadHelper.ParentForm).
        /// </summary>
        internal static void FreshLoadingBox()
        {
            typeof(WELRITEC.FormBase.Common.LoadHelper).GetField("_childFormInstanse", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        private static List<string> Titles(ObjectListView olv)
        {
            return olv.Objects == null ? new List<string>() : olv.Objects.Cast<object>()
                .Select(o => (string)o.GetType().GetProperty("Title").GetValue(o)).ToList();
        }

        internal static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child)) yield return inner;
            }
        }

        internal static T Named<T>(Control parent, string name) where T : Control
        {
            return All(parent).OfType<T>().First(c => c.Name == name);
        }
    }
}
