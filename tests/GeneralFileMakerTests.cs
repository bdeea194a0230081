using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Tool = WELRITEC.GeneralFileMaker;
using CtrlTemplateItem = WELRITEC.ProjectManage.UserControls.CtrlTemplateItem;

namespace Enterprise.Tests
{
    /// <summary>
    /// The general file maker (181), started by its Program.Main as 068's screens start its exe: with
    /// the start parameters the platform hands them (getOpenToolsUrl), on the template library and
    /// data items it ships and the stand-in server's project.
    /// </summary>
    public class GeneralFileMakerTests : IClassFixture<SoftKeyFixture>, IDisposable
    {
        private readonly MainProgramTests _env = new MainProgramTests();
        private readonly SoftKeyFixture _key;
        private readonly string _userName = WELRITEC.BaseLibrary.Application.UserName;

        public GeneralFileMakerTests(SoftKeyFixture key)
        {
            _key = key;
            File.WriteAllText(Path.Combine(_env._data, "tenderProjectInfos.json"),
                "[{\"tenderNoNumber\":\"ZB-1-01\",\"tenderName\":\"示例办公楼改造工程\",\"tenderNo\":\"ZB-1\",\"tenderer\":\"示例招标人\"}]");
            File.WriteAllText(Path.Combine(_env._data, "changeBulletinInfos.json"), "[{\"changeBulletinId\":\"CB1\",\"changeContent\":\"开标时间延后\"}]");
            // The finish page with its hardware-seal button (the shipped IsShowSign): its PDF control is the selected one (Services.config).
            string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Setting.config");
            File.WriteAllText(settings, File.ReadAllText(settings, System.Text.Encoding.UTF8).Replace("<appSettings>",
                "<appSettings><add key=\"ShowPlatOrScanSign\" value=\"00\" />"), System.Text.Encoding.UTF8);
            MainProgramTests.Reload();
            // The account folder: an anonymous one (the guest fallback asks WMI, which Mono lacks).
            WELRITEC.BaseLibrary.Application.UserName = "guest_test";
        }

        public void Dispose()
        {
            WELRITEC.BaseLibrary.Application.UserName = _userName;
            _key.Unplug();
            _env.Dispose();
        }

        /// <summary>
        /// Runs the tool's Main (its window runs on a thread of its own, as its start makes it) and
        /// the body on that window's thread; closes the window at the end.
        /// </summary>
        private static void RunTool(string startArgs, Action<Tool.FrmMain> body, Action after)
        {
            MethodInfo main = typeof(Tool.FrmMain).Assembly.GetType("WELRITEC.GeneralFileMaker.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            // Each start is a process of its own: the file type chosen by an earlier start in this process is dropped.
            typeof(Tool.FrmMain).Assembly.GetType("WELRITEC.GeneralFileMaker.BusinessLogic.FileType.FileTypeContext")
                .GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            // So is its edit state (an earlier start's Edit status would skip copying the template into the new edit folder).
            typeof(Tool.FrmMainControl).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            main.Invoke(null, new object[] { new[] { startArgs } });
            Tool.FrmMain frm = null;
            Assert.True(SpinWait.SpinUntil(() =>
            {
                // The list changes while the tool's thread opens its windows.
                try { return (frm = Application.OpenForms.OfType<Tool.FrmMain>().FirstOrDefault(f => f.Visible)) != null; }
                catch (InvalidOperationException) { return false; }
            }, 30000), "the tool's main window did not open: " + UiThread.OpenWindows());
            try
            {
                Exception error = null;
                IAsyncResult done = frm.BeginInvoke(new MethodInvoker(() =>
                {
                    try { body(frm); }
                    catch (Exception e) { error = e; }
                }));
                if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(90)))
                {
                    // A box the tool left waiting: closed so that its window can close.
                    string open = UiThread.OpenWindows();
                    foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        modal.BeginInvoke(new MethodInvoker(modal.Close));
                    throw new TimeoutException("the tool's steps did not end; open windows: " + open);
                }
                if (error != null)
                    throw new Exception(error.Message, error);
                after();
            }
            finally
            {
                // Under Mono the loop of the tool's thread (Application.Run) goes on after its window closed; one left running
                // failed in Mono's X11 layer later, beside another test, and ended the test process. The thread is ended here,
                // as the end of the tool's process would end it.
                Thread owner = typeof(Control).GetField("creator_thread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm) as Thread;
                frm.BeginInvoke(new MethodInvoker(frm.Close));
                if (owner != null && !owner.Join(TimeSpan.FromSeconds(10)))
                {
                    owner.Abort();
                    Assert.True(owner.Join(TimeSpan.FromSeconds(20)), "the tool's thread still runs");
                }
            }
        }

