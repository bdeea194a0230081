using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using WELRITEC.Membership;
using WELRITEC.ProjectManager;
using WELRITEC.ProjectManager.Interface;
using WELRITEC.ProjectService.Model;
using WELRITEC.SecondPrice;
using WELRITEC.SecondPrice.Controls;
using WELRITEC.SecondPrice.SetpNavi;
using Newtonsoft.Json.Linq;
using Xunit;
using FrmMain = WELRITEC.ProjectManager.View.FrmMain;
using Timer = System.Windows.Forms.Timer;

namespace Enterprise.Tests
{
    /// <summary>
    /// The second-round price (161) as the program reaches it: the project page (266) of a project
    /// with isHasSecondBidPrice lists the supplier's rounds; 报价 fetches the round's price files and
    /// opens the step navigation (报价, 签章).
    /// </summary>
    public class SecondPriceTests : IClassFixture<SoftKeyFixture>, IDisposable
    {
        private readonly SoftKeyFixture _key;
        private readonly PlatformWorkspace _space;
        private readonly ISmartPluginProjectManager _plugin = new ISmartPluginProjectManager();
        private readonly string _userFolder;

        public SecondPriceTests(SoftKeyFixture key)
        {
            _key = key;
            byte[] package = RoundPackage();
            string md5;
            using (MD5 hash = MD5.Create())
                md5 = BitConverter.ToString(hash.ComputeHash(package)).Replace("-", "").ToLower();
            _space = new PlatformWorkspace(
                "users", "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]",
                "projects", "[{\"tenderId\":\"T7\",\"tenderNo\":\"ZB-7\",\"tenderNoNumber\":\"007\",\"tenderName\":\"办公设备采购\",\"tenderMethod\":\"00\",\"isPack\":\"00\",\"qualificationMethod\":\"01\",\"createTime\":\"2026-03-01 09:00:00\",\"stageId\":\"S7\",\"isSignUp\":\"01\",\"isHasSecondBidPrice\":\"01\"}]",
                "secondPrices", "[{\"userName\":\"bidder1\",\"tenderNo\":\"ZB-7\",\"tenderNoNumber\":\"007\",\"tenderName\":\"办公设备采购\",\"stageId\":\"S7\",\"packId\":\"007\",\"offerTimes\":2,\"offerTitle\":\"第2轮报价\",\"offerStage\":\"01\",\"isPack\":\"09\",\"prevBidPrice\":\"500000\",\"isBigPrevBidPrice\":\"09\",\"offerEndDateTime\":\"2099-12-31 17:00:00\",\"fileId\":\"sp2\"}]",
                "files", "[{\"fileId\":\"sp2\",\"fileName\":\"SecondBidPrice.zip\",\"fileMD5\":\"" + md5 + "\",\"fileSize\":\"" + package.Length + "\"}]");
            Directory.CreateDirectory(Path.Combine(_space.Data, "files"));
            File.WriteAllBytes(Path.Combine(_space.Data, "files", "sp2"), package);
            Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            _plugin.Mount(new WELRITEC.MainV3.PluginHostContext(), Membership.GetIMemberShip());
            _userFolder = Path.GetDirectoryName(FrmMainControl.FrmMainControlManager().GetLocalProjectPath().TrimEnd(Path.DirectorySeparatorChar, '\\'));
        }

