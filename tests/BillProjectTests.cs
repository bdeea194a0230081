using System;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.RALVOBEX;
using WELRITEC.BillProject.RALVOBEX.Component;
using WELRITEC.BillProject.RALVOBEX.Forms;
using Xunit;
using OleDbParameter = System.Data.OleDb.Jet.OleDbParameter;

namespace Enterprise.Tests
{
    /// <summary>
    /// The bill of quantities (RALVOBEX) as the bid-file maker embeds it (FrmListRALVOBEX over
    /// ProjectMainForm), on a project's bill.mdb: the bill database is a SQLite file, opened through the
    /// OleDb stand-in, its tables as the shipped bill.sql makes them.
    /// </summary>
    public class BillProjectTests : IDisposable
    {
        private readonly string _edit = Path.Combine(Path.GetTempPath(), "bill-" + Guid.NewGuid().ToString("N"));
        private readonly string _oldEditPath = WELRITEC.BidFileBaseData.Consts.BidEditPath;

        public BillProjectTests()
        {
            Directory.CreateDirectory(_edit);
            string sql = File.ReadAllText(Path.Combine(WELRITEC.BidFileBaseData.Consts.RALVOBEXBillTemplateDBPath, "bill.sql"));
            Execute(sql + @"
insert into obe_construct_project (CONSTRUCT_PROJECT_ID, PROJECT_NAME, PARENT_ID, KIND, SUPPLIER_ID, IS_IMPORT, TOTAL) values
  ('P0', '示例办公楼工程', '', '01', '02', 'N', 0), ('S1', '一号楼', 'P0', '02', '02', 'N', 0), ('U1', '建筑工程', 'S1', '03', '02', 'Y', 0);
insert into obe_project_Information (INFO_ID, INFO_TYPE, INFO_CODE, INFO_NAME, INFO_CONTENT) values
  (1, '工程信息', 'GCMC', '工程名称', '示例办公楼工程'), (2, '投标信息', 'TBR', '投标人', '测试投标单位'), (3, '投标信息', 'GCGCZZJX', '投标总价', '');
insert into obe_explain_table (PROJECT_ID, EXPLAIN_CONTENT) values ('P0', null);
insert into obe_project_summary (PROJECT_SUMMARY_ID, PROJECT_ID, SORT_NO, DISP_NO, SUMMARY_NAME, TOTAL) values
  ('M1', 'U1', 1, '1', '不含税建安工程造价', 1250), ('M2', 'U1', 2, '2', '税金', 112.5), ('M3', 'U1', 3, '3', '规费', 30);
insert into obe_bill_table (BILL_TABLE_ID, PROJECT_ID, KIND, SORT_NO, DISP_NO, BILL_CODE, BILL_NAME, UNIT, QUANTITY, PRICE, TOTAL) values
  ('B1', 'U1', '01', 1, '1', '010101001001', '平整场地', 'm2', 100, 12.5, 1250);");
            WELRITEC.BidFileBaseData.Consts.BidEditPath = _edit;
        }

        public void Dispose()
        {
            WELRITEC.BidFileBaseData.Consts.BidEditPath = _oldEditPath;
            WELRITEC.BidFileBaseData.Consts.BillFileInfoList = null;
            try { Directory.Delete(_edit, true); } catch (IOException) { }
        }

        private void Execute(string sql)
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(_edit, "bill.mdb")))
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static FrmListRALVOBEX OpenBill()
        {
            FrmListRALVOBEX list = new FrmListRALVOBEX();
            list.InitBillRALVOBEX();
            list.Show();
            return list;
        }

        private static TreeNode Node(TreeView tree, params string[] path)
        {
            TreeNodeCollection nodes = tree.Nodes;
            TreeNode node = null;
            foreach (string text in path)
            {
                node = nodes.Cast<TreeNode>().First(n => n.Text == text);
                nodes = node.Nodes;
            }
            return node;
        }

        private static ProjectInformation Info(ObjectListView grid, string name)
        {
            return Enumerable.Range(0, grid.Items.Count).Select(i => (ProjectInformation)grid.GetModelObject(i)).Single(r => r.INFO_NAME == name);
        }

        private static void EditCell(ObjectListView grid, object row, string aspect, string text)
        {
            int column = grid.Columns.Cast<OLVColumn>().ToList().FindIndex(c => c.AspectName == aspect);
            grid.EditSubItem(grid.Items.Cast<OLVListItem>().Single(i => i.RowObject == row), column);
            grid.Controls.OfType<Control>().Last().Text = text;
            grid.FinishCellEdit();
        }

