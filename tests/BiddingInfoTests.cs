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
    /// Bidding information and registration ([P2]) as the main window runs it: the plugins of the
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
