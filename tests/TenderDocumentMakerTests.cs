using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The tender document maker 167 (WELRITEC.BiddingFileMaker.exe) from its Program.Main, loaded by file name
    /// as BidOpeningListTests loads it: the project and pack information, and the finish and upload steps.
    /// </summary>
    public class TenderDocumentMakerTests : IDisposable
    {
        private readonly MainProgramTests _env = new MainProgramTests();
        private readonly Assembly _maker = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WELRITEC.BiddingFileMaker.exe"));
        private readonly PropertyInfo _templatePath;
        private readonly string _keptTemplatePath;
        private readonly WELRITEC.BaseLibrary.ILocalizedPropertyHandler _keptLpc = WELRITEC.BaseLibrary.LocalizedProperty.LPC;
        private readonly bool _keptCrossThread = Control.CheckForIllegalCrossThreadCalls;
        private readonly string _userName = WELRITEC.BaseLibrary.Application.UserName;
        /// <summary>The template chosen from the shipped library (which holds more than one), by its name.</summary>
        internal string Template;

        public TenderDocumentMakerTests()
        {
            _templatePath = Consts("TemplatePath");
            _keptTemplatePath = (string)_templatePath.GetValue(null);
            WELRITEC.BaseLibrary.Application.UserName = "guest_test";
        }

        public void Dispose()
        {
            Type splashType = _maker.GetType("WELRITEC.BiddingFileMaker.FrmStartSplash");
            Thread splashThread = (Thread)splashType.GetField("splashThread").GetValue(null);
            if (splashThread != null && splashThread.IsAlive)
            {
                Form splash = null;
                SpinWait.SpinUntil(() => (splash = (Form)splashType.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)) != null
                    && splash.IsHandleCreated || !splashThread.IsAlive, 20000);
                if (splash != null && splash.IsHandleCreated)
                    splash.BeginInvoke(new MethodInvoker(splash.Close));
                splashThread.Join(TimeSpan.FromSeconds(20));
            }
            Process updater = (Process)_maker.GetType("WELRITEC.BiddingFileMaker.Program")
                .GetField("AppUpdateProcess", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            if (updater != null && !updater.HasExited)
                updater.Kill();
            _templatePath.SetValue(null, _keptTemplatePath);
            WELRITEC.BaseLibrary.LocalizedProperty.LPC = _keptLpc;
            Control.CheckForIllegalCrossThreadCalls = _keptCrossThread;
            WELRITEC.BaseLibrary.Application.UserName = _userName;
            _env.Dispose();
        }

        private PropertyInfo Consts(string name)
        {
            return _maker.GetType("WELRITEC.BiddingFileMaker.Common.Consts").GetProperty(name);
        }

        /// <summary>
        /// A template as the library lists it: 项目信息 and one Word chapter (as BidOpeningListTests makes it).
        /// </summary>
        private void MakeTemplate()
        {
            string templates = Path.Combine(_env._root, "templates");
            string content = Path.Combine(_env._root, "content");
            Directory.CreateDirectory(templates);
            Directory.CreateDirectory(content);
            File.WriteAllText(Path.Combine(content, "FileNavigation.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><chapterList>" +
                "<chapter><id>1</id><name>ProjectBasicInfo</name><title>项目信息</title><chapterType>xml</chapterType><level>1</level><index>1</index></chapter>" +
                "<chapter><id>2</id><name>TenderDocument</name><title>招标公告</title><chapterType>doc</chapterType><filePath>招标公告.docx</filePath><level>1</level><index>2</index></chapter>" +
                "</chapterList>", System.Text.Encoding.UTF8);
            Aspose.Words.Document doc = new Aspose.Words.Document();
            Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
            builder.StartBookmark("gxe");
            builder.Write("工期：");
            builder.EndBookmark("gxe");
            builder.StartBookmark("gxebd_timeLimit_1");
            builder.Write("____");
            builder.EndBookmark("gxebd_timeLimit_1");
            // The document's own required data item: 项目信息 shows it (the project's required items it does not use stay hidden).
            doc.Variables.Add("DataItemList", "<dataItemList><dataItem><id>timeLimit</id><name>工期</name><value></value><type>01</type><isMust>true</isMust><dataType>string</dataType></dataItem></dataItemList>");
            doc.Save(Path.Combine(content, "招标公告.docx"));
            System.IO.Compression.ZipFile.CreateFromDirectory(content, Path.Combine(templates, "房建施工招标文件范本.ezb"));
            _templatePath.SetValue(null, templates + Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Program.Main (no argument: offline), the licence refused and 确定, the template double-clicked in the
        /// library; then the steps, each once FrmFrame is on its project information.
        /// </summary>
        private void StartOnProjectInformation(params Func<Form, bool>[] steps)
        {
            StartOnProjectInformation(new string[0], steps);
        }

        /// <summary>The same, started with the given arguments (068's start string starts it online).</summary>
        internal void StartOnProjectInformation(string[] args, params Func<Form, bool>[] steps)
        {
            MethodInfo main = _maker.GetType("WELRITEC.BiddingFileMaker.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Form frame = null;
            List<Func<bool>> all = new List<Func<bool>>
            {
                () =>
                {
                    License.FrmLicense licence = MainProgramTests.Open<License.FrmLicense>();
                    if (licence == null)
                        return false;
                    ((Button)MainProgramTests.Find(licence, "btnOk")).PerformClick();
                    return true;
                },
                () =>
                {
                    Form library = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmMaterialsTemplateLibrary");
                    Control tile = library == null ? null : library.Controls.Find("flowLayoutPnlBlank", true)[0].Controls.Cast<Control>()
                        .FirstOrDefault(c => c.GetType().Name == "CtrlTemplateItem" && (Template == null || ((WELRITEC.ProjectManage.Model.TemplateInfo)MainProgramTests.Field(c, "_templateInfo")).Name == Template));
                    if (tile == null)
                        return false;
                    // 选择文件 > 历史导入文件 brings the panel of the template folder's tiles to the front.
                    Control history = library.Controls.Find("pnlExFileSystemMenu", true)[0].Controls.Cast<Control>()
                        .First(c => c.GetType().Name == "NavigationUserControl" && (string)c.GetType().GetProperty("Title").GetValue(c) == "历史导入文件");
                    UiThread.Raise(history, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    UiThread.Raise(tile, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                    return true;
                },
                () =>
                {
                    frame = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmFrame");
                    return frame != null && Tree(frame) != null && Tree(frame).Items.Count > 0 && !Loading(frame) && MainProgramTests.InMainLoop();
                }
            };
            all.AddRange(steps.Select(s => (Func<bool>)(() => s(frame))));
            UiThread.Run(() => Answer(() => main.Invoke(null, new object[] { args }), all));
        }

        /// <summary>
        /// MainProgramTests.Answer with the time a tender document's steps take (each save, check and sign).
        /// </summary>
        private static void Answer(Action show, List<Func<bool>> steps)
        {
            int next = 0;
            DateTime giveUp = DateTime.Now.AddSeconds(120);
            Exception error = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                try
                {
                    if (next < steps.Count && steps[next]())
                        next++;
                    if (next == steps.Count)
                        timer.Stop();
                    else if (DateTime.Now > giveUp)
                        throw new TimeoutException();
                }
                catch (Exception ex)
                {
                    // What was up when the step gave up: the windows, and the text of a message box or notice.
                    error = new Exception(ex.Message + "; open: " + UiThread.OpenWindows() + "; said: " + string.Join(" / ", Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>()
                        .Select(f => MainProgramTests.Find(f, "richtextBoxMainInfo").Text)) + " " + Told(), ex);
                    timer.Stop();
                    Application.OpenForms.Cast<Form>().Where(f => f.Modal || f.GetType().Name == "FrmFrame").ToList().ForEach(f => f.Close());
                }
            };
            timer.Start();
            try { show(); }
            finally { timer.Dispose(); }
            if (error != null)
                throw new Exception("step " + next + " failed: " + error.Message, error);
            Assert.Equal(steps.Count, next);
        }

        private static ObjectListViewEx.TreeListView Tree(Form frame)
        {
            return (ObjectListViewEx.TreeListView)frame.Controls.Find("ItemListTree", true).FirstOrDefault();
        }

        private static bool Loading(Form frame)
        {
            return frame.Controls.Find("pnlLoading", true)[0].Visible;
        }

        private static string Id(object dataItem)
        {
            return Convert.ToString(dataItem.GetType().GetProperty("DataItemId").GetValue(dataItem));
        }

        /// <summary>
        /// A value typed into a cell as the user does: the cell's editor opened (a double click), the text typed,
        /// the edit finished (Enter or leaving it).
        /// </summary>
        private static void Type(ObjectListViewEx.ObjectListView list, ObjectListViewEx.OLVListItem row, int column, string text)
        {
            list.EditSubItem(row, column);
            TextBox editor = list.Controls.OfType<TextBox>().Single();
            editor.Text = text;
            list.FinishCellEdit();
        }

        internal static void Fill(Form frame, string id, string text)
        {
            ObjectListViewEx.TreeListView tree = Tree(frame);
            Type(tree, tree.Items.Cast<ObjectListViewEx.OLVListItem>().First(i => Id(i.RowObject) == id), 1, text);
        }

        private static void ClickChapter(Form frame, string title)
        {
            Control item = frame.Controls.Find("pnlNavigation", true)[0].Controls.Cast<Control>()
                .First(c => (string)c.GetType().GetProperty("Title").GetValue(c) == title);
            UiThread.Raise(item, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        private static void ClickStep(Form frame, string label)
        {
            // Posted, as a click comes: a box the step shows waits on its own, not inside the step.
            frame.BeginInvoke(new MethodInvoker(() => UiThread.Raise(frame.Controls.Find(label, true)[0], "OnClick", EventArgs.Empty)));
        }

        /// <summary>
        /// The message box up (108's), its text, closed by its one button.
        /// </summary>
        private static string Answered()
        {
            WELRITEC.FrmMessageBox.FrmMessage box = Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>()
                .FirstOrDefault(f => f.Visible && !f.IsDisposed && MainProgramTests.Find(f, "richtextBoxMainInfo").Text.Length > 0);
            if (box == null)
                return null;
            string said = MainProgramTests.Find(box, "richtextBoxMainInfo").Text;
            Button ok = (Button)MainProgramTests.Find(box, "btOk");
            (ok.Visible ? ok : (Button)MainProgramTests.Find(box, "btCancel")).PerformClick();
            return said;
        }

        /// <summary>
        /// The notice up (the message box's one-line form, which closes by itself), its text.
        /// </summary>
        private static string Told()
        {
            SkinForm.Utils.FrmAutoCloseInformation told = Application.OpenForms.OfType<SkinForm.Utils.FrmAutoCloseInformation>().FirstOrDefault(f => f.Visible);
            return told == null ? null : told.Info;
        }

        /// <summary>
        /// Offline on the shipped template library, started with no account (the guest folder of the machine's address): its
        /// template opens on 项目信息; with the project's name and number filled its Word chapter 招标公告 opens in the editor.
        /// </summary>
        [Fact]
        public void TheShippedLibrarysTemplateOpens()
        {
            WELRITEC.BaseLibrary.Application.UserName = null;
            Template = "招标文件范本";
            Form editor = null;
            StartOnProjectInformation(frame =>
            {
                if (!MainProgramTests.InMainLoop())
                    return false;
                Fill(frame, "tenderName", "示例办公楼工程");
                Fill(frame, "tenderNo", "ZB-2026-031");
                ClickChapter(frame, "招标公告");
                return true;
            },
            frame =>
            {
                editor = MainProgramTests.Find(frame, "pnlExFileEdit").Controls.OfType<Form>().FirstOrDefault(f => f.Visible);
                // Closed from the frame's own loop (a DoEvents of the chapter's load would leave its Application.Run going).
                if (editor == null || Loading(frame) || !MainProgramTests.InMainLoop())
                    return false;
                frame.Close();
                return true;
            });
            Assert.NotNull(editor);
        }

        /// <summary>
        /// The shipped template's 投标文件格式 (134's structure): 资信证明's 新增 offers the types not yet used and adds 财务报告
        /// with its type's Word template; its 修改 renames it and keeps what was written in that file; a second 新增 (类似项目业绩)
        /// gets its template at once; 荣誉's item
        /// renamed keeps its file. Leaving the chapter for 招标公告 saves them in Chapters\TenderStruct.xml, each file it names there.
        /// </summary>
        [Fact]
        public void TheShippedTemplatesFormatChapterSavesItsQualificationsAndHonours()
        {
            Template = "招标文件范本";
            WELRITEC.TenderStructure.FrmTenderStruct structure = null;
            string editPath = null;
            Func<Form> dialog = () => Application.OpenForms.Cast<Form>()
                .FirstOrDefault(f => f.Visible && (f is WELRITEC.TenderStructure.FrmEQDataItemEdit || f is WELRITEC.TenderStructure.FrmHonorDataItemEdit));
            // A row of the structure tree (its section opened) selected, then a button of the details it shows clicked.
            Action<string, Func<Label>> click = (title, button) =>
            {
                ObjectListViewEx.TreeListView tree = structure.olvTenderStructListTree;
                WELRITEC.TenderStructure.Model.ChapterItem section = tree.Objects.Cast<WELRITEC.TenderStructure.Model.ChapterItem>().First(c => c.Title == "商务标");
                tree.Expand(section);
                tree.SelectedObject = section.SubItemList.First(c => c.Title == title);
                structure.BeginInvoke(new MethodInvoker(() => UiThread.Raise(button(), "OnClick", EventArgs.Empty)));
            };
            StartOnProjectInformation(frame =>
            {
                if (!MainProgramTests.InMainLoop())
                    return false;
                Fill(frame, "tenderName", "示例办公楼工程");
                Fill(frame, "tenderNo", "ZB-2026-032");
                ClickChapter(frame, "投标文件格式");
                return true;
            },
            frame =>
            {
                structure = frame.Controls.Find("FrmTenderStruct", true).FirstOrDefault() as WELRITEC.TenderStructure.FrmTenderStruct;
                if (structure == null || Loading(frame) || structure.olvTenderStructListTree.GetItemCount() == 0)
                    return false;
                // Each row the template gives a file shows its file name in the 文件 column.
                Func<IEnumerable<WELRITEC.TenderStructure.Model.ChapterItem>, IEnumerable<WELRITEC.TenderStructure.Model.ChapterItem>> rows = null;
                rows = items => items.SelectMany(c => new[] { c }.Concat(rows(c.SubItemList ?? Enumerable.Empty<WELRITEC.TenderStructure.Model.ChapterItem>())));
                List<WELRITEC.TenderStructure.Model.ChapterItem> withFiles = rows(structure.olvTenderStructListTree.Roots.Cast<WELRITEC.TenderStructure.Model.ChapterItem>()).Where(c => !string.IsNullOrEmpty(c.FilePath)).ToList();
                Assert.Equal(4, withFiles.Count);
                Assert.All(withFiles, c => Assert.Equal(System.IO.Path.GetFileName(c.FilePath), structure.olvFile.GetValue(c)));
                click("资信证明", () => structure.olvEQDetails.lblEQNew);
                return true;
            },
            frame =>
            {
                WELRITEC.TenderStructure.FrmEQDataItemEdit add = dialog() as WELRITEC.TenderStructure.FrmEQDataItemEdit;
                if (add == null)
                    return false;
                // The types of 资信证明 less the one used (营业执照).
                Assert.Equal(new[] { "企业资质证书", "财务报告", "类似项目业绩" }, add.cbxDetailsType.Items.Cast<WELRITEC.TenderStructure.Models.KeyValuePairItem>().Select(t => t.Key));
                add.cbxDetailsType.SelectedValue = "EQ_FinancialReport";
                add.BeginInvoke(new MethodInvoker(add.btnSave.PerformClick));
                return true;
            },
            frame =>
            {
                ObjectListViewEx.ObjectListView list = structure.olvEQDetails.olvEQDetails;
                if (dialog() != null || list.GetItemCount() != 2)
                    return false;
                string report = Path.Combine((string)Consts("EditPath").GetValue(null), "Chapters", "资信证明文件", "财务报告.docx");
                Aspose.Words.Document filled = new Aspose.Words.Document(report);
                new Aspose.Words.DocumentBuilder(filled).Write("2025年度审计报告");
                filled.Save(report);
                list.SelectedIndex = 1;
                structure.BeginInvoke(new MethodInvoker(() => UiThread.Raise(structure.olvEQDetails.lblEQModify, "OnClick", EventArgs.Empty)));
                return true;
            },
            frame =>
            {
                WELRITEC.TenderStructure.FrmEQDataItemEdit edit = dialog() as WELRITEC.TenderStructure.FrmEQDataItemEdit;
                if (edit == null)
                    return false;
                edit.txtTitle.Text = "近三年财务报告";
                edit.BeginInvoke(new MethodInvoker(edit.btnSave.PerformClick));
                return true;
            },
            frame =>
            {
                if (dialog() != null)
                    return false;
                click("资信证明", () => structure.olvEQDetails.lblEQNew);
                return true;
            },
            frame =>
            {
                WELRITEC.TenderStructure.FrmEQDataItemEdit add = dialog() as WELRITEC.TenderStructure.FrmEQDataItemEdit;
                if (add == null)
                    return false;
                add.cbxDetailsType.SelectedValue = "EQ_Achievements";
                add.BeginInvoke(new MethodInvoker(add.btnSave.PerformClick));
                return true;
            },
            frame =>
            {
                if (dialog() != null)
                    return false;
                click("荣誉", () =>
                {
                    structure.honorEQDetails.olvEQDetails.SelectedIndex = 0;
                    return structure.honorEQDetails.lblEQModify;
                });
                return true;
            },
            frame =>
            {
                WELRITEC.TenderStructure.FrmHonorDataItemEdit edit = dialog() as WELRITEC.TenderStructure.FrmHonorDataItemEdit;
                if (edit == null)
                    return false;
                edit.txtTitle.Text = "鲁班奖";
                edit.BeginInvoke(new MethodInvoker(edit.btnSave.PerformClick));
                return true;
            },
            frame =>
            {
                if (dialog() != null || !MainProgramTests.InMainLoop())
                    return false;
                editPath = (string)Consts("EditPath").GetValue(null);
                ClickChapter(frame, "招标公告");
                return true;
            },
            frame =>
            {
                if (Loading(frame) || !MainProgramTests.InMainLoop())
                    return false;
                frame.Close();
                return true;
            });
            WELRITEC.TenderStructure.Model.ChapterList saved = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<WELRITEC.TenderStructure.Model.ChapterList>(
                Path.Combine(editPath, "Chapters", "TenderStruct.xml"), WELRITEC.TenderStructure.Model.ChapterList.XMlListRootName);
            Assert.Equal(new[] { "营业执照 EQ_BusinessLicense Chapters\\资信证明文件\\营业执照.docx", "近三年财务报告 EQ_FinancialReport Chapters\\资信证明文件\\财务报告.docx",
                "类似项目业绩 EQ_Achievements Chapters\\资信证明文件\\类似项目业绩.docx", "鲁班奖 EQ_Qualification_GJ_GCJX Chapters\\资信证明文件\\国家级工程建设奖项.docx" },
                saved.ChapterItems[0].SubItemList.Where(c => c.Title == "资信证明" || c.Title == "荣誉").SelectMany(c => c.SubItemList)
                    .Select(c => c.Title + " " + c.RelChapterType + " " + c.FilePath));
            Assert.True(File.Exists(Path.Combine(editPath, "Chapters", "资信证明文件", "财务报告.docx")), "资信证明's file");
            Assert.Contains("2025年度审计报告", new Aspose.Words.Document(Path.Combine(editPath, "Chapters", "资信证明文件", "财务报告.docx")).Range.Text);
            Assert.True(File.Exists(Path.Combine(editPath, "Chapters", "资信证明文件", "国家级工程建设奖项.docx")), "荣誉's file");
            Assert.True(File.Exists(Path.Combine(editPath, "Chapters", "资信证明文件", "类似项目业绩.docx")), "资信证明's new file");
            Func<IEnumerable<WELRITEC.TenderStructure.Model.ChapterItem>, IEnumerable<WELRITEC.TenderStructure.Model.ChapterItem>> all = null;
            all = items => items.SelectMany(c => new[] { c }.Concat(all(c.SubItemList ?? Enumerable.Empty<WELRITEC.TenderStructure.Model.ChapterItem>())));
            Assert.Empty(all(saved.ChapterItems).Select(c => c.FilePath)
                .Where(p => !string.IsNullOrEmpty(p) && !File.Exists(Path.Combine(editPath, p.Replace('\\', Path.DirectorySeparatorChar)))));
        }

        /// <summary>
        /// Job 2: on 项目信息 the project fields and a pack are filled; leaving with 项目名称 empty is refused with the
        /// form's own message, and the 数据检查 step names the required field still empty and refuses to go on to
        /// 签章; filled, the project information and the pack are saved in the edit folder and read back.
        /// </summary>
        [Fact]
        public void ProjectAndPackInfoWithARequiredFieldEmptyAreRefusedAndSavedWhenFilled()
        {
            MakeTemplate();
            string refused = null, checkRefused = null, stepRefused = null, passed = null;
            StartOnProjectInformation(
                frame =>
                {
                    Fill(frame, "tenderNo", "ZB-2026-029");
                    // 项目名称 cleared as a user clears it (the maker keeps the values of an earlier start in this test process).
                    Fill(frame, "tenderName", "");
                    ((Button)MainProgramTests.Find(frame, "btnAddPack")).PerformClick();
                    ObjectListViewEx.ObjectListView packs = (ObjectListViewEx.ObjectListView)MainProgramTests.Find(frame, "olvPack");
                    packs.Controls.OfType<TextBox>().Single().Text = "BD01";
                    packs.FinishCellEdit();
                    Type(packs, packs.GetItem(0), 2, "第一标段");
                    ClickChapter(frame, "招标公告");
                    return true;
                },
                frame => (refused = Told()) != null,
                frame =>
                {
                    Fill(frame, "tenderName", "示例办公楼工程");
                    ClickStep(frame, "lblCheckData");
                    return true;
                },
                frame =>
                {
                    if (!MainProgramTests.Find(frame, "pnlCheckData").Visible || Loading(frame))
                        return false;
                    checkRefused = MainProgramTests.Find(MainProgramTests.Find(frame, "pnlCheckData"), "lblTitle").Text;
                    ClickStep(frame, "lblSignature");
                    return true;
                },
                frame => (stepRefused = Answered()) != null,
                frame =>
                {
                    ClickStep(frame, "lblFileEdit");
                    return true;
                },
                frame =>
                {
                    if (!MainProgramTests.Find(frame, "pnlFileEdit").Visible || Loading(frame))
                        return false;
                    Fill(frame, "timeLimit", "90日历天");
                    ClickStep(frame, "lblCheckData");
                    return true;
                },
                frame =>
                {
                    if (!MainProgramTests.Find(frame, "pnlCheckData").Visible || Loading(frame))
                        return false;
                    ListView results = (ListView)MainProgramTests.Find(MainProgramTests.Find(frame, "pnlCheckData"), "lvCheckResult");
                    passed = results.Items[0].Text + " " + results.Items[0].SubItems[1].Text;
                    frame.Close();
                    return true;
                });
            Assert.Equal("请先录入项目名称和项目编号！", refused);
            Assert.Contains("项目信息【工期】未填写", checkRefused);
            Assert.Contains("项目信息【工期】未填写", stepRefused);
            Assert.Equal("项目信息 通过", passed);
            string edit = (string)Consts("EditPath").GetValue(null);
            string items = File.ReadAllText(Path.Combine(edit, "DataItems.xml"));
            Assert.Contains("示例办公楼工程", items);
            Assert.Contains("ZB-2026-029", items);
            Assert.Contains("90日历天", items);
            object packList = _maker.GetType("WELRITEC.BiddingFileMaker.FrmMainControl").GetProperty("Manager").GetValue(null)
                .GetType().GetMethod("GetPackListFromFile").Invoke(_maker.GetType("WELRITEC.BiddingFileMaker.FrmMainControl").GetProperty("Manager").GetValue(null), null);
            Assert.Equal(new[] { "BD01 第一标段" }, ((System.Collections.IEnumerable)packList).Cast<object>()
                .Select(p => p.GetType().GetProperty("PackCode").GetValue(p) + " " + p.GetType().GetProperty("PackName").GetValue(p)));
        }

        /// <summary>
        /// Three packs added on 项目信息, an edit of the second's code left with Escape, the first deleted (是) and one
        /// more added: the packs are numbered 1 to 3 again and each pack_N_code item holds its own pack's code.
        /// </summary>
        [Fact]
        public void DeletingTheFirstOfThreePacksRenumbersTheOthers()
        {
            MakeTemplate();
            ObjectListViewEx.ObjectListView packs = null;
            string numbers = null, codes = null;
            Action<Form, string> add = (frame, code) =>
            {
                ((Button)MainProgramTests.Find(frame, "btnAddPack")).PerformClick();
                packs.Controls.OfType<TextBox>().Single().Text = code;
                packs.FinishCellEdit();
            };
            StartOnProjectInformation(
                frame =>
                {
                    packs = (ObjectListViewEx.ObjectListView)MainProgramTests.Find(frame, "olvPack");
                    add(frame, "BD01");
                    add(frame, "BD02");
                    add(frame, "BD03");
                    packs.EditSubItem(packs.GetItem(1), 1);
                    packs.Controls.OfType<TextBox>().Single().Text = "BD09";
                    packs.CancelCellEdit();
                    // The 删除 of the first row's operate column.
                    ObjectListViewEx.CellClickEventArgs click = new ObjectListViewEx.CellClickEventArgs();
                    typeof(ObjectListViewEx.CellEventArgs).GetProperty("Item").SetValue(click, packs.GetItem(0));
                    typeof(ObjectListViewEx.CellEventArgs).GetProperty("HitTest").SetValue(click,
                        new ObjectListViewEx.OlvListViewHitTestInfo(packs.GetItem(0), null, ObjectListViewEx.HitTestLocation.UserDefined, 6, packs) { UserData = 1 });
                    Control info = packs;
                    while (info.GetType().Name != "FrmPrjInfo")
                        info = info.Parent;
                    frame.BeginInvoke(new MethodInvoker(() => info.GetType().GetMethod("olvPack_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(info, new object[] { packs, click })));
                    return true;
                },
                frame => Answered() != null,
                frame =>
                {
                    add(frame, "BD04");
                    object manager = _maker.GetType("WELRITEC.BiddingFileMaker.FrmMainControl").GetProperty("Manager").GetValue(null);
                    numbers = string.Join(" ", ((System.Collections.IEnumerable)manager.GetType().GetProperty("PackList").GetValue(manager)).Cast<object>()
                        .Select(p => p.GetType().GetProperty("PackNumber").GetValue(p)));
                    object items = manager.GetType().GetProperty("DataItemList").GetValue(manager);
                    codes = string.Join(" ", ((System.Collections.IEnumerable)items.GetType().GetProperty("ItemList").GetValue(items)).Cast<object>()
                        .Where(i => System.Text.RegularExpressions.Regex.IsMatch(Id(i), "^pack_\\d+_code$")).Select(i => Id(i) + "=" + i.GetType().GetProperty("DataItemValue").GetValue(i)).OrderBy(t => t));
                    frame.Close();
                    return true;
                });
            // A later start in this process keeps the lots flag as this one left it.
            _maker.GetType("WELRITEC.BiddingFileMaker.Common.Consts").GetField("IsPack").SetValue(null, false);
            Assert.Equal("1 2 3", numbers);
            Assert.Equal("pack_1_code=BD02 pack_2_code=BD03 pack_3_code=BD04", codes);
        }

        /// <summary>
        /// The bulletin's values that the maker writes into its data items (157's queryAllBulletinInfo): a field that lies
        /// between two lists of the bulletin is kept, each list read as empty text and the packs read in full.
        /// </summary>
        [Fact]
        public void TheBulletinsValuesKeepTheFieldsBetweenItsLists()
        {
            _env._server.Register(request => PlatformServer.Reply.Ok(Newtonsoft.Json.Linq.JObject.Parse("{\"tenderName\":\"示例办公楼工程\","
                + "\"queryAllBulletinPackInfoVos\":[{\"packName\":\"第一标段\"}],\"bidOpenAddr\":\"示例市公共资源交易中心\",\"attachmentList\":[]}")), "queryAllBulletinInfo");
            WELRITEC.BiddingService.Model.QueryAllBulletinInfoVo bulletin;
            string error = "";
            Dictionary<string, string> values = WELRITEC.BiddingService.BiddingServiceFactory.GetBiddingService().QueryAllBulletinInfo("T1", "B1", out bulletin, ref error);
            Assert.NotNull(values);
            Assert.Equal("示例市公共资源交易中心", values["bidOpenAddr"]);
            Assert.Equal("", values["attachmentList"]);
            Assert.Equal("第一标段", bulletin.QueryAllBulletinPackInfoVoList.Single().PackName);
        }

        /// <summary>
        /// The download's progress window (FrmProcessBar) stopped right after it was started closes, and its thread ends.
        /// </summary>
        [Fact]
        public void TheProgressWindowStoppedRightAfterItsStartCloses()
        {
            Type bar = _maker.GetType("WELRITEC.BiddingFileMaker.Views.Template.FrmProcessBar");
            bar.GetMethod("StartShow").Invoke(null, null);
            bar.GetMethod("StopShow").Invoke(null, null);
            Thread thread = (Thread)bar.GetField("splashThread").GetValue(null);
            bool ended = thread.Join(TimeSpan.FromSeconds(10));
            Form shown = (Form)MainProgramTests.Field(bar, "instance");
            if (!ended && shown != null && shown.IsHandleCreated)
                shown.Invoke(new MethodInvoker(shown.Close));
            Assert.True(ended, "the progress window is still open");
        }

        /// <summary>
        /// Packing the document (Zipfiles) when its item price index is an empty file: the package is made without
        /// the item price files, not given up.
        /// </summary>
        [Fact]
        public void PackingSkipsAnEmptyItemPriceIndex()
        {
            string edit = Path.Combine(_env._root, "edit");
            Directory.CreateDirectory(Path.Combine(edit, "Chapters"));
            Directory.CreateDirectory(Path.Combine(edit, "BidOpeningList"));
            File.WriteAllText(Path.Combine(edit, "Chapters", "TenderStruct.xml"), "<chapterList />");
            File.WriteAllText(Path.Combine(edit, "BidPriceTableIndex.xml"), "<BidPriceTableInfoList />");
            File.WriteAllText(Path.Combine(edit, "ItemizedPriceTableIndex.xml"), "");
            string kept = (string)Consts("EditPath").GetValue(null);
            Consts("EditPath").SetValue(null, edit);
            try
            {
                object manager = _maker.GetType("WELRITEC.BiddingFileMaker.FrmMainControl").GetProperty("Manager").GetValue(null);
                string zip = (string)manager.GetType().GetMethod("Zipfiles").Invoke(manager, new object[] { "BiddingFile.zip" });
                Assert.True(File.Exists(zip), "package: " + zip);
            }
            finally
            {
                Consts("EditPath").SetValue(null, kept);
            }
        }
    }
}