        /// <summary>
        /// The bill opens on the project's tree (basic information, the quotation notes, the project with its
        /// single and unit projects and each unit's tables); the notes and the bidder's information are edited
        /// and saved and read back when the bill is opened again. Saving the bill statistics the totals into the project and exports
        /// bill.xml and the bill's PDF and hands on the total price.
        /// </summary>
        [Fact]
        public void TheBillIsEditedSavedAndReadBack()
        {
            string total = null;
            UiThread.Run(() =>
            {
                FrmListRALVOBEX list = OpenBill();
                ProjectMainForm bill = Field<ProjectMainForm>(list, "_projectMainForm");
                TreeView tree = Field<TreeView>(bill, "ProjectTreeView");
                Assert.Equal("基本信息,工程量清单报价说明,示例办公楼工程", string.Join(",", tree.Nodes.Cast<TreeNode>().Select(n => n.Text)));
                Assert.Equal("单位工程汇总,分部分项工程量清单,措施项目清单",
                    string.Join(",", Node(tree, "示例办公楼工程", "一号楼", "建筑工程").Nodes.Cast<TreeNode>().Select(n => n.Text)));

                tree.SelectedNode = Node(tree, "示例办公楼工程", "一号楼", "建筑工程", "分部分项工程量清单");
                ObjectListView grid = Field<ObjectListView>(bill, "BillOLV");
                Assert.Equal("平整场地", ((BillTable)grid.GetModelObject(0)).BILL_NAME);

                tree.SelectedNode = Node(tree, "工程量清单报价说明");
                RichTextBox notes = Field<RichTextBox>(bill, "RichBox");
                Assert.Equal("点击此处填写说明", notes.Text);
                notes.Text = "本报价含增值税。";
                Field<ToolStripButton>(bill, "saveBTN").PerformClick();
                Assert.True(bill.GetIsChangeData());

                tree.SelectedNode = Node(tree, "基本信息");
                EditCell(grid, Info(grid, "投标人"), "INFO_CONTENT", "新投标单位");
                list.Close();

                list = OpenBill();
                bill = Field<ProjectMainForm>(list, "_projectMainForm");
                tree = Field<TreeView>(bill, "ProjectTreeView");
                tree.SelectedNode = Node(tree, "工程量清单报价说明");
                Assert.Equal("本报价含增值税。", Field<RichTextBox>(bill, "RichBox").Text);
                tree.SelectedNode = Node(tree, "基本信息");
                Assert.Equal("新投标单位", Info(Field<ObjectListView>(bill, "BillOLV"), "投标人").INFO_CONTENT);

                ProjectOperation.StatisticsProject();
                total = list.SaveData();
                list.Close();
            });
            Assert.Equal("1362.5", total);
            Assert.Contains("示例办公楼工程", File.ReadAllText(Path.Combine(_edit, "bill.xml")));
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(_edit, "bill.pdf")));
        }

        /// <summary>
        /// A project row of a kind that has no node template is left out of the tree; the rows after it under the
        /// same project are still shown.
        /// </summary>
        [Fact]
        public void ARowOfAnUnknownKindLeavesItsSiblingsInTheTree()
        {
            Execute("insert into obe_construct_project (CONSTRUCT_PROJECT_ID, PROJECT_NAME, PARENT_ID, KIND, SUPPLIER_ID, IS_IMPORT, TOTAL) values"
                + " ('X1', '未知', 'P0', '99', '02', 'N', 0), ('S2', '二号楼', 'P0', '02', '02', 'N', 0);");
            UiThread.Run(() =>
            {
                FrmListRALVOBEX list = OpenBill();
                TreeView tree = Field<TreeView>(Field<ProjectMainForm>(list, "_projectMainForm"), "ProjectTreeView");
                Assert.Equal("一号楼,二号楼", string.Join(",", Node(tree, "示例办公楼工程").Nodes.Cast<TreeNode>().Select(n => n.Text)));
                list.Close();
            });
        }

        /// <summary>
        /// The bill set up again after the list of bill files was emptied puts its entry back at the list's head.
        /// </summary>
        [Fact]
        public void TheBillEntryIsBackAfterTheBillFilesWereEmptied()
        {
            UiThread.Run(() =>
            {
                FrmListRALVOBEX list = OpenBill();
                WELRITEC.BidFileBaseData.Consts.BillFileInfoList = new System.Collections.Generic.List<WELRITEC.BaseModel.BidFileIndexItem>();
                list.InitBillRALVOBEX();
                Assert.Same(Field<object>(list, "_billItem"), WELRITEC.BidFileBaseData.Consts.BillFileInfoList.Single());
                list.Close();
            });
        }

        /// <summary>
        /// A quantity is edited in the bill's number editor (FloatCellEditorEx, registered for every double
        /// cell): a number is taken, text that is no number is refused; an edit of a bill row is not kept.
        /// </summary>
        [Fact]
        public void ANonNumericQuantityIsRefused()
        {
            UiThread.Run(() =>
            {
                FrmListRALVOBEX list = OpenBill();
                ProjectMainForm bill = Field<ProjectMainForm>(list, "_projectMainForm");
                TreeView tree = Field<TreeView>(bill, "ProjectTreeView");
                tree.SelectedNode = Node(tree, "示例办公楼工程", "一号楼", "建筑工程", "分部分项工程量清单");
                ObjectListView grid = Field<ObjectListView>(bill, "BillOLV");
                BillTable row = (BillTable)grid.GetModelObject(0);
                int quantity = grid.Columns.Cast<OLVColumn>().ToList().FindIndex(c => c.AspectName == "QUANTITY");

                object taken = null;
                grid.CellEditValidating += (sender, e) => taken = e.NewValue;

                grid.EditSubItem((OLVListItem)grid.Items[0], quantity);
                FloatCellEditorEx editor = grid.Controls.OfType<FloatCellEditorEx>().Single();
                editor.Text = "120.5";
                grid.FinishCellEdit();
                Assert.Equal(120.5, taken);

                grid.EditSubItem((OLVListItem)grid.Items[0], quantity);
                editor = grid.Controls.OfType<FloatCellEditorEx>().Single();
                editor.Text = "一百";
                grid.FinishCellEdit();
                Assert.Equal(100d, taken);
                // Only the bid information is written back: the bill row keeps its quantity, on screen and in bill.mdb.
                Assert.Equal(100d, row.QUANTITY);
                list.Close();
            });
        }

        /// <summary>
        /// The bill's own SQL on the SQLite file through AccessHelper: parameters bind by position to the `?`
        /// marks, statements of one transaction are all undone when one fails, and a database file that is not
        /// there is refused as Jet refuses it.
        /// </summary>
        [Fact]
        public void TheOleDbRouteRunsTheBillsSqlOnSqlite()
        {
            AccessHelper.AccessFile = Path.Combine(_edit, "bill.mdb");
            Assert.Equal(1, AccessHelper.ExecuteNonQuery("update obe_explain_table set EXPLAIN_CONTENT = ?  where PROJECT_ID = ?",
                new OleDbParameter("@EXPLAIN_CONTENT", "说明"), new OleDbParameter("@PROJECT_ID", "P0")));
            Assert.Equal("说明", AccessHelper.ExecuteScalar("select EXPLAIN_CONTENT from obe_explain_table where PROJECT_ID = ?",
                new OleDbParameter("@PROJECT_ID", "P0")));

            Assert.ThrowsAny<Exception>(() => AccessHelper.AddTransction(new System.Collections.Generic.List<string>
                { "update obe_construct_project set TOTAL = 99", "update no_such_table set X = 1" }));
            Assert.Equal(0d, Convert.ToDouble(AccessHelper.ExecuteScalar("select sum(TOTAL) from obe_construct_project")));

            AccessHelper.AccessFile = Path.Combine(_edit, "none.mdb");
            Assert.ThrowsAny<Exception>(() => AccessHelper.ExecuteDatable("select * from obe_construct_project"));
            Assert.False(File.Exists(Path.Combine(_edit, "none.mdb")));
        }

        /// <summary>
        /// A project that has no single project yet is counted to a total of 0.
        /// </summary>
        [Fact]
        public void AProjectWithoutSingleProjectsIsCountedToZero()
        {
            Execute("delete from obe_construct_project where KIND <> '01'; update obe_project_Information set INFO_CONTENT = '5' where INFO_CODE = 'GCGCZZJX';");
            new WELRITEC.Bill.RALVOBEX.DBAdapter.ZGHZTBAdapter(Path.Combine(_edit, "bill.mdb"), "02", _edit).StatisticsProject();
            Assert.Equal("0", AccessHelper.ExecuteScalar("select INFO_CONTENT from obe_project_Information where INFO_CODE = 'GCGCZZJX'"));
        }

        /// <summary>
        /// Updating one single project's totals leaves the totals of the other single projects as they are.
        /// </summary>
        [Fact]
        public void UpdatingOneSingleProjectLeavesTheOthersTotals()
        {
            Execute("insert into obe_construct_project (CONSTRUCT_PROJECT_ID, PROJECT_NAME, PARENT_ID, KIND, TOTAL, SHEBEIFEI_TOTAL) values ('S2', '二号楼', 'P0', '02', 500, 100);");
            AccessHelper.AccessFile = Path.Combine(_edit, "bill.mdb");
            new WELRITEC.BillProject.DAL.ZJNYDataAdapter<WELRITEC.BillProject.DAL.ZJNYExcelDalHelper>(new WELRITEC.BillProject.DAL.ZJNYExcelDalHelper())
                .UpdateSingleInfo(new ObeConstructProject { CONSTRUCT_PROJECT_ID = "S1" }, 0);
            Assert.Equal(500d, Convert.ToDouble(AccessHelper.ExecuteScalar("select TOTAL from obe_construct_project where CONSTRUCT_PROJECT_ID = 'S2'")));
        }
    }
}
