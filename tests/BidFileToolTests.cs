using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aspose.Words;
using UglyToad.PdfPig;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileMakingTool;
using WELRITEC.BidFileMakingTool.Controller;
using WELRITEC.FillBidFile.Controls;
using WELRITEC.FillBidFile.View;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The bid-file making tool's fill editor (244, "MiniTemplate"): a chapter whose bidding file
    /// is a Word document with data-item bookmarks, opened from the builder's tree of the tool.
    /// </summary>
    public class BidFileToolTests : IDisposable
    {
        private readonly string _project = Path.Combine(Path.GetTempPath(), "bidfill-" + Guid.NewGuid().ToString("N"), "S1") + Path.DirectorySeparatorChar;
        private readonly byte[][] _settings = BidFileStepsTests.SettingFiles.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToArray();

        public BidFileToolTests()
        {
            Directory.CreateDirectory(_project);
            File.WriteAllText(Path.Combine(_project, "DocProps.xml"), "<docProps><StageType>00</StageType></docProps>");
            // The letter: its fields are bookmarks <prefix>_<data item>_<n>, its data items the document variable DataItemList.
            Document doc = new Document();
            DocumentBuilder builder = new DocumentBuilder(doc);
            foreach (string item in new[] { "bidderName", "projectLeader", "staffTable" })
            {
                builder.Write(item + ": ");
                builder.StartBookmark("gxebd_" + item + "_1");
                builder.EndBookmark("gxebd_" + item + "_1");
                builder.Writeln();
            }
            doc.Variables.Add("DataItemList", "<dataItemList>"
                + "<dataItem><id>bidderName</id><name>投标人名称</name><type>基本信息</type><editType>edit</editType></dataItem>"
                + "<dataItem><id>projectLeader</id><name>项目负责人</name><type>基本信息</type><editType>edit</editType></dataItem>"
                + "<dataItem><id>staffTable</id><name>主要人员表</name><type>表格</type><editType>table</editType></dataItem></dataItemList>");
            doc.Save(Path.Combine(_project, "F004.docx"));
            File.WriteAllText(Path.Combine(_project, "T1.xml"), "<table rowCount=\"2\" columnCount=\"2\"><tr isTitle=\"true\"><td isTitle=\"true\" width=\"40\">Name</td>"
                + "<td isTitle=\"true\" width=\"40\">Post</td></tr><tr><td width=\"40\"></td><td width=\"40\"></td></tr></table>");
            File.WriteAllText(Path.Combine(_project, "BidFileIndex.xml"), "<bidFileItemList><fileItem><name>投标函</name><fileName>投标函.pdf</fileName>"
                + "<fileId>F004</fileId><type>BusinessTechnology</type><chapterType>TenderLetter</chapterType><filePath>F004.docx</filePath><id>F004</id>"
                + "<pId>0</pId><isEncrypted>true</isEncrypted><itemNeedFill>true</itemNeedFill><isSelectFillItem>true</isSelectFillItem><operType>01</operType>"
                + "<tableList><tableInfo><tableId>T1</tableId><dataCode>staffTable</dataCode><tableType>01</tableType><xmlPath>T1.xml</xmlPath>"
                + "<tableName>主要人员表</tableName></tableInfo></tableList></fileItem></bidFileItemList>");
            string exchange = (string)typeof(WELRITEC.Membership.AuthenticationHelper).GetField("_filePath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(Path.GetDirectoryName(exchange));
            WELRITEC.Membership.AuthenticationHelper.SavePasswordLoginParam(new WELRITEC.BaseModel.User.UserInfo { UserName = "bidder1", AccessToken = "T1" });
            ResetTool();
        }

        public void Dispose()
        {
            ResetTool();
            BidFileStepsTests.RestoreSettings(_settings);
            try { Directory.Delete(Path.GetDirectoryName(_project.TrimEnd(Path.DirectorySeparatorChar)), true); } catch (IOException) { }
        }

        private static void ResetTool()
        {
            BidFileIndexHelper.BidFileIndexItemList = new System.Collections.Generic.List<BidFileIndexItem>();
            Consts.ParamMakeType = "01,02,03";
            typeof(FrmMain).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            typeof(WELRITEC.FormBase.Common.LoadHelper).GetField("_childFormInstanse", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            // The editor's preview is one control kept for the process: each test's window makes its own.
            WELRITEC.FillBidFile.Common.Consts.PDFEditorForFinish = null;
        }

        /// <summary>
        /// Job 2: the chapter opens in the fill editor with its fields (the bidder's name from the
        /// tool's parameters); a field typed and a table row filled in the table window are
        /// written into the chapter's PDF, which the editor shows.
        /// </summary>
        [Fact]
        public void AChapterIsFilledInItsFieldsAndTableAndTheDocumentShowsThem()
        {
            UiThread.Run(() =>
            {
                string[] args = { "BidPath=" + _project + "&TenderNo=ZB2026-001&TenderName=测试招标项目&StageId=S1&UserId=bidder1&AccessToken=T1&StageType=00"
                    + "&orgCode=91350000MA2Y000001&OrganizationName=测试投标单位&BidEndTime=2026-12-30 09:00:00&tenderNoNumber=TN1&packId=P1&bidFileMakeType=01,02" };
                Assert.True(StartUpController.AnalysisStartParse(args));
                Assert.True(StartUpController.InitBidFileMaker(args));
                FrmMain main = BidFileStepsTests.ShowTool();
                try
                {
                    WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain builder = (WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain)BidFileStepsTests.Steps(main)[0].Editor;
                    ObjectListViewEx.TreeListView tree = ((WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile)MainProgramTests.Field(builder, "cbfTree")).tlvBidFile;
                    BidFileIndexItem root = BidFileIndexHelper.BidFileIndexItemList.First();
                    tree.Expand(root);
                    BidFileIndexItem chapter = root.BidFileIndexItemList.Single();
                    Assert.Empty(BidFileStepsTests.AnsweringOk(() => BidFileStepsTests.Choose(tree, chapter)));
                    FrmFillBidFile editor = Assert.IsType<FrmFillBidFile>(chapter.Editor);
                    Control fields = (Control)editor.ExtraEditForm();
                    Assert.Equal("测试投标单位", MainProgramTests.Find(fields, "bidderName").Text);

                    MainProgramTests.Find(fields, "projectLeader").Text = "ZhangSan";
                    UCTableControl table = (UCTableControl)MainProgramTests.Find(fields, "staffTable");
                    MainProgramTests.Answer(() => UiThread.Raise(MainProgramTests.Find(table, "labFillTable"), "OnClick", EventArgs.Empty), () =>
                    {
                        FrmFillTable fill = MainProgramTests.Open<FrmFillTable>();
                        if (fill == null)
                            return false;
                        DataGridView grid = fill.Controls.OfType<DataGridView>().Single();
                        Assert.Equal("Name", grid.Columns[0].HeaderText);
                        grid.Rows[0].Cells[0].Value = "LiSi";
                        grid.Rows[0].Cells[1].Value = "Manager";
                        ((Button)MainProgramTests.Find(fill, "btnOk")).PerformClick();
                        return true;
                    });
                    Assert.True(UiThread.PumpUntil(() => chapter.IsFillSuccess, 20000), "the chapter's PDF was not made again");

                    using (PdfDocument pdf = PdfDocument.Open(Path.Combine(Consts.BidEditPath, chapter.FileId + ".pdf")))
                    {
                        string text = string.Concat(pdf.GetPages().Select(p => p.Text));
                        Assert.Contains("ZhangSan", text);
                        Assert.Contains("测试投标单位", text);
                        Assert.Contains("LiSi", text);
                        Assert.Contains("Manager", text);
                    }
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// Job 2: edits of a field that the host discards (cancel) are taken back to the stored value.
        /// </summary>
        [Fact]
        public void AFieldEditedAndCancelledShowsTheStoredValueAgain()
        {
            UiThread.Run(() =>
            {
                string[] args = { "BidPath=" + _project + "&TenderNo=ZB2026-001&TenderName=测试招标项目&StageId=S1&UserId=bidder1&AccessToken=T1&StageType=00"
                    + "&orgCode=91350000MA2Y000001&OrganizationName=测试投标单位&BidEndTime=2026-12-30 09:00:00&tenderNoNumber=TN1&packId=P1&bidFileMakeType=01,02" };
                Assert.True(StartUpController.AnalysisStartParse(args));
                Assert.True(StartUpController.InitBidFileMaker(args));
                FrmMain main = BidFileStepsTests.ShowTool();
                try
                {
                    WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain builder = (WELRITEC.BidFileBuilder.View.FrmBidFileBuilderMain)BidFileStepsTests.Steps(main)[0].Editor;
                    ObjectListViewEx.TreeListView tree = ((WELRITEC.BidFileBuilder.View.Controls.CtrlBidFile)MainProgramTests.Field(builder, "cbfTree")).tlvBidFile;
                    BidFileIndexItem root = BidFileIndexHelper.BidFileIndexItemList.First();
                    tree.Expand(root);
                    BidFileIndexItem chapter = root.BidFileIndexItemList.Single();
                    Assert.Empty(BidFileStepsTests.AnsweringOk(() => BidFileStepsTests.Choose(tree, chapter)));
                    FrmFillBidFile editor = Assert.IsType<FrmFillBidFile>(chapter.Editor);
                    Control fields = (Control)editor.ExtraEditForm();
                    MainProgramTests.Find(fields, "bidderName").Text = "别家单位";
                    Assert.True(editor.CancelSaveData());
                    Assert.Equal("测试投标单位", MainProgramTests.Find(fields, "bidderName").Text);
                }
                finally
                {
                    main.Dispose();
                }
            });
        }
    }
}
