using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WELRITEC.Membership;
using WELRITEC.ShoppingCartAndOrder;
using WELRITEC.ShoppingCartAndOrder.Controls;
using WELRITEC.ShoppingCartAndOrder.Interface;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Enterprise.Tests
{
    /// <summary>
    /// Jobs of the tender modules from where the program reaches them: the sales agreement of a new order of
    /// the order centre's cart (171 with 021), against the stand-in platform server.
    /// </summary>
    public class TenderModules2Tests : IDisposable
    {
        private const string OrgCode = "91350000MA2Y000001";
        private static readonly string SettingFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Setting.config");
        private static readonly string CartConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "ShoppingCart", "shoppingCart.config");

        // The order centre's windows and the agreement's dialog are single instances made on the thread of
        // their first use: this test makes its own and gives the earlier ones back afterwards.
        private static readonly Type[] Singletons =
        {
            typeof(WELRITEC.ShoppingCartAndOrder.FrmMain), typeof(CtrlShoppingCart), typeof(CtrlPayInfo), typeof(CtrlOrder), typeof(CtrlTopUp),
            typeof(WELRITEC.SalesAgreement.FrmSignAndShowPdf), typeof(WELRITEC.SalesAgreement.Controller.SaleAgreementController)
        };

        private readonly PlatformWorkspace _space;
        private readonly byte[] _cartConfig = File.ReadAllBytes(CartConfig);
        private readonly Dictionary<FieldInfo, object> _kept = new Dictionary<FieldInfo, object>();

        public TenderModules2Tests()
        {
            byte[] agreement = Pdf();
            _space = new PlatformWorkspace(
                "users", "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]",
                "shoppingCart", "[{\"goodsId\":\"G1\",\"userName\":\"bidder1\",\"tenderId\":\"T1\",\"tenderNo\":\"ZB-1\",\"tenderName\":\"办公楼改造工程\",\"price\":\"200\",\"goodsType\":\"01\","
                    + "\"packInfoList\":[{\"packId\":\"P1\",\"packNo\":\"ZB-1/01\",\"packName\":\"土建\",\"stageId\":\"S1\"}]}]",
                "payModes", "[{\"payConfigId\":\"PC1\",\"payType\":\"01\",\"payMode\":\"03\",\"payWay\":\"0\",\"payModeDesc\":\"在线支付\"}]",
                // The agreement of the goods type for an order not made yet (no order number).
                "saleAgreements", "[{\"userName\":\"bidder1\",\"orderNo\":\"\",\"goodsType\":\"01\",\"fileId\":\"agr1\"}]",
                // The seal the phone's signer may use.
                "signImages", new JArray(new JObject { ["userName"] = "bidder1", ["unifiedTransactionCode"] = OrgCode, ["sealImage"] = Seal(), ["sealBelong"] = "02", ["sealImageType"] = "01" }).ToString());
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                File.WriteAllText(Path.Combine(_space.Data, "files.json"), new JArray(new JObject { ["fileId"] = "agr1", ["fileName"] = "销售协议.pdf", ["fileSize"] = agreement.Length.ToString(),
                    ["fileMD5"] = BitConverter.ToString(md5.ComputeHash(agreement)).Replace("-", "").ToLower() }).ToString());
            Directory.CreateDirectory(Path.Combine(_space.Data, "files"));
            File.WriteAllBytes(Path.Combine(_space.Data, "files", "agr1"), agreement);
            // 171's switch for the agreement (shipped on).
            Consts.getConfigFile = new WELRITEC.GetProjectConfigFile.GetConfigFile(CartConfig);
            // Scan-code sealing set up (the seal control and the QR-code CA), as PdfSignTests does.
            System.Xml.XmlDocument settings = new System.Xml.XmlDocument();
            settings.Load(SettingFile);
            foreach (string[] entry in new[] { new[] { "QRCodePDFType", "QRCodePDF.V3" }, new[] { "QRCodeCaType", "QRCodeCA1" } })
                settings.DocumentElement.AppendChild(settings.CreateElement(entry[0])).InnerText = entry[1];
            PlatformWorkspace.Write(SettingFile, settings);
            WELRITEC.BaseLibrary.SettingConfig.ReCreateSystemConfigManager();
            // The log-in as the log-in window does it: the account, then the file the identity check reads.
            Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            // The file's folder is the work folder AuthenticationHelper saw first in this process (an earlier test's).
            Directory.CreateDirectory(Path.GetDirectoryName((string)typeof(AuthenticationHelper).GetField("_filePath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)));
            AuthenticationHelper.DelAuthenticationFile();
            AuthenticationHelper.SavePasswordLoginParam(Membership.MembershipProvider.LoginAccount);
            // What the pay page kept from an earlier payment: contact, receiver, address and invoice.
            File.WriteAllText(Path.Combine(Consts.Instance.GetLocalProjectPath(), "payInfo.txt"), "{\"linker\":\"联系人\",\"linkerTel\":\"13800000000\",\"consigneeLinker\":\"收票人\",\"consigneeLinkerTel\":\"13800000000\","
                + "\"email\":\"a@b.cn\",\"consigneeAddress\":\"福建省福州市鼓楼区五四路1号\",\"invoiceInfo\":{\"id\":\"I1\",\"invoiceType\":\"00\",\"invoiceTitle\":\"测试投标单位\",\"taxpayerIdentificationNumber\":\"91350000MA2Y000001\"}}", Encoding.UTF8);
            // With them, the static events their pay page and its layer subscribe to (their handlers stay on them).
            foreach (FieldInfo field in Singletons.Select(t => t.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic))
                .Concat(new[] { typeof(FrmBackground), typeof(FrmConfirmLayer) }.SelectMany(t => new[] { "GoOrderCenter", "GoContinuePay" }.Select(e => t.GetField(e, BindingFlags.Static | BindingFlags.NonPublic)))))
            {
                _kept[field] = field.GetValue(null);
                field.SetValue(null, null);
            }
        }

        public void Dispose()
        {
            foreach (KeyValuePair<FieldInfo, object> kept in _kept)
                kept.Key.SetValue(null, kept.Value);
            PlatformWorkspace.Write(CartConfig, _cartConfig);
            AuthenticationHelper.DelAuthenticationFile();
            Consts.getConfigFile = new WELRITEC.GetProjectConfigFile.GetConfigFile(CartConfig);
            _space.Dispose();
        }

        /// <summary>
        /// Settling a cart of goods type 01 with the agreement switched on: the pay page shows
        /// 《产品及服务销售协议》, which opens the platform's agreement in the signing dialog; 扫码签章, shown there,
        /// seals it (the identity check and the signature passed on the phone); 立即支付 uploads the
        /// signed copy before the order is made.
        /// </summary>
        [Fact]
        public void ANewOrdersSalesAgreementIsShownForSigningAndUploadedBeforeTheOrder()
        {
            UiThread.Run(() =>
            {
                List<string> notes = new List<string>();
                ShoppingCartOrder.Instance.LoadShoppingCartOrderFrm();
                try
                {
                    Assert.True(UiThread.PumpUntil(() => All(CtrlShoppingCart.Instance).OfType<CtrlShoppingCartGoodsItem>().Count() == 1, 10000), "wait for the cart");
                    ((CheckBox)Named(CtrlShoppingCart.Instance, "cbAll")).Checked = true;
                    UiThread.Raise(Named(CtrlShoppingCart.Instance, "lblSettle"), "OnClick", EventArgs.Empty);
                    Control agreement = null;
                    Assert.True(UiThread.PumpUntil(() => (agreement = All(CtrlPayInfo.Instance).FirstOrDefault(c => c.Name == "SalesAgreementbtn")) != null, 10000), "wait for the agreement on the pay page");
                    // The agreement's window is not made before it is opened (under Mono one made then stood blank over the page).
                    Assert.Null(typeof(WELRITEC.SalesAgreement.FrmSignAndShowPdf).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));

                    // 扫码签章 as the user does it, the test as the phone: the identity check, the seal of
                    // the current page, the click on the page, the signature of the code shown.
                    bool shown = false, confirmed = false, placed = false;
                    string drawn = null;
                    int seals = 0;
                    List<string> seen = new List<string>();
                    DateTime deadline = DateTime.Now.AddSeconds(90);
                    using (Timer answer = Answer(() =>
                    {
                        List<Form> open = Forms().Where(f => f.Visible).ToList();
                        foreach (Form form in open.Where(f => !seen.Contains(f.GetType().Name))) seen.Add(form.GetType().Name);
                        Form dialog = open.FirstOrDefault(f => f is WELRITEC.SalesAgreement.FrmSignAndShowPdf);
                        if (dialog == null) return;
                        var pdf = All(dialog).OfType<WELRITEC.PDFAndSign.CtrlSignShowPdf>().FirstOrDefault();
                        if (pdf == null || pdf.PDFSignature == null) return;
                        if (!shown && pdf.PDFSignature.GetPDFIsOpenning() && dialog.Text == "PDF签章界面")
                        {
                            shown = true;
                            Control sign = Named(pdf, "lblSignature");
                            drawn = sign.Visible && sign.Parent.ClientRectangle.Contains(sign.Bounds) ? "" : sign.Visible + " " + sign.Bounds + " in " + sign.Parent.ClientRectangle;
                            dialog.BeginInvoke((MethodInvoker)(() => UiThread.Raise(sign, "OnClick", EventArgs.Empty)));
                        }
                        if (open.Any(f => f.GetType().Name == "FrmSelectAuthenticationMethodV3"))
                            Phone(t => (string)t["QRCodeType"] == "11", t => { t["authenticationStatusCode"] = "01"; t["unifiedTransactionCode"] = OrgCode; t["accessToken"] = Membership.MembershipProvider.LoginAccount.AccessToken; });
                        Form seal = open.FirstOrDefault(f => f.GetType().Name == "FrmSelSignTypeAndImage");
                        if (seal != null && !confirmed)
                        {
                            confirmed = true;
                            ((RadioButton)Named(seal, "rbCurrPage")).Checked = true;
                            ((Button)Named(seal, "btnConfirm")).PerformClick();
                        }
                        else if (seal == null && confirmed && !placed)
                        {
                            placed = true;
                            Control viewer = Named(pdf.PDFSignature, "axAxPDFViewer1");
                            dialog.BeginInvoke((MethodInvoker)(() => UiThread.Raise(viewer.Controls.OfType<PictureBox>().First(), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 300, 400, 0))));
                        }
                        if (open.Any(f => f.GetType().Name == "FrmShowQRCode"))
                            Phone(t => (string)t["QRCodeType"] == "13" && t["signatureValue"] == null, t => t["signatureValue"] = "MEUCIQ-agreement-seal");
                        seals = pdf.PDFSignature.GetSignatureCount();
                        if (seals > 0 && !open.Any(f => f.GetType().Name == "FrmShowQRCode") || DateTime.Now > deadline) dialog.Close();
                    }))
                    {
                        UiThread.Raise(agreement.Controls["lblAgreement"], "OnClick", EventArgs.Empty);
                    }
                    Assert.True(shown, "the agreement in its signing dialog");
                    Assert.True(drawn == "", "扫码签章 not shown: " + drawn);
                    Assert.True(seals == 1, "the agreement sealed: " + string.Join(", ", seen));
                    Assert.Equal(new[] { "FrmSelectAuthenticationMethodV3", "FrmSelSignTypeAndImage", "FrmShowQRCode" }, seen.Intersect(new[] { "FrmSelectAuthenticationMethodV3", "FrmSelSignTypeAndImage", "FrmShowQRCode" }).ToArray());

                    using (Timer answer = Answer(() => Notes(notes)))
                    {
                        UiThread.Raise(Named(CtrlPayInfo.Instance, "lblPay"), "OnClick", EventArgs.Empty);
                        // Read through the store: the server rewrites its files while the test polls, and a read of a
                        // file half written threw out of the wait.
                        Func<JObject> order = () => _space.Server.Store.Load("orders").OfType<JObject>().SingleOrDefault(o => (string)o["linker"] == "联系人");
                        Assert.True(UiThread.PumpUntil(() => order() != null, 30000), "wait for the order: " + string.Join("; ", notes));
                        Assert.Equal("01", (string)order()["goodsType"]);
                        string relation = (string)_space.Server.Store.Load("saleAgreements")[0]["signedFileRelationId"];
                        Assert.False(string.IsNullOrEmpty(relation), "the agreement's upload");
                        Assert.Equal("saleAgreement", (string)_space.Server.Store.Load("files").OfType<JObject>().Single(f => (string)f["fileRelationId"] == relation)["fileType"]);
                        // The online payment's confirm layer (on the order's own thread) is closed, then its backdrop.
                        Assert.True(UiThread.PumpUntil(() => Forms().Any(f => f.Visible && f is FrmConfirmLayer), 20000), "wait for the confirm layer: " + UiThread.OpenWindows());
                        Assert.True(UiThread.PumpUntil(() =>
                        {
                            List<Form> layers = Forms().Where(f => f.Visible && (f is FrmConfirmLayer || f is FrmBackground)).ToList();
                            foreach (Form layer in layers.OfType<FrmConfirmLayer>())
                                layer.BeginInvoke((MethodInvoker)(() => UiThread.Raise(Named(layer, "picClose"), "OnClick", EventArgs.Empty)));
                            if (!layers.OfType<FrmConfirmLayer>().Any())
                                foreach (Form backdrop in layers)
                                    backdrop.BeginInvoke((MethodInvoker)(() => backdrop.DialogResult = DialogResult.Cancel));
                            return layers.Count == 0;
                        }, 20000), "wait for the confirm layer to close: " + UiThread.OpenWindows());
                    }
                    Assert.All(notes, n => Assert.StartsWith("打开默认浏览器失败", n));
                }
                finally
                {
                    // The browser's failure box is put up from the order's worker (by Invoke) at any time after the order:
                    // it is answered while the test pumps its last, or its modal loop holds this thread for good.
                    using (Timer answer = Answer(() => Notes(notes)))
                        UiThread.Pump(300);
                    Notes(notes);
                    WELRITEC.ShoppingCartAndOrder.FrmMain.Instance.Dispose();
                    if (File.Exists(WELRITEC.SalesAgreement.Common.Consts.pdfFile)) File.Delete(WELRITEC.SalesAgreement.Common.Consts.pdfFile);
                }
            });
        }

        /// <summary>
        /// The attached-table chapter of the bid-file tool (069) opens in 210's editor, a tile per attached
        /// figure; 导入文件 on a figure without a file imports the PDF chosen, which the page then shows.
        /// </summary>
        [Fact]
        public void AnAttachedFigureOfTheBidFileIsAddedInItsChaptersEditor()
        {
            BidFileStepsTests steps = new BidFileStepsTests();
            try
            {
                string figure = Path.Combine(_space.Root, "附图.pdf");
                File.WriteAllBytes(figure, Pdf());
                string figures = BidFileStepsTests.Chapter("F010", "附表附图", "BusinessTechnology", "AttachmentTable").Replace("<fileName>附表附图.pdf</fileName><fileId>F010</fileId>", "<fileName></fileName><fileId></fileId>");
                figures = figures.Replace("</fileItem>", BidFileStepsTests.Chapter("F011", "总平面图", "BusinessTechnology").Replace("<fileName>总平面图.pdf</fileName><fileId>F011</fileId>", "<fileName></fileName><fileId></fileId>")
                    + BidFileStepsTests.Chapter("F012", "施工进度图", "BusinessTechnology") + "</fileItem>");
                steps.WriteIndex(BidFileStepsTests.Chapter("F001", "投标函", "BusinessTechnology"), figures);
                UiThread.Run(() =>
                {
                    steps.Start("00", "01,02");
                    WELRITEC.BidFileMakingTool.FrmMain main = BidFileStepsTests.ShowTool();
                    try
                    {
                        var builder = (WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain)BidFileStepsTests.Steps(main)[0].Editor;
                        WELRITEC.BaseModel.BidFileIndexItem chapter = WELRITEC.BidFileBaseData.BidFileIndexHelper.BidFileIndexItemList.First().BidFileIndexItemList.First(c => c.ChapterType == "AttachmentTable");
                        ObjectListViewEx.TreeListView tree = ((WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile)MainProgramTests.Field(builder, "cbfTree")).tlvBidFile;
                        tree.Expand(WELRITEC.BidFileBaseData.BidFileIndexHelper.BidFileIndexItemList.First());
                        Assert.Empty(BidFileStepsTests.AnsweringOk(() => BidFileStepsTests.Choose(tree, chapter)));
                        var editor = Assert.IsType<WELRITEC.BidAttachedTable.View.FrmBidAttachedTable>(chapter.Editor);
                        Assert.Equal(new[] { "总平面图", "施工进度图" }, All(editor).OfType<WELRITEC.BidAttachedTable.View.Ctrl_BidAttachedNavigation>().Select(n => (string)n.BidFileIndexItem.Name));

                        WELRITEC.BaseModel.BidFileIndexItem first = chapter.BidFileIndexItemList[0];
                        Control import = All(editor).Single(c => c.Name == "labImp" && c.Visible);
                        using (Timer answer = Answer(() =>
                        {
                            OpenFileDialog dialog = (OpenFileDialog)typeof(WELRITEC.BaseHelper.FileOperateHelper).GetField("openFileDialog", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                            Form form = dialog == null ? null : (Form)typeof(FileDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                            if (form == null || !form.Visible) return;
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = figure;
                            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                        }))
                        {
                            UiThread.Raise(import, "OnClick", EventArgs.Empty);
                        }
                        Assert.Equal(first.FileId + ".pdf", first.FileName);
                        Assert.Equal(File.ReadAllBytes(figure), File.ReadAllBytes(Path.Combine(WELRITEC.BidAttachedTable.BidAttachedTableConsts.editPath, first.FileName)));
                        Assert.True(UiThread.PumpUntil(() => WELRITEC.BidAttachedTable.BidAttachedTableConsts.pdfEditor.GetPDFIsOpenning(), 20000), "wait for the figure shown");
                        Assert.True(chapter.IsChangeData);
                    }
                    finally
                    {
                        main.Dispose();
                        WELRITEC.BidAttachedTable.BidAttachedTableConsts.pdfEditor = null;
                    }
                });
            }
            finally
            {
                steps.Dispose();
            }
        }

        /// <summary>The phone's work: changes the first scan task that fits.</summary>
        private void Phone(Func<JObject, bool> which, Action<JObject> change)
        {
            _space.Server.Store.Update("qrCodes", items =>
            {
                JObject task = items.OfType<JObject>().FirstOrDefault(which);
                if (task != null) change(task);
            });
        }

        /// <summary>A red seal, 120 by 120, as base64 PNG.</summary>
        private static string Seal()
        {
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(120, 120))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(System.Drawing.Color.White);
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Red, 8)) g.DrawEllipse(pen, 6, 6, 108, 108);
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>A one-page PDF.</summary>
        private static byte[] Pdf()
        {
            const string content = "8 w 40 40 515 762 re S";
            string[] objs =
            {
                "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [4 0 R] /Count 1 >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 3 0 R >>"
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            StringBuilder xref = new StringBuilder("xref\n0 5\n0000000000 65535 f \n");
            for (int i = 0; i < objs.Length; i++)
            {
                xref.Append(pdf.Length.ToString("D10")).Append(" 00000 n \n");
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n");
            }
            int start = pdf.Length;
            pdf.Append(xref).Append("trailer\n<< /Size 5 /Root 1 0 R >>\nstartxref\n").Append(start).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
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
        /// Keeps the texts of the message boxes up and closes them (on their own thread).
        /// </summary>
        private static List<string> Notes(List<string> notes)
        {
            foreach (WELRITEC.FrmMessageBox.FrmMessage box in Forms().OfType<WELRITEC.FrmMessageBox.FrmMessage>().Where(f => f.Visible).ToList())
            {
                // By its button: Mono ignores Close on a box that another thread's dialog disabled.
                Action close = () =>
                {
                    string text = Named(box, "richtextBoxMainInfo").Text;
                    lock (notes) if (!notes.Contains(text)) notes.Add(text);
                    UiThread.Raise(Named(box, "btCancel"), "OnClick", EventArgs.Empty);
                };
                if (box.InvokeRequired) box.BeginInvoke(close); else close();
            }
            return notes;
        }

        /// <summary>
        /// The open forms as they stand (the order's own thread adds and drops forms meanwhile).
        /// </summary>
        private static List<Form> Forms()
        {
            while (true)
            {
                try { return Application.OpenForms.Cast<Form>().ToList(); }
                catch (InvalidOperationException) { }
            }
        }

        private static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }

        private static Control Named(Control root, string name)
        {
            return All(root).First(c => c.Name == name);
        }
    }
}
