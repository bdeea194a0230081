using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Aspose.Words;
using ObjectListViewEx;
using WELRITEC.BiddingTemplateMaker.Controls;
using WELRITEC.BiddingTemplateMakerNew;
using WELRITEC.FrmMessageBox;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.TenderStructure.Model;
using Xunit;
using M = Enterprise.Tests.MainProgramTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// The template maker's formats: the 投标文件格式 chapter (name TenderDocument) of the template's
    /// FileNavigation.xml opens the format frame (FrmBiddingFileFormatFrame) on its 投标文档结构 tab, 134's FrmTenderStruct
    /// over the template's Chapters\TenderStruct.xml; leaving the chapter saves the structure.
    /// </summary>
    public class TemplateMakerFormatTests : IDisposable
    {
        private readonly MainProgramTests _env = new MainProgramTests();
        private readonly string _template;

        public TemplateMakerFormatTests()
        {
            // Each start of the tool is a process of its own: the manager it keeps (with the navigation it read) goes with it.
            typeof(FrmFrame).Assembly.GetType("WELRITEC.BiddingTemplateMakerNew.FrmMainControl").GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            _template = Path.Combine(_env._work, "BiddingFile", "BF1");
            Directory.CreateDirectory(Path.Combine(_template, "Chapters", "TenderDocument"));
            File.WriteAllText(Path.Combine(_template, "SingleFileBaseInfo.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><templateList><template><id>BF1</id>"
                + "<name>范本甲</name><TemplateCode>BiddingFile</TemplateCode><isBiddingDocStruVisble>true</isBiddingDocStruVisble></template></templateList>");
            File.WriteAllText(Path.Combine(_template, "FileNavigation.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><chapterList>"
                + Chapter("c1", "userDefinedChapter_c1", "招标公告", "c1.docx") + Chapter("td", "TenderDocument", "投标文件格式", "TenderDocument\\投标文件格式.docx")
                + Chapter("ev", "BidEvaluation", "评标办法", "评标办法.docx") + "</chapterList>");
            File.WriteAllText(Path.Combine(_template, "EvaluationFactors.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><PrjEvalFactors><packEvalFactorList><packEvalFactors>"
                + "<PackId>P1</PackId><packCode>01</packCode><packName>一标段</packName><complianceFactors><factor><id>C1</id><name>营业执照</name>"
                + "<evalContent>符合,不符合</evalContent></factor></complianceFactors></packEvalFactors></packEvalFactorList></PrjEvalFactors>");
            foreach (string[] doc in new[] { new[] { "c1.docx", "第一章 招标公告" }, new[] { "TenderDocument\\投标文件格式.docx", "第六章 投标文件格式" }, new[] { "评标办法.docx", "第三章 评标办法" } })
            {
                Document document = new Document();
                new DocumentBuilder(document).Writeln(doc[1]);
                document.Save(Path.Combine(_template, "Chapters", doc[0].Replace('\\', Path.DirectorySeparatorChar)));
            }
            File.WriteAllText(Path.Combine(_template, "Chapters", "TenderStruct.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><chapterList>"
                + Item("b", "01", "商务标", "Business", "1", "", Item("b1", "01", "投标函", "TenderLetter", "2", "b"))
                + Item("t", "02", "技术标", "Technology", "1", "", Item("t1", "02", "施工组织设计", "ConstructionDesign", "2", "t")) + "</chapterList>");
        }

        public void Dispose()
        {
            _env.Dispose();
        }

        private static string Chapter(string id, string name, string title, string file)
        {
            return $"<chapter><id>{id}</id><name>{name}</name><title>{title}</title><chapterType>docx</chapterType>"
                + $"<filePath>Chapters\\{file}</filePath><level>1</level><parentId>{id}</parentId></chapter>";
        }

        /// <summary>
        /// A structure item as the structure dialog writes one (a level-2 item has a file under Chapters\TenderDocument), to be answered (Y).
        /// </summary>
        private static string Item(string id, string type, string title, string rel, string level, string parent, string items = "")
        {
            string file = level == "2" ? $"Chapters\\TenderDocument\\{title}.docx" : "";
            return $"<chapter><id>{id}</id><name>{title}</name><title>{title}</title><tenderSection>{title}</tenderSection><chapterType>{type}</chapterType>"
                + $"<filePath>{file}</filePath><parentId>{parent}</parentId><level>{level}</level><canEditor>Y</canEditor><isNeedResponse>Y</isNeedResponse>"
                + $"<relChapterType>{rel}</relChapterType><chapterList>{items}</chapterList></chapter>";
        }

        /// <summary>
        /// Starts the tool (039's Program.Main with the parameters the library screen's 编辑 gives), runs the steps on its
        /// window's thread, closes it (确定要退出工具？ answered 是) and waits for its end.
        /// </summary>
        private void RunTool(Action<FrmFrame> steps)
        {
            string args = MaterialsTemplateController.Manager.GetTemplateToolParaStr(_template, "招标文件", "BiddingFile", "", "", "货物类", "B", "BF1", "true", "") + "&name=范本甲";
            MethodInfo main = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WELRITEC.BiddingTemplateMaker.exe"))
                .GetType("WELRITEC.BiddingTemplateMakerNew.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Exception failed = null, error = null;
            Thread tool = new Thread(() =>
            {
                try { main.Invoke(null, new object[] { new[] { args } }); }
                catch (Exception e) { failed = e; }
            });
            tool.SetApartmentState(ApartmentState.STA);
            tool.IsBackground = true;
            tool.Start();
            FrmFrame frame = null;
            Assert.True(SpinWait.SpinUntil(() =>
            {
                // The list changes while the tool's thread opens its windows.
                try { return (frame = Application.OpenForms.OfType<FrmFrame>().FirstOrDefault(f => f.Visible && !f.IsDisposed)) != null || failed != null; }
                catch (InvalidOperationException) { return false; }
            }, 60000),
                "the template maker did not open: " + failed + UiThread.OpenWindows());
            IAsyncResult done = frame.BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    steps(frame);
                    using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 300 })
                    {
                        answer.Tick += (o, ev) => { FrmMessage box = M.Open<FrmMessage>(); if (box != null) ((Button)M.Find(box, "btOk")).PerformClick(); };
                        answer.Start();
                        frame.Close();
                    }
                }
                catch (Exception e) { error = e; frame.Dispose(); }
            }));
            bool stepsEnded = done.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(150));
            if (!tool.Join(TimeSpan.FromSeconds(stepsEnded ? 20 : 1)))
            {
                tool.Abort();
                tool.Join(TimeSpan.FromSeconds(20));
                throw new TimeoutException("the template maker did not end; open windows: " + UiThread.OpenWindows() + "; " + error);
            }
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Opens the navigation's chapter of that title as a click does (the frame switches on its own thread) and waits
        /// for the format frame's structure tree to list the structure.
        /// </summary>
        private static TreeListView OpenFormats(FrmFrame frame)
        {
            List<NavigationUserControl> navs = (List<NavigationUserControl>)M.Field(frame, "_navigationUserControls");
            Assert.True(navs.Any(n => n.Title == "投标文件格式"), string.Join(",", navs.Select(n => n.Title)) + File.ReadAllText(Path.Combine(FrmFrame._startUpPath, "FileNavigation.xml")));
            NavigationUserControl nav = navs.First(n => n.Title == "投标文件格式");
            UiThread.Raise(nav, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            TreeListView tree = null;
            Assert.True(UiThread.PumpUntil(() => (tree = frame.FrmTenderStructureFrame?._frmTenderStruct?.Controls.Find("olvTenderStructListTree", true).FirstOrDefault() as TreeListView)?.Visible == true
                && tree.GetItemCount() >= 2, 30000), "the format chapter's structure: " + tree?.GetItemCount());
            return tree;
        }

        /// <summary>
        /// The 评标办法 chapter (name BidEvaluation) opens on its 评审指标 tab: 130's indicator editor over the template's
        /// factors (营业执照).
        /// </summary>
        [Fact]
        public void TheEvaluationChapterOpensOnItsIndicators()
        {
            RunTool(frame =>
            {
                NavigationUserControl nav = ((List<NavigationUserControl>)M.Field(frame, "_navigationUserControls")).First(n => n.Title == "评标办法");
                UiThread.Raise(nav, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.True(UiThread.PumpUntil(() => frame.FrmEvluationMethodInstance?._frmMain?.Visible == true
                    && ((TreeListView)M.Find(frame.FrmEvluationMethodInstance._frmMain, "tvComplianceFactors")).GetItemCount() == 1, 30000), "the evaluation chapter's indicators");
            });
        }

        /// <summary>
        /// 检查数据 on a Word document with the format's location bookmark but no structure table: the location passes,
        /// the structure table is reported missing.
        /// </summary>
        [Fact]
        public void TheTemplateCheckReportsAMissingStructureTableBesideItsLocation()
        {
            UiThread.Run(() =>
            {
                Microsoft.Office.Interop.Word.Document document = new Microsoft.Office.Interop.Word.Document();
                document.Bookmarks.Add("gxebdItem_submitDocStruct");
                using (FrmCheckData check = new FrmCheckData(document))
                {
                    check.Show();
                    Assert.Equal("检测通过", M.Find(check, "lblLocationBookmarksMsg").Text);
                    Assert.Equal("文档中没有找到投标文档结构表", M.Find(check, "lblDocumentStructureMsg").Text);
                }
            });
        }

        private static ChapterItem Technical(TreeListView tree)
        {
            return tree.Objects.Cast<ChapterItem>().Single(c => c.Title == "技术标");
        }

        /// <summary>
        /// The tool opens the 投标文件格式 chapter on its 投标文档结构 tab with the template's structure; 技术标's 是否投标响应
        /// unticked (its item too) and the chapter left for 招标公告: TenderStruct.xml holds both as not answered. The tool
        /// closed and opened again on the template: the chapter shows 技术标 unticked, 商务标 still ticked; its 投标文档文本 tab
        /// opens the format document in the Word editor.
        /// </summary>
        [Fact]
        public void ATenderStructuresResponseUntickedIsSavedWhenTheFormatChapterIsLeftAndReadBackOnReopening()
        {
            string saved = Path.Combine(_template, "Chapters", "TenderStruct.xml");
            RunTool(frame =>
            {
                TreeListView tree = OpenFormats(frame);
                Assert.True(Technical(tree).IsNeedResponseCheck);
                OLVColumn response = tree.Columns.Cast<OLVColumn>().First(c => c.Text == "是否投标响应");
                int row = Enumerable.Range(0, tree.GetItemCount()).First(i => tree.GetModelObject(i) == Technical(tree));
                // The response box of 技术标's row clicked.
                typeof(ObjectListView).GetMethod("ToggleSubItemCheck", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { tree.GetItem(row), response.Index });
                Assert.False(Technical(tree).IsNeedResponseCheck);

                NavigationUserControl notice = ((List<NavigationUserControl>)M.Field(frame, "_navigationUserControls")).First(n => n.Title == "招标公告");
                UiThread.Raise(notice, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.True(UiThread.PumpUntil(() => File.ReadAllText(saved).Contains("<isNeedResponse>N</isNeedResponse>"), 30000), File.ReadAllText(saved));
                UiThread.Pump(1000);
            });
            ChapterList written = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<ChapterList>(saved, ChapterList.XMlListRootName);
            Assert.Equal(new[] { "商务标:Y", "投标函:Y", "技术标:N", "施工组织设计:N" },
                written.ChapterItems.SelectMany(c => new[] { c }.Concat(c.SubItemList)).Select(c => c.Title + ":" + c.IsNeedResponse));

            RunTool(frame =>
            {
                TreeListView tree = OpenFormats(frame);
                Assert.False(Technical(tree).IsNeedResponseCheck);
                Assert.True(tree.Objects.Cast<ChapterItem>().Single(c => c.Title == "商务标").IsNeedResponseCheck);
                // 投标文档文本: the format chapter's Word document in the Word editor (it hung when loaded on the loader's thread).
                UiThread.Raise(M.Find(frame.FrmTenderStructureFrame, "lblTenderStructureText"), "OnClick", EventArgs.Empty);
                Assert.True(UiThread.PumpUntil(() => frame.FrmMain?.Parent == M.Find(frame.FrmTenderStructureFrame, "pnlBiddingFile")
                    && !frame.FrmTenderStructureFrame.pnlLoading.Visible, 30000), "the format document's editor");
            });
        }
    }
}
