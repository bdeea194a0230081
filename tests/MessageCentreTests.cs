using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.AppFrame;
using WELRITEC.MainV3;
using Xunit;
using M = Enterprise.Tests.MainProgramTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// The message centre (053 on 252's service) as the main window (251) opens it from its message
    /// icon for the logged-in account, against the stand-in server of MainProgramTests' set-up and
    /// its messages: the types and messages, reading one, deleting one, and the counts following.
    /// </summary>
    public class MessageCentreTests : IDisposable
    {
        private const string Messages = @"[
 {""messageCode"":""M1"",""userName"":""bidder1"",""messageType"":""01"",""readStatus"":""01"",""sendTime"":""2026-03-01 09:00:00"",""messageTitle"":""办公楼改造工程开标通知"",""content"":""定于3月10日开标。""},
 {""messageCode"":""M2"",""userName"":""bidder1"",""messageType"":""03"",""readStatus"":""01"",""sendTime"":""2026-03-02 10:00:00"",""messageTitle"":""道路养护采购变更公告"",""content"":""投标截止时间延长。""},
 {""messageCode"":""M3"",""userName"":""bidder1"",""messageType"":""04"",""readStatus"":""02"",""sendTime"":""2026-02-20 08:00:00"",""messageTitle"":""绿化工程投标邀请"",""content"":""诚邀投标。""},
 {""messageCode"":""M4"",""userName"":""other"",""messageType"":""01"",""readStatus"":""01"",""sendTime"":""2026-03-03 08:00:00"",""messageTitle"":""他人的消息"",""content"":""""}]";

        private readonly MainProgramTests _env = new MainProgramTests();

        public MessageCentreTests()
        {
            File.WriteAllText(Path.Combine(_env._data, "messages.json"), Messages, Encoding.UTF8);
            M.SetCloseAction("Exit");
            // The log-in handed to the main window in its work folder: it opens logged in.
            Assert.True(new WELRITEC.Membership.Membership().NoFormLogin("bidder1", "p1"));
            WELRITEC.JsonHelper.JsonResolveTool.SerializeToFile(WELRITEC.Membership.Membership.GetIMemberShip(),
                Path.Combine(_env._work, "currentLoginUserInfo.xml"), true);
        }

        public void Dispose()
        {
            _env.Dispose();
        }

        private JObject[] Stored()
        {
            return JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "messages.json"))).OfType<JObject>().ToArray();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child)) yield return inner;
            }
        }

        private static Control[] Items(Control centre)
        {
            return M.Find(centre, "PnlExMessage").Controls.Cast<Control>().Where(c => c.GetType().Name == "CtrlMessageInfo").ToArray();
        }

        private static Control Item(Control centre, string code)
        {
            return Items(centre).Single(c => (string)c.Tag == code);
        }

        private static string Counts(Control centre)
        {
            return M.Find(centre, "lblAllCount").Text + "/" + M.Find(centre, "LblUnreadCount").Text;
        }

        /// <summary>
        /// Runs the body with the logged-in main window open on the message centre its message
        /// icon opened, once the account's three messages are listed.
        /// </summary>
        private static void WithMessageCentre(Action<FrmMain, Control> body)
        {
            UiThread.Run(() =>
            {
                FrmMain main = new FrmMain();
                main.Show();
                try
                {
                    Assert.True(UiThread.PumpUntil(() => main.Visible && main.IsHandleCreated, 20000));
                    SkinForm.Controls.Ctrl_Image icon = (SkinForm.Controls.Ctrl_Image)M.Field(main, "ctrlimgMessage");
                    ISmartPlugin plugin = SmartPluginLoader.PluginList.Single(p => p.AppId == "welritec_xxzhx");
                    Assert.Same(plugin, icon.Tag);
                    Assert.True(icon.Visible, "icon");
                    icon.OnClick();
                    Control centre = plugin.MainControl;
                    Assert.Same(M.Field(main, "pnlMain"), centre.Parent);
                    Assert.True(UiThread.PumpUntil(() => Items(centre).Length == 3, 10000), "items " + Items(centre).Length);
                    body(main, centre);
                }
                finally
                {
                    M.CloseMain(main);
                    // The page the main window opened first (the first plugin's) was taken out of it, not
                    // closed, when the message centre came in: it goes with the window.
                    SmartPluginLoader.PluginList.Take(1).Where(p => p.AppId != "welritec_xxzhx").Select(p => p.MainControl)
                        .Where(c => c != null && !c.IsDisposed && c.Parent == null).ToList().ForEach(c => c.Dispose());
                }
            });
        }

        /// <summary>
        /// The message icon opens the message centre: the configured types and the account's own
        /// messages with their counts; a type shows its messages only.
        /// </summary>
        [Fact]
        public void TheMessageIconListsTheTypesAndTheAccountsMessages()
        {
            WithMessageCentre((main, centre) =>
            {
                Control types = M.Find(centre, "PnlExLeft");
                Assert.Equal(new[] { "全部", "通知", "问答", "变更", "邀请", "系统" },
                    types.Controls.Cast<Control>().Reverse().Select(t => M.Find(t, "LblMessageType").Text));
                Assert.Equal(new[] { "M1", "M2", "M3" }, Items(centre).Select(i => (string)i.Tag).OrderBy(c => c));
                Assert.Equal("【通知】 办公楼改造工程开标通知", M.Find(Item(centre, "M1"), "LblMessageTitle").Text);
                Assert.Equal("3/2", Counts(centre));

                Control change = types.Controls.Cast<Control>().Single(t => M.Find(t, "LblMessageType").Text == "变更");
                UiThread.Raise(M.Find(change, "LblMessageType"), "OnClick", EventArgs.Empty);
                Assert.True(UiThread.PumpUntil(() => Items(centre).Length == 1, 10000));
                Assert.Equal("M2", (string)Items(centre)[0].Tag);
                Assert.Equal("1/1", Counts(centre));
            });
        }

        /// <summary>
        /// The platform sends the newest message first, and the list shows it at the top.
        /// </summary>
        [Fact]
        public void TheNewestMessageIsListedAtTheTop()
        {
            WithMessageCentre((main, centre) =>
                Assert.Equal(new[] { "M2", "M1", "M3" }, Items(centre).OrderBy(i => i.Top).Select(i => (string)i.Tag)));
        }

        /// <summary>
        /// Clicking a message's title opens its content and marks it read on the platform; the
        /// unread count goes down.
        /// </summary>
        [Fact]
        public void ReadingAMessageMarksItReadAndLowersTheUnreadCount()
        {
            WithMessageCentre((main, centre) =>
            {
                Control item = Item(centre, "M1");
                int folded = item.Height;
                UiThread.Raise(M.Find(item, "LblMessageTitle"), "OnClick", EventArgs.Empty);
                Assert.True(UiThread.PumpUntil(() => Counts(centre) == "3/1", 10000));
                Assert.True(item.Height > folded);
                Assert.Equal("定于3月10日开标。", M.Find(item, "LblContext").Text);
                Assert.True((bool)item.GetType().GetProperty("IsRead").GetValue(item));
                Assert.Equal("02", (string)Stored().Single(m => (string)m["messageCode"] == "M1")["readStatus"]);
                Assert.Equal("01", (string)Stored().Single(m => (string)m["messageCode"] == "M4")["readStatus"]);
            });
        }

        /// <summary>
        /// A password holding '&' and '=' reaches the platform whole: the account's messages are
        /// listed.
        /// </summary>
        [Fact]
        public void APasswordWithFormCharactersStillListsTheAccountsMessages()
        {
            File.WriteAllText(Path.Combine(_env._data, "users.json"), "[{\"userName\":\"bidder1\",\"password\":\"p&1=2\"}]");
            string info = "";
            var listed = new WELRITEC.MessageCenterService.MessageCenterService().GetLatestMsgList("bidder1", "p&1=2", "", "00", "00", 1, 10, ref info);
            Assert.Equal(new[] { "M1", "M2", "M3" }, listed.Select(m => m.MessageCode).OrderBy(c => c));
        }

        /// <summary>
        /// A message's delete icon removes it on the platform; the list and the counts follow.
        /// </summary>
        [Fact]
        public void DeletingAMessageRemovesItAndTheCountsFollow()
        {
            WithMessageCentre((main, centre) =>
            {
                UiThread.Raise(M.Find(Item(centre, "M2"), "PbRemove"), "OnClick", EventArgs.Empty);
                Assert.True(UiThread.PumpUntil(() => Counts(centre) == "2/1", 10000));
                Assert.Equal(new[] { "M1", "M3" }, Items(centre).Select(i => (string)i.Tag).OrderBy(c => c));
                Assert.Equal(new[] { "M1", "M3", "M4" }, Stored().Select(m => (string)m["messageCode"]));
            });
        }
    }
}