        /// <summary>
        /// Answers the tool's message box that says text (on whichever thread it shows) with its
        /// button (btOk 是, btCancel 否).
        /// </summary>
        private static void Answer(string text, string button)
        {
            WELRITEC.FrmMessageBox.FrmMessage box = null;
            Assert.True(SpinWait.SpinUntil(() =>
            {
                // The list changes while the tool's threads open their windows.
                try
                {
                    return (box = Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().ToList()
                        .FirstOrDefault(f => f.Visible && f.IsHandleCreated && ((string)f.Invoke(new Func<string>(() => Texts(f)))).Contains(text))) != null;
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
            }, 30000), "the box " + text + "; open: " + UiThread.OpenWindows());
            box.BeginInvoke(new MethodInvoker(((Button)box.Controls.Find(button, true)[0]).PerformClick));
        }

        private static string Texts(Control control)
        {
            return control.Text + string.Concat(control.Controls.Cast<Control>().Select(Texts));
        }

        private static CtrlTemplateItem Tile(Tool.FrmSelTemplate page, string name)
        {
            CtrlTemplateItem tile = null;
            Assert.True(UiThread.PumpUntil(() => (tile = page.Controls.Find("flowLayoutPanel1", true)[0].Controls.OfType<CtrlTemplateItem>()
                .FirstOrDefault(t => t.Controls.Find("lblName", true)[0].Text == name)) != null, 10000), "the template tile " + name);
            return tile;
        }

        /// <summary>
        /// The tool opens on 选择本地模板 with the library's templates in sight (not under the platform's empty list).
        /// </summary>
        [Fact]
        public void TheLocalTemplatesShowWhenTheToolOpens()
        {
            RunTool("userName=agent1&accessToken=T1&generalFileType=11&tenderNo=ZB-1&tenderNoNumber=ZB-1-01&stageType=01&tenderProjectType=01&relationId=CB1", frm =>
            {
                CtrlTemplateItem tile = Tile(frm.frmSelTemplate, "变更公告");
                UiThread.Pump(500);
                System.Drawing.Rectangle area = tile.RectangleToScreen(tile.ClientRectangle);
                using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(area.Width, area.Height))
                {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(shot))
                        g.CopyFromScreen(area.Location, System.Drawing.Point.Empty, area.Size);
                    // The tile's picture and name are drawn: the screen there is not the white of an empty list.
                    Assert.True(Enumerable.Range(0, area.Width).Any(x => Enumerable.Range(0, area.Height).Any(y => shot.GetPixel(x, y).ToArgb() != System.Drawing.Color.White.ToArgb())), "the template is covered");
                }
            }, () => { });
        }

        /// <summary>
        /// 完成's PDF of a file whose filled field starts in a table cell and ends in the text after the table.
        /// </summary>
        [Fact]
        public void APdfIsMadeOfAFieldThatRunsFromATableIntoTheText()
        {
            Aspose.Words.Document doc = new Aspose.Words.Document();
            Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
            builder.StartTable();
            builder.InsertCell();
            builder.StartBookmark("gxebdItem_tenderName");
            builder.Write("示例办公楼改造工程");
            builder.EndRow();
            builder.EndTable();
            builder.Write("改造范围");
            builder.EndBookmark("gxebdItem_tenderName");
            string file = Path.Combine(_env._data, "GeneralFile.docx");
            doc.Save(file);
            string message;
            Assert.True(Tool.Common.AsposeWordEx.ToPdf(file, out message), message);
            Assert.True(File.Exists(Path.ChangeExtension(file, "pdf")));
        }