        public void Dispose()
        {
            _space.Dispose();
            try { Directory.Delete(_userFolder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Job 1: the round's 报价 opens the navigation on its price step with the round's price table
        /// (168's price page); going on to 签章 with the price left empty is refused as the price step
        /// checks it, and the step stays.
        /// </summary>
        [Fact]
        public void AnEmptySecondRoundPriceIsRefusedOnTheWayToSigning()
        {
            bool stayed = false;
            List<string> asked = Offer(DialogResult.No, (navigation, bar, price) =>
            {
                // 签章: the price step is asked to let go first.
                bar.Controls.OfType<UCStepButton>().Single(b => b.StepNo == "2").StepButtonClick(null, null);
                stayed = bar.currentSelectedStep.Editor is FrmEditV2;
                navigation.Dispose();
                return true;
            });
            Assert.True(stayed, "left the price step; messages: " + string.Join(" | ", asked));
            // The price table was never composed from the empty price: the step sends the bidder back to it.
            Assert.True(asked.Any(m => m.Contains("未找到报价文件，请合成预览【第2轮报价】")), string.Join(" | ", asked));
        }

        /// <summary>
        /// Job 1: a price entered and composed, 签章 signs it with the key, 上传报价 uploads it and the
        /// platform has it; the navigation closes and the round reads 已报价.
        /// </summary>
        [Fact]
        public void AnEnteredSecondRoundPriceIsSignedAndUploaded()
        {
            _key.Plug(_key.BidderPfx);
            try
            {
                int state = 0;
                List<string> asked = Offer(DialogResult.OK, (navigation, bar, price) =>
                {
                    WELRITEC.BidPrice.FrmPrice page = Controls(Field<Panel>(price, "pnl_Edit")).OfType<WELRITEC.BidPrice.FrmPrice>().Single();
                    FrmSignatures signing = bar.currentSelectedStep.Editor as FrmSignatures;
                    switch (state)
                    {
                        case 0:
                            Controls(page).Single(c => c.Name == "txtXX").Text = "480000";
                            UiThread.Raise(Controls(page).Single(c => c.Name == "lblComposeFile"), "OnClick", EventArgs.Empty);
                            state = 1;
                            return false;
                        case 1:
                            if (!File.Exists(Path.Combine((string)typeof(FrmEditV2).GetField("biddingDic", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(price), "EBP", "BidPrice.xml"))) return false;
                            bar.Controls.OfType<UCStepButton>().Single(b => b.StepNo == "2").StepButtonClick(null, null);
                            state = 2;
                            return false;
                        case 2:
                            if (signing == null || !signing.Visible) return false;
                            navigation.BeginInvoke((MethodInvoker)(() => UiThread.Raise(Controls(signing).Single(c => c.Name == "btnCASignature"), "OnClick", EventArgs.Empty)));
                            state = 3;
                            return false;
                        case 3:
                            Form pin = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "SoftKeySignDialog" && f.Visible);
                            if (pin == null) return false;
                            Controls(pin).Single(c => c.Name == "txtPin").Text = SoftKeyFixture.Password;
                            ((Button)Controls(pin).Single(c => c.Name == "btnOk")).PerformClick();
                            state = 4;
                            return false;
                        default:
                            // Sealed: the seal control has told the step (the price row is marked signed).
                            if (Field<WELRITEC.BaseModel.BidFileIndexItem>(signing, "selectBidFileItem")?.IsHaveSignature != "true") return false;
                            navigation.BeginInvoke((MethodInvoker)(() => UiThread.Raise(Controls(signing).Single(c => c.Name == "btnSendReceipt"), "OnClick", EventArgs.Empty)));
                            return true;
                    }
                });
                Assert.True(asked.Any(m => m.Contains("报价上传完成")), "step " + state + ": " + string.Join(" | ", asked));
                JObject round = _space.Collection("secondPrices").OfType<JObject>().Single();
                Assert.NotNull(round["offerDateTime"]);
                Assert.NotNull(_space.Collection("files").OfType<JObject>().SingleOrDefault(f => (string)f["fileRelationId"] == (string)round["fileRelationId"]));
            }
            finally
            {
                _key.Unplug();
            }
        }

        /// <summary>
        /// From the main window's project page to the round's 报价 and the navigation's price page (on
        /// the price row it opens with); then the user's steps, every tick until one says it is done, and the
        /// navigation's end. The price step's and signing step's messages are answered with the answer
        /// given (a timer of their own: they come up inside the steps' clicks).
        /// </summary>
        private List<string> Offer(DialogResult answer, Func<FrmNavigation, UCNavigation, FrmEditV2, bool> user)
        {
            List<string> asked = new List<string>();
            UiThread.Run(() =>
            {
                FrmMain main = (FrmMain)_plugin.MainControl;
                main.Size = new System.Drawing.Size(1200, 700);
                main.Show();
                try
                {
                    UiThread.Pump(300);
                    Field<FrmMyRencentlyProject>(main, "_myRecentlyPrjControl").DoEnterProj(new TenderProject { TenderNo = "ZB-7", TenderNoNumber = "007" });
                    FrmProjectDetails details = null;
                    Assert.True(UiThread.PumpUntil(() => (details = Field<FrmProjectDetails>(main, "frmDetails")) != null && details.Visible
                        && Field<Label>(details, "lblTitle").Text.StartsWith("[ZB-7]"), 10000), "the project page");
                    TabPage rounds = Field<TabControl>(details, "tabDetails").TabPages.Cast<TabPage>().Single(t => t.Text == "多轮报价");
                    // The pack's group (CtrlGroupItem) is made when the tab shows.
                    Field<TabControl>(details, "tabDetails").SelectedTab = rounds;
                    UCSecondPriceItem round = null;
                    Assert.True(UiThread.PumpUntil(() => (round = Controls(rounds).OfType<UCSecondPriceItem>().SingleOrDefault()) != null, 10000), "the round's row");
                    Assert.Contains("第2轮报价", string.Join(" ", Controls(round).Select(c => c.Text)));

                    bool onPrice = false, done = false;
                    DateTime deadline = DateTime.Now.AddSeconds(60);
                    FrmNavigation navigation = null;
                    bool inStep = false;
                    using (Timer boxes = Answer(() =>
                    {
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is WELRITEC.FrmMessageBox.FrmMessage && f.Visible && !f.InvokeRequired);
                        if (box == null) return;
                        asked.Add(string.Join(" ", Controls(box).Select(c => c.Text)));
                        box.DialogResult = answer;
                        box.Close();
                    }))
                    using (Timer steps = Answer(() =>
                    {
                        navigation = navigation ?? Application.OpenForms.OfType<FrmNavigation>().FirstOrDefault(f => f.Visible);
                        if (navigation == null || navigation.IsDisposed) return;
                        if (DateTime.Now > deadline)
                        {
                            // The navigation is modal: the test's own wait can't end while it is up. The boxes
                            // over it (a step's box that nobody answered) go first: their loops run inside its own.
                            asked.Add("timed out; open: " + UiThread.OpenWindows());
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != navigation && f.Modal && !f.IsDisposed && !f.InvokeRequired).ToList())
                                box.Close();
                            navigation.Dispose();
                            return;
                        }
                        if (done) return;
                        Step();
                    }))
                    {
                        UiThread.Raise(Controls(round).Single(c => c.Name == "lblOffer"), "OnClick", EventArgs.Empty);
                        Assert.True(UiThread.PumpUntil(() => navigation != null && (navigation.IsDisposed || !navigation.Visible), 60000),
                            "the navigation's end; messages: " + string.Join(" | ", asked));
                    }
                    if (!navigation.IsDisposed)
                        navigation.Dispose();

                    void Step()
                    {
                        UCNavigation bar = Field<UCNavigation>(navigation, "ucNaviStep");
                        FrmEditV2 price = bar.Controls.OfType<UCStepButton>().Single(b => b.StepNo == "1").Editor as FrmEditV2;
                        if (price == null || !price.Visible && !onPrice) return;
                        ObjectListViewEx.TreeListView tree = Field<ObjectListViewEx.TreeListView>(price, "tlv_Navigation");
                        if (!onPrice)
                        {
                            // The step opens on the round's price table (the second row, under 多轮报价) by itself.
                            onPrice = tree.GetItemCount() == 2;
                            return;
                        }
                        if (!Controls(Field<Panel>(price, "pnl_Edit")).OfType<WELRITEC.BidPrice.FrmPrice>().Any()) return;
                        // A step's box runs a message loop of its own, in which this timer ticks again: the
                        // user's step isn't begun twice (two clicks, the navigation disposed under the first).
                        if (inStep) return;
                        inStep = true;
                        try
                        {
                            done = user(navigation, bar, price);
                        }
                        finally
                        {
                            inStep = false;
                        }
                    }
                }
                finally
                {
                    UiThread.Pump(500);
                    main.Dispose();
                }
            });
            return asked;
        }

