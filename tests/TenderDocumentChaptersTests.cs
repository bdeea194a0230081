using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObjectListViewEx;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Issue 29 job 3 in the tender document maker 167: a template (chosen in its library, as job 1) with a Word chapter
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
                () => frame() != null && !frame().Controls.Find("pnlLoading", true)[0].Visible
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
                frame.Close();
                return true;
            });
            Assert.Contains("120日历天", shown);
            Assert.Equal(Path.Combine(EditPath, "招标公告.docx"), docx);
            Assert.Equal("120日历天", BookmarkText(docx, "gxebd_constructionPeriod_1"));
        }
    }
}