        /// <summary>
        /// A change bulletin (file type 11) of the project ZB-1-01 as the platform starts the tool: it
        /// opens on the library's folder of its file type; the template double-clicked, the project
        /// information lists the template's data items with the project's values from the platform;
        /// 编辑, then 完成 shows the file's PDF with the platform's change content, 上传 (是) uploads the file and confirms
        /// the change bulletin on the platform, which then waits for its audit.
        /// </summary>
        [Fact]
        public void AChangeBulletinIsMadeFromItsTemplateWithTheProjectsValuesAndUploaded()
        {
            RunTool("userName=agent1&accessToken=T1&generalFileType=11&tenderNo=ZB-1&tenderNoNumber=ZB-1-01&stageType=01&tenderProjectType=01&relationId=CB1", frm =>
            {
                Assert.Equal("变更公告制作工具", frm.Text);
                Tool.FrmSelTemplate page = frm.frmSelTemplate;
                UiThread.Raise(page.Controls.Find("lblLocalTemplate", true)[0], "OnClick", EventArgs.Empty);
                UiThread.Raise(Tile(page, "变更公告"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.EndsWith("变更公告.doc", Tool.FrmMainControl.Manager.CurrentTemplateFile);
                Assert.True(frm.frmPrjInfo.Visible, "the project information page");
                ObjectListViewEx.TreeListView tree = (ObjectListViewEx.TreeListView)frm.frmPrjInfo.Controls.Find("ItemListTree", true)[0];
                string[] names = null;
                Assert.True(UiThread.PumpUntil(() => (names = (tree.Objects ?? new object[0]).Cast<WELRITEC.MinTemplateModels.DataItems.DataItem>()
                    .SelectMany(g => g.DataItemList ?? new System.Collections.Generic.List<WELRITEC.MinTemplateModels.DataItems.DataItem>())
                    .Select(d => d.DataItemName + "=" + d.DataItemValue).ToArray()).Length > 0, 10000), "the data items listed");
                Assert.True(UiThread.PumpUntil(() => !frm.frmPrjInfo.Controls.Find("asynchLoad", true)[0].Visible, 10000), "the page's loading box");
                // A template without its own data-item schema keeps the project's name and number.
                Assert.Equal(new[] { "项目名称=示例办公楼改造工程", "招标编号=ZB-1" }, names);

                UiThread.Raise(frm.Controls.Find("lblEdit", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(UiThread.PumpUntil(() => frm.frmEdit.Visible, 10000), "the edit page");
                UiThread.Raise(frm.Controls.Find("lblFinish", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(UiThread.PumpUntil(() => frm.frmComplete.Visible && Tool.Common.Consts.PDFEditorForFinish != null, 20000), "the finish page's PDF");
                ((Button)frm.frmComplete.Controls.Find("btnUploadBiddingFile", true)[0]).PerformClick();
            }, () =>
            {
                Answer("是否上传变更公告", "btOk");
                Answer("变更公告文件上传成功", "btCancel");
            });
            Newtonsoft.Json.Linq.JObject change = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.Linq.JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "changeBulletinInfos.json")))[0];
            Assert.Equal("00", (string)change["auditStatus"]);
            Newtonsoft.Json.Linq.JObject file = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.Linq.JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "files.json")))
                .Single(f => (string)f["fileId"] == (string)change["fileId"]);
            Assert.Equal("generalFile_11", (string)file["fileType"]);
            // The platform's change content is in the uploaded file's PDF.
            using (System.IO.Compression.ZipArchive package = System.IO.Compression.ZipFile.OpenRead(Path.Combine(_env._data, "files", (string)change["fileId"])))
            using (MemoryStream bytes = new MemoryStream())
            {
                package.Entries.First(e => e.Name.EndsWith(".pdf")).Open().CopyTo(bytes);
                using (UglyToad.PdfPig.PdfDocument pdf = UglyToad.PdfPig.PdfDocument.Open(bytes.ToArray()))
                    Assert.Contains("变更内容：开标时间延后", string.Concat(pdf.GetPages().Select(p => p.Text)).Replace(" ", ""));
            }
            // Its start reported the use from the platform.
            Assert.Contains("\"activityType\": \"01\"", File.ReadAllText(Path.Combine(_env._data, "userActivities.json")));
        }

