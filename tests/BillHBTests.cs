using System;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WELRITEC.EngineeringBill;
using WELRITEC.MinTemplateModels.DataItems;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The engineering bill (052's FrmBillHB) as the tender document maker's bill chapter embeds it
    /// (FrmEngineeringBillFrame: constructed with the edit folder and tender name, LoadData with the data items,
    /// SaveData on leaving), on the HB bill's templates; and the bill XML import 052's FrmBill runs.
    /// </summary>
    public class BillHBTests : IDisposable
    {
        private readonly string _edit = Path.Combine(Path.GetTempPath(), "billhb-" + Guid.NewGuid().ToString("N"));

        public BillHBTests()
        {
            Directory.CreateDirectory(_edit);
        }

        public void Dispose()
        {
            try { Directory.Delete(_edit, true); } catch (IOException) { }
        }

        private string Query(string file, string sql)
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        string rows = "";
                        while (reader.Read())
                        {
                            rows += (rows.Length > 0 ? ";" : "") + string.Join(",", Enumerable.Range(0, reader.FieldCount).Select(i => reader[i].ToString()));
                        }
                        return rows;
                    }
                }
            }
        }

        /// <summary>
        /// A new tender's bill starts from the template: the project named after the tender with one single and one
        /// unit project and the unit's tables, the tender's name and builder in its information; saving exports the bill
        /// as bill.xml beside the project's bill.mdb.
        /// </summary>
        [Fact]
        public void ANewBillIsBuiltFromTheTemplateAndSavedAsBillXml()
        {
            UiThread.Run(() =>
            {
                DataItemList items = new DataItemList();
                items.ItemList.Add(new DataItem() { DataItemId = "tenderName", DataItemValue = "示例办公楼工程" });
                items.ItemList.Add(new DataItem() { DataItemId = "developmentCompany", DataItemValue = "示例建设单位" });
                Form host = new Form();
                FrmBillHB page = new FrmBillHB(_edit, "示例办公楼工程");
                FrmMainControl.Manager.EmbedControl(page, host);
                host.Show();
                page.LoadData(items);
                TreeView tree = (TreeView)typeof(FrmBillHB).GetField("tvNavigation", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                TreeNode unit = tree.Nodes[0].Nodes[0].Nodes[0];
                Assert.Equal("示例办公楼工程/新建单项工程", tree.Nodes[0].Text + "/" + tree.Nodes[0].Nodes[0].Text);
                Assert.Equal("单位工程汇总,分部分项工程量清单,措施项目清单", string.Join(",", unit.Nodes.Cast<TreeNode>().Select(n => n.Text)));
                page.SaveData();
                host.Close();
            });
            Assert.Equal("01;02;03", Query(Path.Combine(_edit, "bill.mdb"), "select KIND from obe_construct_project order by KIND"));
            string bill = File.ReadAllText(Path.Combine(_edit, "bill.xml"));
            Assert.Contains("<总工程 编码=\"\" 名称=\"示例办公楼工程\"", bill);
            Assert.Contains("<招标信息 招标人名称=\"示例建设单位\"", bill);
        }

        /// <summary>
        /// A number typed into a unit's bill row is saved to that row in the project's bill.mdb.
        /// </summary>
        [Fact]
        public void ANumberEditedInABillRowIsSavedToTheBillDatabase()
        {
            string db = Path.Combine(_edit, "bill.mdb");
            UiThread.Run(() =>
            {
                DataItemList items = new DataItemList();
                items.ItemList.Add(new DataItem() { DataItemId = "tenderName", DataItemValue = "示例办公楼工程" });
                Form host = new Form();
                FrmBillHB page = new FrmBillHB(_edit, "示例办公楼工程");
                FrmMainControl.Manager.EmbedControl(page, host);
                host.Show();
                page.LoadData(items);
                TreeView tree = (TreeView)typeof(FrmBillHB).GetField("tvNavigation", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                TreeNode bills = tree.Nodes[0].Nodes[0].Nodes[0].Nodes[1];
                string unit = (string)bills.Tag.GetType().GetProperty("ConsTructId").GetValue(bills.Tag);
                Query(db, "insert into obe_bill_table (BILL_TABLE_ID, PROJECT_ID, SORT_NO, DISP_NO, BILL_NAME, UNIT, QUANTITY) values ('b1', '" + unit + "', 1, '1', '平整场地', 'm2', 100)");
                page.mySelectedNode = bills;
                tree.SelectedNode = bills;
                ObjectListViewEx.ObjectListView grid = (ObjectListViewEx.ObjectListView)typeof(FrmBillHB).GetField("olvReport", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                int quantity = grid.Columns.Cast<ObjectListViewEx.OLVColumn>().ToList().FindIndex(c => c.AspectName == "QUANTITY");
                grid.EditSubItem((ObjectListViewEx.OLVListItem)grid.Items[0], quantity);
                grid.Controls.OfType<FloatCellEditorEx>().Single().Text = "120.5";
                grid.FinishCellEdit();
                host.Close();
            });
            Assert.Equal("120.5", Query(db, "select QUANTITY from obe_bill_table where BILL_TABLE_ID = 'b1'"));
        }

        /// <summary>
        /// A bill XML is imported into the project's bill.mdb under the supplier (the project, its single and unit
        /// projects and the unit's bill rows); importing it again replaces that supplier's bill.
        /// </summary>
        [Fact]
        public void ABillXmlIsImportedIntoTheBillDatabaseAndReplacedOnReimport()
        {
            string xml = Path.Combine(_edit, "qd.xml");
            File.WriteAllText(xml, "<?xml version=\"1.0\" encoding=\"utf-8\"?><工程量清单数据文件 清单版本=\"V1.0\" xmlns=\"http://www.e-bidding.org\">" +
                "<总工程 名称=\"示例办公楼工程\" 总价=\"385.6\"><单项工程 名称=\"一号楼\"><单位工程 名称=\"建筑工程\"><分部分项>" +
                "<清单项目 序号=\"1\" 编码=\"010101001001\" 名称=\"平整场地\" 计量单位=\"m2\" 工程量=\"120.5\" 综合单价=\"3.2\" 综合合价=\"385.6\" />" +
                "</分部分项></单位工程></单项工程></总工程></工程量清单数据文件>");
            string db = Path.Combine(_edit, "bill.mdb");
            File.Copy(Path.Combine(WELRITEC.EngineeringBill.Common.Consts.BillDBPath, "bill.mdb"), db);
            new WELRITEC.Bill.DBAdapter.GlodonBJYJZXV001Adapter(xml, db, "01").ParseToAccessDB();
            new WELRITEC.Bill.DBAdapter.GlodonBJYJZXV001Adapter(xml, db, "01").ParseToAccessDB();
            Assert.Equal("示例办公楼工程,01;一号楼,02;建筑工程,03", Query(db, "select PROJECT_NAME, KIND from obe_construct_project where SUPPLIER_ID = '01' order by KIND"));
            Assert.Equal("平整场地,120.5,385.6", Query(db, "select BILL_NAME, QUANTITY, TOTAL from obe_bill_table"));
        }
    }
}
