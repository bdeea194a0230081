using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.MainV3;
using WELRITEC.Membership;
using WELRITEC.ProjectManager;
using WELRITEC.ProjectManager.Interface;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.UnityIOC.Main.Common;
using WELRITEC.UnityIOC.Main.Controller;
using Xunit;
using FrmMain = WELRITEC.ProjectManager.View.FrmMain;
using Timer = System.Windows.Forms.Timer;

namespace Enterprise.Tests
{
    /// <summary>
    /// The tender modules as the program reaches them: the tender-method change tab of a project's
    /// detail page (214) and the sales agreement of an order's pay page (021), against the stand-in
    /// platform server; and the attached-table view (210), which nothing opens.
    /// </summary>
    public class TenderModulesTests : IDisposable
    {
        private readonly PlatformWorkspace _space;
        private readonly ISmartPluginProjectManager _plugin = new ISmartPluginProjectManager();
        private readonly string _userFolder;
        private readonly string _keptUserName = WELRITEC.BaseLibrary.ApplicationConsts.UserName;

        public TenderModulesTests()
        {
            // The modules' local folders (ApplicationConsts) fall back to guest_<MAC address> when no name is set,
            // which Windows gives through WMI and Mono does not implement: the name that fallback makes.
            WELRITEC.BaseLibrary.ApplicationConsts.UserName = "guest_0a1b2c3d4e5f@bidclient.example";
            _space = new PlatformWorkspace(
                "users", "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]",
                "projects", "[{\"tenderId\":\"T1\",\"tenderNo\":\"ZB-1\",\"tenderNoNumber\":\"001\",\"tenderName\":\"市政道路改造工程\",\"tenderMethod\":\"00\",\"isPack\":\"01\",\"qualificationMethod\":\"01\",\"buyersName\":\"某市住建局\",\"stageId\":\"S1\","
                    + "\"packInfoList\":[{\"packCode\":\"ZB-1/01\",\"packName\":\"第一标段\",\"stageId\":\"S1-1\",\"isSignUp\":\"01\"},{\"packCode\":\"ZB-1/02\",\"packName\":\"第二标段\",\"stageId\":\"S1-2\",\"isSignUp\":\"01\"}]}]",
                "tenderMethodChanges", "[{\"userName\":\"bidder1\",\"tenderNoNumber\":\"001\",\"stageId\":\"S1-1\",\"packCode\":\"ZB-1/01\",\"packName\":\"第一标段\"},"
                    + "{\"userName\":\"bidder1\",\"tenderNoNumber\":\"001\",\"stageId\":\"S1-2\",\"packCode\":\"ZB-1/02\",\"packName\":\"第二标段\"}]",
                "saleAgreements", "[{\"userName\":\"bidder1\",\"orderNo\":\"DD001\",\"goodsType\":\"01\",\"fileId\":\"agr1\"}]");
            // The work folder is read through the settings ApplicationConsts keeps from its first use: this test's own.
            foreach (Type keeper in new[] { typeof(WELRITEC.BaseLibrary.ApplicationConsts), typeof(WELRITEC.BaseLibrary.Application) })
                keeper.GetField("_systemConfig", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            byte[] agreement = Pdf();
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                File.WriteAllText(Path.Combine(_space.Data, "files.json"), new JArray(new JObject { ["fileId"] = "agr1", ["fileName"] = "销售协议.pdf", ["fileSize"] = agreement.Length.ToString(),
                    ["fileMD5"] = BitConverter.ToString(md5.ComputeHash(agreement)).Replace("-", "").ToLower() }).ToString());
            Directory.CreateDirectory(Path.Combine(_space.Data, "files"));
            File.WriteAllBytes(Path.Combine(_space.Data, "files", "agr1"), agreement);
            Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            _plugin.Mount(new PluginHostContext(), Membership.GetIMemberShip());
            _userFolder = Path.GetDirectoryName(FrmMainControl.FrmMainControlManager().GetLocalProjectPath().TrimEnd(Path.DirectorySeparatorChar, '\\'));
        }

        public void Dispose()
        {
            _space.Dispose();
            WELRITEC.BaseLibrary.ApplicationConsts.UserName = _keptUserName;
            try { Directory.Delete(_userFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void ATenderMethodChangeIsRefusedForOnePackAndAgreedForTheOther()
        {
            UiThread.Run(() =>
            {
                FrmMain main = (FrmMain)_plugin.MainControl;
                main.Size = new System.Drawing.Size(1200, 700);
                main.Show();
                List<string> notes = new List<string>();
                try
                {
                    Field<FrmMyRencentlyProject>(main, "_myRecentlyPrjControl").DoEnterProj(new TenderProject { TenderNo = "ZB-1", TenderNoNumber = "001" });
                    FrmProjectDetails details = null;
                    Assert.True(UiThread.PumpUntil(() => (details = Field<FrmProjectDetails>(main, "frmDetails")) != null && details.Visible, 10000));
                    TabControl tabs = Field<TabControl>(details, "tabDetails");
                    TabPage page = tabs.TabPages.Cast<TabPage>().Single(t => t.Text == "招标方式变更");
                    tabs.SelectedTab = page;
                    Control module = page.Controls[0];
                    Assert.Equal(new[] { "S1-1", "S1-2" }, Rows(module).Select(r => r.Name).OrderBy(n => n));

                    // 拒绝: the warning is answered with its button; the bid is withdrawn and the receipt kept.
                    using (Timer answer = Answer(() =>
                    {
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmRefuseMessage" && f.Visible);
                        if (box != null) box.DialogResult = DialogResult.Yes;
                    }))
                    {
                        ((Button)Row(module, "S1-1").Controls["btnGiveUp"]).PerformClick();
                    }
                    Assert.True(UiThread.PumpUntil(() => Row(module, "S1-1") != null && Row(module, "S1-1").Controls["btnGiveUp"] == null, 10000));
                    Assert.StartsWith("已拒绝", Row(module, "S1-1").Controls["lblStatus"].Text);
                    Assert.Equal("02", (string)Change("S1-1")["tenderMethodChangeOperate"]);
                    string[] receipts = Directory.GetFiles(_space.Root, "BidReceipt.pdf", SearchOption.AllDirectories);
                    Assert.True(receipts.Length == 1, string.Join(",", Directory.GetFiles(_space.Root, "*", SearchOption.AllDirectories)));

                    // 同意: the confirmation letter is made from the template, uploaded with its index, and confirmed.
                    ((Button)Row(module, "S1-2").Controls["btnConfirm"]).PerformClick();
                    Assert.True(UiThread.PumpUntil(() => (string)Change("S1-2")["tenderMethodChangeOperate"] == "01", 20000), string.Join("\n", Notes(notes)));
                    string relation = (string)Change("S1-2")["fileRelationId"];
                    JObject upload = _space.Collection("files").OfType<JObject>().Single(f => (string)f["fileRelationId"] == relation);
                    Assert.Equal("tenderMethodChange", (string)upload["fileType"]);
                    Assert.Single(Directory.GetFiles(_space.Root, "S1-2.pdf", SearchOption.AllDirectories));
                    Assert.True(UiThread.PumpUntil(() => Row(module, "S1-2") != null && Row(module, "S1-2").Controls["btnConfirm"] == null, 10000));
                    Assert.Null(Change("S1-1")["fileRelationId"]);
                }
                finally
                {
                    UiThread.Pump(500);
                    main.Dispose();
                    Notes(notes);
                }
            });
        }

        [Fact]
        public void TheSalesAgreementOfAnOrderIsShownAndItsSignedCopyUploaded()
        {
            UiThread.Run(() =>
            {
                // As 171's order pay page creates it.
                IProjectDetailsT agreement = PluginsContainer.Resolve<IProjectDetailsT>("SalesAgreementbtn", IOCConsts.LifeType.NewInstance);
                Control button = (Control)agreement;
                Form host = new Form { Size = new System.Drawing.Size(400, 200) };
                host.Controls.Add(button);
                host.Show();
                List<string> notes = new List<string>();
                try
                {
                    agreement.Init(new SaleAgreementModel { OrderNo = "DD001", GoodsType = "01", TenderNoNumber = "", StageIds = "" });
                    // The agreement is downloaded and shown in its dialog for signing; closed once shown.
                    bool shown = false;
                    DateTime deadline = DateTime.Now.AddSeconds(30);
                    using (Timer answer = Answer(() =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmSignAndShowPdf" && f.Visible);
                        if (dialog == null) return;
                        if (DateTime.Now > deadline) dialog.Close();
                        var pdf = Controls(dialog).OfType<WELRITEC.PDFAndSign.CtrlSignShowPdf>().FirstOrDefault();
                        if (pdf != null && pdf.PDFSignature != null && pdf.PDFSignature.GetPDFIsOpenning())
                        {
                            shown = dialog.Text == "PDF签章界面";
                            dialog.Close();
                        }
                        else Notes(notes);
                    }))
                    {
                        UiThread.Raise(button.Controls["lblAgreement"], "OnClick", EventArgs.Empty);
                    }
                    Assert.True(shown, string.Join("\n", notes));

                    // The order asks for the upload on a thread of its own; the result comes back as a message.
                    string result = null;
                    agreement.ReceviceMessage += msg => result = msg.Data;
                    new System.Threading.Thread(() => agreement.SendMessage(new BroadcastMsgForPM { Action = BroadcastMsgForPM.BroadcaseActionType.UploadProductAndServiceSaleAgreement, Data = "Upload" })) { IsBackground = true }.Start();
                    Assert.True(UiThread.PumpUntil(() => result != null, 20000), string.Join("\n", Notes(notes)));
                    Assert.Equal("true", result);
                    string relation = (string)_space.Collection("saleAgreements")[0]["signedFileRelationId"];
                    JObject upload = _space.Collection("files").OfType<JObject>().Single(f => (string)f["fileRelationId"] == relation);
                    Assert.Equal("saleAgreement", (string)upload["fileType"]);
                }
                finally
                {
                    UiThread.Pump(300);
                    host.Dispose();
                    Notes(notes);
                    if (File.Exists(WELRITEC.SalesAgreement.Common.Consts.pdfFile)) File.Delete(WELRITEC.SalesAgreement.Common.Consts.pdfFile);
                }
            });
        }


        /// <summary>A one-page PDF.</summary>
        [Fact]
        public void AnEmptySecondRoundPriceIsRefused()
        {
            // Nothing in the program opens the second price (161): its price step as the step loader creates it.
            string bidding = Path.Combine(_space.Root, "second");
            Directory.CreateDirectory(Path.Combine(bidding, "EBP"));
            WELRITEC.PriceModels.BidPriceInfo empty = new WELRITEC.PriceModels.BidPriceInfo();
            empty.PriceItem.Name = "投标总价";
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile(new List<WELRITEC.PriceModels.BidPriceInfo> { empty }, "bidPriceList", Path.Combine(bidding, "EBP", "BidPrice.xml"));
            UiThread.Run(() =>
            {
                var step = (WELRITEC.SecondPrice.SetpNavi.ISetpNaviPluginInterfaceBase)WELRITEC.SecondPrice.SetpNavi.SetpNaviPluginHelper.LoadDll("WELRITEC.SecondPrice", "WELRITEC.SecondPrice.FrmEditV2");
                Assert.True(step.InitData(bidding, new WELRITEC.SecondPriceModels.SecondPriceInfoForBidder { OfferTimes = 2, OfferTitle = "第2轮报价" }));
                string asked = null;
                bool passed;
                // The form asks whether to go on with the empty price; the bidder says no.
                using (Timer answer = Answer(() =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is WELRITEC.FrmMessageBox.FrmMessage && f.Visible && !f.InvokeRequired);
                    if (box == null) return;
                    asked = string.Join(" ", Controls(box).Select(c => c.Text));
                    box.DialogResult = DialogResult.No;
                    box.Close();
                }))
                {
                    passed = ((WELRITEC.SecondPrice.FrmEditV2)step).CheckPriceData();
                }
                ((Form)step).Dispose();
                Assert.False(passed);
                Assert.Contains("报价信息为空", asked);
            });
        }

        private static byte[] Pdf()
        {
            const string content = "8 w 40 40 515 762 re S";
            string[] objs =
            {
                "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [4 0 R] /Count 1 >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 3 0 R >>"
            };
            System.Text.StringBuilder pdf = new System.Text.StringBuilder("%PDF-1.4\n");
            System.Text.StringBuilder xref = new System.Text.StringBuilder("xref\n0 5\n0000000000 65535 f \n");
            for (int i = 0; i < objs.Length; i++)
            {
                xref.Append(pdf.Length.ToString("D10")).Append(" 00000 n \n");
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n");
            }
            int start = pdf.Length;
            pdf.Append(xref).Append("trailer\n<< /Size 5 /Root 1 0 R >>\nstartxref\n").Append(start).Append("\n%%EOF\n");
            return System.Text.Encoding.ASCII.GetBytes(pdf.ToString());
        }

        private JObject Change(string stageId)
        {
            return _space.Collection("tenderMethodChanges").OfType<JObject>().Single(o => (string)o["stageId"] == stageId);
        }

        private static List<Control> Rows(Control module)
        {
            return Controls(module).Where(c => c.Controls["lblStatus"] != null).ToList();
        }

        private static Control Row(Control module, string stageId)
        {
            return Rows(module).FirstOrDefault(r => r.Name == stageId);
        }

        /// <summary>
        /// Runs the check every 100 ms on this thread, also inside the modal dialogs it opens.
        /// </summary>
        private static Timer Answer(Action check)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => check();
            timer.Start();
            return timer;
        }

        /// <summary>
        /// The texts of the notes and message boxes still up, which are closed.
        /// </summary>
        private static List<string> Notes(List<string> notes)
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => (f is WELRITEC.FrmMessageBox.FrmMessage || f is SkinForm.Utils.FrmAutoCloseInformation) && !f.InvokeRequired).ToList())
            {
                notes.Add(string.Join(" ", Controls(box).Select(c => c.Text)));
                box.DialogResult = DialogResult.OK;
                box.Close();
            }
            return notes;
        }

        private static IEnumerable<Control> Controls(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control inner in Controls(child))
                    yield return inner;
            }
        }

        private static T Field<T>(object owner, string name) where T : class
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