        /// <summary>
        /// 完成 → 硬件签章 with the key in: the PDF control of the platform's type takes the file shown, the key's PIN is
        /// asked (a wrong one refused), and 上传 sends the file with the key's seal.
        /// </summary>
        [Fact]
        public void TheFinishedFileIsSealedWithTheKeyAndUploaded()
        {
            _key.Plug(_key.BidderPfx);
            string refused = null;
            bool saved = false;
            RunTool("userName=agent1&accessToken=T1&generalFileType=11&tenderNo=ZB-1&tenderNoNumber=ZB-1-01&stageType=01&tenderProjectType=01&relationId=CB1", frm =>
            {
                Tool.FrmSelTemplate page = frm.frmSelTemplate;
                UiThread.Raise(page.Controls.Find("lblLocalTemplate", true)[0], "OnClick", EventArgs.Empty);
                UiThread.Raise(Tile(page, "变更公告"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                UiThread.Raise(frm.Controls.Find("lblEdit", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(UiThread.PumpUntil(() => frm.frmEdit.Visible, 10000), "the edit page");
                UiThread.Raise(frm.Controls.Find("lblFinish", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(UiThread.PumpUntil(() => frm.frmComplete.Visible && Tool.Common.Consts.PDFEditorForFinish != null, 20000), "the finish page's PDF");
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
                answer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "SoftKeySignDialog" && f.Visible);
                    if (dialog == null) return;
                    answer.Stop();
                    // The control that seals (the swapped one): its seal saved to the file when it reports it.
                    Tool.Common.Consts.PDFEditorForFinish.OnAddSignature += (s2, e2) => saved = true;
                    Control pin = dialog.Controls.Find("txtPin", true).Single();
                    pin.Text = "000000";
                    ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
                    refused = dialog.Visible ? dialog.Controls.Find("lblMessage", true).Single().Text : null;
                    pin.Text = SoftKeyFixture.Password;
                    ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
                    if (dialog.Visible) dialog.Close();
                };
                answer.Start();
                ((Button)frm.frmComplete.Controls.Find("btnCASign", true)[0]).PerformClick();
                Assert.True(UiThread.PumpUntil(() => refused != null, 20000), "the key's PIN asked");
                Assert.True(UiThread.PumpUntil(() => saved, 20000), "the seal saved");
                answer.Dispose();
                ((Button)frm.frmComplete.Controls.Find("btnUploadBiddingFile", true)[0]).PerformClick();
            }, () =>
            {
                Answer("是否上传变更公告", "btOk");
                Answer("变更公告文件上传成功", "btCancel");
            });
            Assert.StartsWith("Key口令错误", refused);
            Newtonsoft.Json.Linq.JObject change = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.Linq.JArray.Parse(File.ReadAllText(Path.Combine(_env._data, "changeBulletinInfos.json")))[0];
            using (System.IO.Compression.ZipArchive package = System.IO.Compression.ZipFile.OpenRead(Path.Combine(_env._data, "files", (string)change["fileId"])))
            using (MemoryStream bytes = new MemoryStream())
            {
                package.Entries.First(e => e.Name.EndsWith(".pdf")).Open().CopyTo(bytes);
                using (UglyToad.PdfPig.PdfDocument pdf = UglyToad.PdfPig.PdfDocument.Open(bytes.ToArray()))
                    Assert.Single(pdf.GetPage(1).GetImages());
            }
        }
    }
}
