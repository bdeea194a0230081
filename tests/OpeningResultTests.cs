using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The opening result: 远程开标's 确认开标结果 of an opened pack (188) opens 093's FrmBidResultConfirmV2 (sealed with the key
    /// and submitted), or with confirmBidOpenResultType 01 FrmBidResultComfirmWithChat from yckb's loadPattern.xml; 无异议
    /// confirms, 有异议 opens FrmConfirmBidOpenResultMessage (221's objection inside; 撤回异议 replies NoObjection).
    /// </summary>
    public class OpeningResultTests : IClassFixture<SoftKeyFixture>
    {
        private readonly SoftKeyFixture _key;

        public OpeningResultTests(SoftKeyFixture key)
        {
            _key = key;
        }

        /// <summary>The result's buttons readable, sealed and submitted: the list reloaded offers 查看开标结果, no more 确认开标结果.</summary>
        [Fact]
        public void TheResultSealedAndSubmittedIsNotOfferedForConfirmationAgain()
        {
            _key.Plug(_key.BidderPfx);
            try
            {
                OnTheResult(false, null, page => Assert.True(UiThread.PumpUntil(() => BiddingInfoTests.All(page).OfType<WELRITEC.RemoteBidOpening.View.Controls.CtrlOpenItem>()
                    .Any(row => !row.IsDisposed && row.IsHandleCreated && BiddingInfoTests.Named<Label>(row, "lblOper").Text == "查看开标结果"), 30000), "no 查看开标结果 after the reload"), (ws, result) =>
                {
                    // The buttons' white text is seen: the button is not white where its text is not.
                    System.Drawing.Bitmap shot = UiThread.Shot(MainProgramTests.Find(result, "CASign"));
                    Assert.False(UiThread.Near(shot.GetPixel(2, 2), System.Drawing.Color.White, 48), "the button's back " + shot.GetPixel(2, 2));
                    result.BeginInvoke((MethodInvoker)(() => UiThread.Raise(MainProgramTests.Find(result, "CASign").Controls[0], "OnClick", EventArgs.Empty)));
                    return true;
                }, (ws, result) =>
                {
                    Form pin = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "SoftKeySignDialog" && f.Visible);
                    if (pin == null) return false;
                    MainProgramTests.Find(pin, "txtPin").Text = SoftKeyFixture.Password;
                    ((Button)MainProgramTests.Find(pin, "btnOk")).PerformClick();
                    return true;
                }, (ws, result) =>
                {
                    // Sealed, and the seal saved into the file (the seal control's save follows the seal by its timer).
                    object pdf = MainProgramTests.Field(result, "PDFShow");
                    if ((int)pdf.GetType().GetMethod("GetSignatureCount").Invoke(pdf, null) == 0
                        || ((System.Windows.Forms.Timer)MainProgramTests.Field(MainProgramTests.Field(pdf, "PDFShow"), "_timerForFireAddSign")).Enabled) return false;
                    result.BeginInvoke((MethodInvoker)(() => UiThread.Raise(MainProgramTests.Find(result, "Submit").Controls[0], "OnClick", EventArgs.Empty)));
                    return true;
                });
            }
            finally
            {
                _key.Unplug();
                WELRITEC.Membership.AuthenticationHelper.DelAuthenticationFile();
            }
        }

        /// <summary>The confirmation time over (the countdown ends 4 min 50 s before it): only 退出 stays enabled, and the window says so.</summary>
        [Fact]
        public void OnceTheConfirmationTimeIsOverOnlyExitIsEnabled()
        {
            OnTheResult(false, TimeSpan.FromSeconds(315), null, (ws, result) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null) return false;
                Assert.Equal("已过确认时间，请关闭当前窗体然后重新进行确认操作！", (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                box.Close();
                return true;
            }, (ws, result) =>
            {
                if (Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")) return false;
                Assert.False(MainProgramTests.Find(result, "CASign").Enabled);
                Assert.True(MainProgramTests.Find(result, "Exit").Enabled);
                result.BeginInvoke((MethodInvoker)(() => UiThread.Raise(MainProgramTests.Find(result, "Exit").Controls[0], "OnClick", EventArgs.Empty)));
                return true;
            });
        }

        [Fact]
        public void NoObjectionConfirmsTheOpeningResult()
        {
            OnTheResult(true, null, null, (ws, chat) =>
            {
                Click(chat, "btnNo");
                return true;
            }, (ws, chat) => Confirmed(ws, chat));
        }

        [Fact]
        public void AnObjectionIsRaisedAndWithdrawingItConfirms()
        {
            Form message = null;
            OnTheResult(true, null, null, (ws, chat) =>
            {
                Click(chat, "btnYes");
                return true;
            }, (ws, chat) =>
            {
                message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmConfirmBidOpenResultMessage" && f.Visible);
                if (message == null || !BiddingInfoTests.All(message).OfType<Label>().Any(l => l.Text == "暂无开标异议"))
                    return false;
                TextBox[] boxes = BiddingInfoTests.All(message).OfType<TextBox>().ToArray();
                boxes[0].Text = "唱标价格有误";
                boxes[1].Text = "我方报价唱错";
                message.BeginInvoke((MethodInvoker)(() => BiddingInfoTests.All(message).OfType<Button>().Single(b => b.Text == "提交异议").PerformClick()));
                return true;
            }, (ws, chat) =>
            {
                if (!BiddingInfoTests.All(message).Any(c => c.GetType().Name == "CtrlObjection"))
                    return false;
                Assert.Equal("唱标价格有误", (string)ws.Collection("bidOpeningObjections").Single()["title"]);
                Assert.Empty(ws.Collection("confirmations"));
                message.BeginInvoke((MethodInvoker)(() => BiddingInfoTests.All(message).OfType<Button>().Single(b => b.Text == "撤回异议").PerformClick()));
                return true;
            }, (ws, chat) => !message.Visible && Confirmed(ws, chat));
        }

        private static void Click(Form form, string button)
        {
            form.BeginInvoke((MethodInvoker)(() => ((Button)MainProgramTests.Find(form, button)).PerformClick()));
        }

        /// <summary>The platform holds the account's no-objection confirmation and the window its confirmed state; closes it.</summary>
        private static bool Confirmed(PlatformWorkspace ws, Form chat)
        {
            if (MainProgramTests.Find(chat, "pnlTop").Visible || !ws.Collection("confirmations").OfType<JObject>().Any(c => (string)c["userName"] == "bidder1" && (string)c["stageId"] == "S9-2" && (string)c["status"] == "02" && (string)c["openStageType"] == "00"))
                return false;
            chat.Close();
            return true;
        }

        /// <summary>
        /// The page of project 009 (ProjectModules3Tests' helpers) with pack P2 opened and its result not yet confirmed; its
        /// 确认开标结果 opens the result's window (with chat or not; its confirmation time that far ahead, or far ahead); steps then run in turn on it (MainProgramTests.Answer),
        /// and after it closes, after (when given) on the tab.
        /// </summary>
        private static void OnTheResult(bool withChat, TimeSpan? confirmIn, Action<TabPage> after, params Func<PlatformWorkspace, Form, bool>[] steps)
        {
            const string openings = "[{\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"stageId\":\"S9-2\",\"openingStatus\":\"01\",\"supplierOpeningStatus\":\"01\",\"openingResultIsOk\":\"01\",\"bidOpeningResultConfirmStatus\":\"00\"}]";
            const string packs = "[{\"packId\":\"P2\",\"packCode\":\"P2\",\"packNo\":\"P2\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第二标段\",\"stageId\":\"S9-2\",\"openingTime\":\"2024-05-20 09:30:00\",\"bidDocumentDecryptionMethod\":\"00\",\"isRemoteOpening\":\"1\"}]";
            BindingFlags hidden = BindingFlags.Static | BindingFlags.NonPublic;
            Action<PlatformWorkspace, Form> body = (ws, main) =>
            {
                string pdf = (string)typeof(BidOpeningTests).GetMethod("OnePagePdf", hidden).Invoke(null, null);
                Directory.CreateDirectory(Path.Combine(ws.Data, "files"));
                File.WriteAllText(Path.Combine(ws.Data, "files", "result-S9-2"), pdf, Encoding.ASCII);
                File.WriteAllText(Path.Combine(ws.Data, "files.json"), new JArray(new JObject { ["fileId"] = "result-S9-2", ["fileName"] = "开标记录.pdf", ["fileMD5"] = Comm.Library.SystemUtils.FileUtil.CretaeMD5(Path.Combine(ws.Data, "files", "result-S9-2")) }).ToString(), Encoding.UTF8);
                File.WriteAllText(Path.Combine(ws.Data, "openingResults.json"), new JArray(new JObject
                {
                    ["tenderNoNumber"] = "009", ["stageId"] = "S9-2", ["downUrl"] = ws.Server.BaseUrl + "download?fileId=result-S9-2", ["confirmTime"] = confirmIn == null ? "2099-01-01 00:00:00" : DateTime.Now.Add(confirmIn.Value).ToString("yyyy-MM-dd HH:mm:ss")
                }).ToString(), Encoding.UTF8);
                TabPage page = (TabPage)typeof(ProjectModules3Tests).GetMethod("Tab", hidden).Invoke(null, new object[] { main, "远程开标" });
                Control row = null;
                Assert.True(UiThread.PumpUntil(() => (row = BiddingInfoTests.All(page).FirstOrDefault(c => c is WELRITEC.RemoteBidOpening.View.Controls.CtrlOpenItem && !c.IsDisposed)) != null, 30000), "no pack row");
                Label link = BiddingInfoTests.Named<Label>(row, "lblOper");
                Assert.Equal("确认开标结果", link.Text);
                // The window with chat or not, as the setting (read once, kept in memory) chooses it; back after the test.
                System.Xml.XmlDocument config = (System.Xml.XmlDocument)typeof(WELRITEC.GetProjectConfigFile.GetConfigFile).GetField("xmlDocument", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(WELRITEC.RemoteBidOpening.Common.Consts.Instance.getConfigFile);
                System.Xml.XmlAttribute type = config.SelectSingleNode("/configuration/appSettings/add[@key='confirmBidOpenResultType']").Attributes["value"];
                type.Value = withChat ? "01" : "00";
                if (!withChat)
                {
                    // The log-in window's file, which the seal control reads (its folder the work folder this process saw first).
                    Directory.CreateDirectory(Path.GetDirectoryName((string)typeof(WELRITEC.Membership.AuthenticationHelper).GetField("_filePath", hidden).GetValue(null)));
                    WELRITEC.Membership.AuthenticationHelper.SavePasswordLoginParam(WELRITEC.Membership.Membership.MembershipProvider.LoginAccount);
                }
                try
                {
                    Form chat = null;
                    Func<bool> shown = () => (chat = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == (withChat ? "FrmBidResultComfirmWithChat" : "FrmBidResultConfirmV2") && f.Visible)) != null
                        && MainProgramTests.Find(chat, withChat ? "pnlTop" : "pnlFormLoading").Visible == withChat;
                    MainProgramTests.Answer(() => UiThread.Raise(link, "OnClick", EventArgs.Empty),
                        new Func<bool>[] { shown }.Concat(steps.Select(step => (Func<bool>)(() => step(ws, chat)))).ToArray());
                    after?.Invoke(page);
                }
                finally
                {
                    type.Value = "00";
                }
            };
            typeof(ProjectModules3Tests).GetMethod("OnTheProjectPage", hidden).Invoke(null, new object[] { packs, body, new[] { "remoteOpenings", openings } });
        }
    }
}
