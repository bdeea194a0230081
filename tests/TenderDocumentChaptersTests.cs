using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The tender document maker 167: a template (chosen in its library) with a Word chapter
    /// and the evaluation-method chapter; the Word chapter's data item filled, the indicators and a price formula edited.
    /// </summary>
    public class TenderDocumentChaptersTests : IDisposable
    {
        private readonly BidOpeningListTests _start = new BidOpeningListTests();
        private readonly Assembly _maker = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WELRITEC.BiddingFileMaker.exe"));

        public void Dispose()
        {
            _start.Dispose();
        }

        private string Root => ((MainProgramTests)MainProgramTests.Field(_start, "_env"))._root;

        /// <summary>
        /// The template: 项目信息, 招标公告 (a Word chapter whose data item 工期 has a bookmark) and 评标办法.
        /// </summary>
        private void MakeTemplate()
        {
            string templates = Path.Combine(Root, "templates");
            string content = Path.Combine(Root, "content");
            Directory.CreateDirectory(templates);
            Directory.CreateDirectory(content);
            File.WriteAllText(Path.Combine(content, "FileNavigation.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><chapterList>" +
                "<chapter><id>1</id><name>ProjectBasicInfo</name><title>项目信息</title><chapterType>xml</chapterType><level>1</level><index>1</index></chapter>" +
                "<chapter><id>2</id><name>BidAnnouncement</name><title>招标公告</title><chapterType>doc</chapterType><filePath>招标公告.docx</filePath><level>1</level><index>2</index></chapter>" +
                "<chapter><id>3</id><name>BidEvaluation</name><title>评标办法</title><chapterType>doc</chapterType><filePath>评标办法.docx</filePath><level>1</level><index>3</index></chapter>" +
                "</chapterList>", System.Text.Encoding.UTF8);
            foreach (string name in new[] { "招标公告", "评标办法" })
            {
                Aspose.Words.Document doc = new Aspose.Words.Document();
                Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
                builder.StartBookmark("gxe");
                builder.Write(name + " 工期：");
                builder.EndBookmark("gxe");
                builder.StartBookmark("gxebd_constructionPeriod_1");
                builder.Write("90日历天");
                builder.EndBookmark("gxebd_constructionPeriod_1");
                doc.Variables.Add("DataItemList", "<dataItemList><dataItem><id>constructionPeriod</id><name>工期</name><value>90日历天</value><type>text</type><dataType>string</dataType></dataItem></dataItemList>");
                doc.Save(Path.Combine(content, name + ".docx"));
            }
            string factors = "<?xml version=\"1.0\" encoding=\"utf-8\"?><PrjEvalFactors><packEvalFactorList><packEvalFactors>" +
                "<PackId>P1</PackId><packCode>01</packCode><packName>一标段</packName><evalMethod>00</evalMethod><complianceFactors><factor><id>C1</id><code>C1</code>" +
                "<name>营业执照</name><evalContent>符合,不符合</evalContent></factor></complianceFactors></packEvalFactors></packEvalFactorList></PrjEvalFactors>";
            File.WriteAllText(Path.Combine(content, "EvaluationFactors.xml"), factors);
            // The indicators as the template was finished with (the tool copies them there when it packs a document): the
            // tool takes them again when the project's number or name changes.
            Directory.CreateDirectory(Path.Combine(content, "Chapters"));
            File.WriteAllText(Path.Combine(content, "Chapters", "EvaluationIndex.xml"), factors);
            System.IO.Compression.ZipFile.CreateFromDirectory(content, Path.Combine(templates, "房建施工招标文件范本.ezb"));
            _maker.GetType("WELRITEC.BiddingFileMaker.Common.Consts").GetProperty("TemplatePath").SetValue(null, templates + Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// 167 from its Program.Main: the licence refused (确定), the template chosen in the library, then the steps on its main window.
        /// </summary>
        private void Start(params Func<Form, bool>[] steps)
        {
            MakeTemplate();
            MethodInfo main = _maker.GetType("WELRITEC.BiddingFileMaker.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Func<Form> frame = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmFrame");
            Func<bool>[] all = new Func<bool>[]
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
                    Control tile = library?.Controls.Find("flowLayoutPnlBlank", true)[0].Controls.Cast<Control>().FirstOrDefault(c => c.GetType().Name == "CtrlTemplateItem");
                    if (tile == null)
                        return false;
                    UiThread.Raise(tile, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                    return true;
                },
                () => frame() != null && !frame().Controls.Find("pnlLoading", true)[0].Visible,
                () =>
                {
                    // 项目信息 is left only with 项目名称 and 招标编号 filled (the form's own check).
                    if (frame().Controls.Find("ItemListTree", true).Length == 0)
                        return false;
                    TenderDocumentMakerTests.Fill(frame(), "tenderName", "示例办公楼工程");
                    TenderDocumentMakerTests.Fill(frame(), "tenderNo", "ZB-2026-029");
                    return true;
                }
            }.Concat(steps.Select(s => (Func<bool>)(() => frame() != null && s(frame())))).ToArray();
            int next = 0;
            Exception error = null;
            DateTime giveUp = DateTime.Now.AddSeconds(120);
            try
            {
                UiThread.Run(() =>
                {
                    // The steps in turn, each once its window is there; a failed step (or the time out) ends the tool.
                    Timer timer = new Timer { Interval = 300 };
                    timer.Tick += (sender, e) =>
                    {
                        try
                        {
                            if (next < all.Length && all[next]())
                                next++;
                            if (next == all.Length)
                                timer.Stop();
                            else if (DateTime.Now > giveUp)
                                throw new TimeoutException(UiThread.OpenWindows());
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                            timer.Stop();
                            Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                            frame()?.Close();
                        }
                    };
                    timer.Start();
                    main.Invoke(null, new object[] { new string[0] });
                    timer.Dispose();
                });
            }
            finally
            {
                Process updater = (Process)MainProgramTests.Field(_maker.GetType("WELRITEC.BiddingFileMaker.Program"), "AppUpdateProcess");
                if (updater != null && !updater.HasExited)
                    updater.Kill();
            }
            if (error != null)
                throw new Exception("step " + next + " failed: " + error.Message, error);
            Assert.Equal(all.Length, next);
        }

        /// <summary>
        /// A click on the chapter of that title in the frame's chapter menu.
        /// </summary>
        private static bool Chapter(Form frame, string title)
        {
            Control item = frame.Controls.Find("pnlNavigation", true)[0].Controls.Cast<Control>()
                .First(c => (string)c.GetType().GetProperty("Title").GetValue(c) == title);
            UiThread.Raise(item, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            return true;
        }

        /// <summary>
        /// The tool's passing note (108's FrmMessage.Show, which closes itself) says the text.
        /// </summary>
        private static bool Note(string text)
        {
            return Application.OpenForms.OfType<SkinForm.Utils.FrmAutoCloseInformation>().Any(f => f.Info == text);
        }

        private string EditPath => (string)_maker.GetType("WELRITEC.BiddingFileMaker.Common.Consts").GetProperty("EditPath").GetValue(null);

        private static string BookmarkText(string file, string name)
        {
            return new Aspose.Words.Document(file).Range.Bookmarks[name].Text;
        }

        /// <summary>
        /// (a) 工期 filled in 项目信息; the Word chapter 招标公告 opened in the editor (FrmEdit) shows it in its bookmark;
        /// 保存文件 saves the chapter, which reads back with the value.
        /// </summary>
        [Fact]
        public void AWordChaptersDataItemFilledInTheProjectInformationIsSavedInTheChapter()
        {
            string docx = null, shown = null;
            Start(frame =>
            {
                TreeListView tree = (TreeListView)frame.Controls.Find("ItemListTree", true)[0];
                object item = tree.Objects.Cast<object>().SelectMany(o => new[] { o }.Concat(tree.ChildrenGetter(o).Cast<object>()))
                    .FirstOrDefault(o => Convert.ToString(o.GetType().GetProperty("DataItemName").GetValue(o)) == "工期");
                if (item == null)
                    return false;
                tree.StartCellEdit(tree.GetItem(tree.IndexOf(item)), 1);
                ((TextBox)tree.Controls.OfType<TextBox>().Single()).Text = "120日历天";
                tree.FinishCellEdit();
                return Chapter(frame, "招标公告");
            },
            frame =>
            {
                Control edit = frame.Controls.Find("pnlExFileEdit", true)[0];
                object editor = frame.GetType().GetProperty("FrmEditInstance").GetValue(frame);
                if (frame.Controls.Find("pnlLoading", true)[0].Visible || !(bool)MainProgramTests.Field(editor, "isSuccessOpened"))
                    return false;
                docx = (string)editor.GetType().GetProperty("currentFileFullName").GetValue(editor);
                shown = ((Comm.Controls.Office.ExOffice)MainProgramTests.Field(editor, "officeEditor")).ActiveDocument.Content.Text;
                Button save = (Button)MainProgramTests.Find((Control)editor, "btnSave");
                frame.BeginInvoke(new MethodInvoker(save.PerformClick));
                return true;
            },
            frame => Note("保存成功"),
            frame =>
            {
                if (!MainProgramTests.InMainLoop())
                    return false;
                frame.Close();
                return true;
            });
            Assert.Contains("120日历天", shown);
            Assert.Equal(Path.Combine(EditPath, "招标公告.docx"), docx);
            Assert.Equal("120日历天", BookmarkText(docx, "gxebd_constructionPeriod_1"));
        }

        /// <summary>
        /// 130's indicator editor as the 评标办法 chapter shows it (its 评审指标 tab), once loaded.
        /// </summary>
        private static FrmMain Indicators(Form frame)
        {
            object page = frame.GetType().GetProperty("FrmEvluationMethodInstance").GetValue(frame);
            FrmMain main = (FrmMain)MainProgramTests.Field(page, "_frmMain");
            return main == null || !main.Visible || frame.Controls.Find("pnlLoading", true)[0].Visible ? null : main;
        }

        private static string[] Names(Control main, string tree)
        {
            TreeListView tv = (TreeListView)MainProgramTests.Find(main, tree);
            return (tv.Objects ?? new Factor[0]).Cast<Factor>().Select(f => (string)f.Name).ToArray();
        }

        private static Func<Form, bool> On<T>(Action<T> work) where T : Form
        {
            return frame =>
            {
                T shown = MainProgramTests.Open<T>();
                if (shown == null)
                    return false;
                shown.BeginInvoke(new Action(() => work(shown)));
                return true;
            };
        }

        /// <summary>
        /// (b) 评标办法: in 评审指标 a compliance indicator added and named; 评审步骤 (130's step editor) with 签到 added;
        /// back in 评审指标 and after leaving the chapter both are saved in the edit folder and read back.
        /// </summary>
        [Fact]
        public void AnIndicatorAndAStepAddedInTheEvaluationChapterAreSavedAndReadBack()
        {
            string[] read = null;
            FrmESMain steps = null;
            Start(frame => Chapter(frame, "评标办法"),
            frame =>
            {
                FrmMain main = Indicators(frame);
                if (main == null || !Names(main, "tvComplianceFactors").SequenceEqual(new[] { "营业执照" }))
                    return false;
                UiThread.Raise(MainProgramTests.Find(main, "lblAddRoot"), "OnClick", EventArgs.Empty);
                TextBox name = (TextBox)MainProgramTests.Find(main, "tbCName");
                name.Text = "ISO9001质量体系认证";
                UiThread.Raise(name, "OnValidated", EventArgs.Empty);
                UiThread.Raise(MainProgramTests.Find(main, "btnComplianceFOK"), "OnClick", EventArgs.Empty);
                Assert.True(MainProgramTests.Find(frame, "pnlSteps").Visible, "评审步骤 shown");
                UiThread.Raise(MainProgramTests.Find(frame, "lblSteps"), "OnClick", EventArgs.Empty);
                return true;
            },
            frame =>
            {
                steps = frame.Controls.Find("pnlExContent", true).SelectMany(p => p.Controls.OfType<FrmESMain>()).FirstOrDefault();
                if (steps == null)
                    return false;
                Control signIn = MainProgramTests.Find(steps, "fpnlTool").Controls.Cast<Control>().First(c => c.Text.Trim() == "签到");
                frame.BeginInvoke(new Action(() => UiThread.Raise(signIn, "OnClick", EventArgs.Empty)));
                return true;
            },
            On<FrmSignIn>(dialog => UiThread.Raise(MainProgramTests.Find(dialog, "btnSave"), "OnClick", EventArgs.Empty)),
            frame =>
            {
                if (MainProgramTests.Open<FrmSignIn>() != null)
                    return false;
                UiThread.Raise(MainProgramTests.Find(frame, "lblProjectInfomation2"), "OnClick", EventArgs.Empty);
                return Chapter(frame, "项目信息");
            },
            frame => frame.Controls.Find("pnlExPrjInfomation", true)[0].Visible && Chapter(frame, "评标办法"),
            frame =>
            {
                FrmMain main = Indicators(frame);
                if (main == null || !MainProgramTests.InMainLoop())
                    return false;
                read = Names(main, "tvComplianceFactors");
                frame.Close();
                return true;
            });
            string edit = EditPath;
            Assert.Equal(new[] { "营业执照", "ISO9001质量体系认证" }, read);
            Assert.Contains("ISO9001质量体系认证", File.ReadAllText(Path.Combine(edit, "EvaluationFactors.xml")));
            Assert.Equal(new[] { EvalStepType.签到 }, EvalStepPack.DeserializerFromFile(Path.Combine(edit, "EvaluationSteps.xml")).Single().EvalStepList.Select(s => s.StepType));
        }

        /// <summary>
        /// (b2) 评标办法: 签到 added in 评审步骤, the chapter left from that tab and opened again; the step is saved.
        /// </summary>
        [Fact]
        public void AStepLeftOpenWhenTheEvaluationChapterIsLeftIsSavedOnTheReturn()
        {
            object first = null;
            Func<Form, object> stepsForm = frame => MainProgramTests.Field(frame.GetType().GetProperty("FrmEvluationMethodInstance").GetValue(frame), "_frmESMain");
            Start(frame => Chapter(frame, "评标办法"),
            frame =>
            {
                if (Indicators(frame) == null)
                    return false;
                UiThread.Raise(MainProgramTests.Find(frame, "lblSteps"), "OnClick", EventArgs.Empty);
                first = stepsForm(frame);
                Control signIn = MainProgramTests.Find((Control)first, "fpnlTool").Controls.Cast<Control>().First(c => c.Text.Trim() == "签到");
                frame.BeginInvoke(new Action(() => UiThread.Raise(signIn, "OnClick", EventArgs.Empty)));
                return true;
            },
            On<FrmSignIn>(dialog => UiThread.Raise(MainProgramTests.Find(dialog, "btnSave"), "OnClick", EventArgs.Empty)),
            frame => MainProgramTests.Open<FrmSignIn>() == null && Chapter(frame, "项目信息"),
            frame => frame.Controls.Find("pnlExPrjInfomation", true)[0].Visible && Chapter(frame, "评标办法"),
            frame =>
            {
                if (stepsForm(frame) == first || frame.Controls.Find("pnlLoading", true)[0].Visible || !MainProgramTests.InMainLoop())
                    return false;
                frame.Close();
                return true;
            });
            string saved = Path.Combine(EditPath, "EvaluationSteps.xml");
            Assert.True(File.Exists(saved), "EvaluationSteps.xml saved");
            Assert.Equal(new[] { EvalStepType.签到 }, EvalStepPack.DeserializerFromFile(saved).Single().EvalStepList.Select(s => s.StepType));
        }

        /// <summary>
        /// (c) 评标办法, 价格评审 (the price indicators): a price indicator added, its 价格公式 set in 130's formula window
        /// (FrmPriceFormulaRALVOBEX, 确定); leaving the chapter saves it with the formula, which reads back on the return.
        /// </summary>
        [Fact]
        public void APriceIndicatorsFormulaIsSetSavedAndReadBack()
        {
            string summary = null, read = null;
            Start(frame => Chapter(frame, "评标办法"),
            frame =>
            {
                FrmMain main = Indicators(frame);
                if (main == null)
                    return false;
                UiThread.Raise(MainProgramTests.Find(main, "btnPriceFactors"), "OnClick", EventArgs.Empty);
                UiThread.Raise(MainProgramTests.Find(main, "lblAddRoot"), "OnClick", EventArgs.Empty);
                TextBox name = (TextBox)MainProgramTests.Find(main, "tbPName");
                name.Text = "投标报价";
                UiThread.Raise(name, "OnValidated", EventArgs.Empty);
                Control formula = MainProgramTests.Find(main, "lb_priceFormula");
                frame.BeginInvoke(new Action(() => UiThread.Raise(formula, "OnClick", EventArgs.Empty)));
                return true;
            },
            On<FrmPriceFormulaRALVOBEX>(dialog => ((Button)MainProgramTests.Field(dialog, "btn_ok")).PerformClick()),
            frame =>
            {
                if (MainProgramTests.Open<FrmPriceFormulaRALVOBEX>() != null)
                    return false;
                summary = MainProgramTests.Find(Indicators(frame), "rtb_priceFormula").Text;
                return Chapter(frame, "项目信息");
            },
            frame => frame.Controls.Find("pnlExPrjInfomation", true)[0].Visible && Chapter(frame, "评标办法"),
            frame =>
            {
                FrmMain main = Indicators(frame);
                if (main == null || Names(main, "tvPriceFactors").Length == 0 || !MainProgramTests.InMainLoop())
                    return false;
                read = MainProgramTests.Find(main, "rtb_priceFormula").Text;
                frame.Close();
                return true;
            });
            Assert.False(string.IsNullOrWhiteSpace(summary));
            Assert.Equal(summary, read);
            string saved = File.ReadAllText(Path.Combine(EditPath, "EvaluationFactors.xml"));
            Assert.Contains("投标报价", saved);
            Assert.Contains("<priceFormula>", saved);
        }
    }
}