        /// <summary>
        /// The round's price files as the platform hands them: the price table index of the project
        /// (not packed: its pack id is the tender number) and the price page's files.
        /// </summary>
        private static byte[] RoundPackage()
        {
            Dictionary<string, string> entries = new Dictionary<string, string>
            {
                ["EBP/BidPriceTableIndex.xml"] = "<BidPriceTableInfoList><bidPriceTableItemInfo><name>开标一览表</name><packId>007</packId><priceTableType>01</priceTableType></bidPriceTableItemInfo></BidPriceTableInfoList>",
                ["Bidding/BidOpeningList/BidPrice_007.xml"] = "<bidPriceList><bidPrice isSubtotal=\"0\"><priceItem><id>1</id><isPriceItem>01</isPriceItem>"
                    + "<priceType>01</priceType><valueType>money</valueType><currencyCode>CNY</currencyCode><name>投标报价</name><unit>元</unit></priceItem></bidPrice></bidPriceList>",
                ["Bidding/BidOpeningList/BidPriceFileItem_007.xml"] = "<fileItem><name>开标一览表</name>"
                    + string.Concat(new[] { "leftHeader", "centerHeader", "rightHeader", "leftFooter", "centerFooter", "rightFooter" }.Select(t => "<" + t + "><name><![CDATA[]]></name></" + t + ">")) + "</fileItem>",
                ["Bidding/BidOpeningList/BidPrice_007.htm"] = "<html><body><table><tr><td>投标报价</td><td id=\"1\"></td></tr></table></body></html>"
            };
            using (MemoryStream buffer = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(buffer, ZipArchiveMode.Create, true))
                {
                    foreach (KeyValuePair<string, string> entry in entries)
                    {
                        using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry.Key).Open(), new UTF8Encoding(false)))
                            writer.Write(entry.Value);
                    }
                }
                return buffer.ToArray();
            }
        }

        private static Timer Answer(Action check)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => check();
            timer.Start();
            return timer;
        }

        internal static IEnumerable<Control> Controls(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control inner in Controls(child))
                    yield return inner;
            }
        }

        internal static T Field<T>(object owner, string name) where T : class
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field.GetValue(owner) as T;
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }
}
