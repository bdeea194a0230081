using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.AppFrame;
using ApplicationConsts = WELRITEC.BaseLibrary.ApplicationConsts;
using WELRITEC.MainV3;
using WELRITEC.Membership;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Modules of a project's detail page (issue 20, r20), reached as the bidder does: the project manager's page of a
    /// project (266) with the modules of its navigation XML, against a stand-in platform server of the test's own.
    /// </summary>
    public class ProjectModules3Tests
    {
        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]";

        /// <summary>
        /// 远程开标 (188): an opened and confirmed pack's 查看开标结果 opens the opening result (093) for that pack, which
        /// fetches the platform's result (getConfirmBidOpeningResultInfo), downloads its PDF into the project folder and
        /// shows it, without the confirmation countdown.
        /// </summary>
        [Fact]
        public void RemoteOpeningShowsTheOpenedPacksResult()
        {
            const string openings = "[{\"userName\":\"bidder1\",\"tenderNoNumber\":\"009\",\"stageId\":\"S9-2\",\"openingStatus\":\"01\",\"supplierOpeningStatus\":\"01\",\"openingResultIsOk\":\"01\",\"bidOpeningResultConfirmStatus\":\"01\"}]";
            const string projects = "[{\"tenderId\":\"T9\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"tenderMethod\":\"00\",\"isPack\":\"01\",\"qualificationMethod\":\"01\",\"isRemoteOpening\":\"1\",\"packInfoList\":"
                + "[{\"packId\":\"P2\",\"packCode\":\"P2\",\"packNo\":\"P2\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"packName\":\"第二标段\",\"stageId\":\"S9-2\",\"openingTime\":\"2024-05-20 09:30:00\",\"bidDocumentDecryptionMethod\":\"00\",\"isRemoteOpening\":\"1\"}]}]";
            using (PlatformWorkspace ws = new PlatformWorkspace("users", Users, "projects", projects, "remoteOpenings", openings))
            {
                string pdf = (string)typeof(BidOpeningTests).GetMethod("OnePagePdf", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                Directory.CreateDirectory(Path.Combine(ws.Data, "files"));
                File.WriteAllText(Path.Combine(ws.Data, "files", "result-S9-2"), pdf, Encoding.ASCII);
                File.WriteAllText(Path.Combine(ws.Data, "files.json"), new JArray(new JObject
                {
                    ["fileId"] = "result-S9-2", ["fileName"] = "开标记录.pdf", ["fileMD5"] = Comm.Library.SystemUtils.FileUtil.CretaeMD5(Path.Combine(ws.Data, "files", "result-S9-2"))
                }).ToString(), Encoding.UTF8);
                File.WriteAllText(Path.Combine(ws.Data, "openingResults.json"), new JArray(new JObject
                {
                    ["tenderNoNumber"] = "009", ["stageId"] = "S9-2", ["downUrl"] = ws.Server.BaseUrl + "download?fileId=result-S9-2", ["confirmTime"] = "2099-01-01 00:00:00"
                }).ToString(), Encoding.UTF8);
                Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                UiThread.Run(() =>
                {
                    BiddingInfoTests.FreshLoadingBox();
                    WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager plugin = new WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager();
                    plugin.Mount(new PluginHostContext(), Membership.GetIMemberShip());
                    Form main = (Form)plugin.MainControl;
                    main.Size = new System.Drawing.Size(1200, 700);
                    main.Show();
                    WELRITEC.FormBase.Common.LoadHelper.ParentForm = main;
                    try
                    {
                        plugin.ReceiveBroadcast(new BroadcastMsg { Action = "enterDetail", Data = "009" });
                        TabPage page = null;
                        Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<TabPage>().FirstOrDefault(t => t.Text == "远程开标")) != null, 10000), "no 远程开标 tab");
                        ((TabControl)page.Parent).SelectedTab = page;
                        Control row = null;
                        Assert.True(UiThread.PumpUntil(() => (row = BiddingInfoTests.All(page).FirstOrDefault(c => c is WELRITEC.RemoteBidOpening.View.Controls.CtrlOpenItem && !c.IsDisposed)) != null, 15000), "no pack row");
                        Label link = BiddingInfoTests.Named<Label>(row, "lblOper");
                        Assert.Equal("查看开标结果", link.Text);
                        DateTime clicked = DateTime.Now.AddSeconds(-1);
                        Form result = null;
                        MainProgramTests.Answer(() => UiThread.Raise(link, "OnClick", EventArgs.Empty), () =>
                        {
                            result = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmBidResultConfirmV2" && f.Visible);
                            return result != null && !MainProgramTests.Find(result, "pnlFormLoading").Visible;
                        }, () =>
                        {
                            // Downloaded now into the pack's folder of the account's project data.
                            string saved = (string)MainProgramTests.Field(result, "_MainFilePath");
                            Assert.Equal(Path.Combine(ApplicationConsts.GetApplicationProjectDataPath(), "009", "S9-2", "confirmFile.pdf").Replace('\\', '/'), saved.Replace('\\', '/'));
                            Assert.True(File.GetLastWriteTime(saved) >= clicked, "not downloaded now: " + saved);
                            Assert.Equal(pdf, File.ReadAllText(saved, Encoding.ASCII));
                            Assert.False(MainProgramTests.Find(result, "ctrlCountdownLimitTime").Visible);
                            result.Close();
                            return true;
                        });
                    }
                    finally
                    {
                        WELRITEC.FormBase.Common.LoadHelper.ParentForm = null;
                        main.Dispose();
                    }
                });
            }
        }
    }
}
