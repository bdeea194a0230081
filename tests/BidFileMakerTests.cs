extern alias bfm;
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Maker = bfm::WELRITEC.BidFileMaker;

namespace Enterprise.Tests
{
    /// <summary>
    /// The older bid-file maker (216), started by its Program.Main with the parameters a gxtbm:// link hands it, on a
    /// pack folder made here (its bill of quantities, type 02, a bill.mdb as BillProjectTests makes it).
    /// </summary>
    public class BidFileMakerTests : IDisposable
    {
        private readonly string _pack = Path.Combine(Path.GetTempPath(), "bfm-" + Guid.NewGuid().ToString("N"));
        private readonly string _oldEditPath = WELRITEC.BidFileBaseData.Consts.BidEditPath;

        public BidFileMakerTests()
        {
            Directory.CreateDirectory(_pack);
            File.WriteAllText(Path.Combine(_pack, "DocProps.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><docProps><stageType>01</stageType><billType>02</billType></docProps>");
            File.WriteAllText(Path.Combine(_pack, "BidFileIndex.xml"), "<bidFileItemList><fileItem><name>投标函</name><fileName>投标函.pdf</fileName><type>Business</type></fileItem></bidFileItemList>");
            // Its price table (the maker refuses a pack without one).
            File.WriteAllText(Path.Combine(_pack, "BidPriceTableIndex.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><BidPriceTableInfoList><bidPriceTableItemInfo>"
                + "<name>投标报价表</name><packId>1</packId><packCode></packCode><priceTableType>01</priceTableType></bidPriceTableItemInfo></BidPriceTableInfoList>");
            File.WriteAllText(Path.Combine(_pack, "BidPrice_1.htm"), "<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\"><tr><td>投标总价（元）</td><td>$gxebdprice_lowercase_1$</td></tr></table></body></html>");
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(_pack, "bill.mdb")))
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(Path.Combine(WELRITEC.BidFileBaseData.Consts.RALVOBEXBillTemplateDBPath, "bill.sql")) + @"
insert into obe_construct_project (CONSTRUCT_PROJECT_ID, PROJECT_NAME, PARENT_ID, KIND, SUPPLIER_ID, IS_IMPORT, TOTAL) values
  ('P0', '示例办公楼工程', '', '01', '02', 'N', 0), ('S1', '一号楼', 'P0', '02', '02', 'N', 0), ('U1', '建筑工程', 'S1', '03', '02', 'Y', 0);
insert into obe_project_Information (INFO_ID, INFO_TYPE, INFO_CODE, INFO_NAME, INFO_CONTENT) values
  (1, '工程信息', 'GCMC', '工程名称', '示例办公楼工程'), (2, '投标信息', 'TBR', '投标人', '测试投标单位'), (3, '投标信息', 'GCGCZZJX', '投标总价', '');
insert into obe_explain_table (PROJECT_ID, EXPLAIN_CONTENT) values ('P0', null);
insert into obe_bill_table (BILL_TABLE_ID, PROJECT_ID, KIND, SORT_NO, DISP_NO, BILL_CODE, BILL_NAME, UNIT, QUANTITY, PRICE, TOTAL) values
  ('B1', 'U1', '01', 1, '1', '010101001001', '平整场地', 'm2', 100, 12.5, 1250);";
                    command.ExecuteNonQuery();
                }
            }
            // The start's link parameters are a static of 082: an earlier start's would be added to.
            WELRITEC.BaseLibrary.UrlProtocolParams.Params.Clear();
        }

        public void Dispose()
        {
            WELRITEC.BaseLibrary.UrlProtocolParams.Params.Clear();
            WELRITEC.BidFileBaseData.Consts.BidEditPath = _oldEditPath;
            WELRITEC.BidFileBaseData.Consts.BillFileInfoList = null;
            try { Directory.Delete(_pack, true); } catch (IOException) { }
        }

        /// <summary>
        /// Runs the maker's Main on a thread of its own (Main runs the window's loop), the body on the window's thread,
        /// then closes the window and ends the thread.
        /// </summary>
        private void RunMaker(Action<Maker.FrmMain> body)
        {
            MethodInfo main = typeof(Maker.FrmMain).Assembly.GetType("WELRITEC.BidFileMaker.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            string link = "BidPath=" + _pack + "&TenderNo=DEMO-26&TenderName=示例办公楼工程&PackCode=&PackName=&UserId=U1&UserPassword=x&StageType=01"
                + "&TenderMethord=00&HasBill=true&biddingBudget=600000,pluginname:投标文件制作工具";
            Exception mainError = null;
            Thread owner = new Thread(() =>
            {
                try { main.Invoke(null, new object[] { new[] { link } }); }
                catch (Exception e) { mainError = e; }
            });
            owner.IsBackground = true;
            owner.SetApartmentState(ApartmentState.STA);
            owner.Start();
            Maker.FrmMain frm = null;
            try
            {
                // The splash runs its own window loop on a thread of its own while Main builds the window. With it up,
                // Mono's X11 layer waited for ever in the bill tree's first scrolling (XIfEvent in ScrollWindow: its
                // expose event read by the splash's thread), about one start in two; and the window's load closes it
                // only if it was up by then. It is closed as soon as it is up.
                CloseSplash();
                Assert.True(SpinWait.SpinUntil(() => (frm = Application.OpenForms.OfType<Maker.FrmMain>().ToList().FirstOrDefault(f => f.Visible)) != null || !owner.IsAlive, 60000),
                    "the maker's window did not open: " + UiThread.OpenWindows());
                Assert.True(frm != null, "the maker ended: " + mainError);
                Exception error = null;
                IAsyncResult done = frm.BeginInvoke(new MethodInvoker(() =>
                {
                    try { body(frm); }
                    catch (Exception e) { error = e; }
                }));
                if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(90)))
                {
                    string open = UiThread.OpenWindows();
                    foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        modal.BeginInvoke(new MethodInvoker(modal.Close));
                    throw new TimeoutException("the maker's steps did not end; open windows: " + open);
                }
                if (error != null)
                    throw new Exception(error.Message, error);
            }
            finally
            {
                if (frm != null)
                    frm.BeginInvoke(new MethodInvoker(frm.Close));
                else
                    foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.IsHandleCreated).ToList())
                        modal.BeginInvoke(new MethodInvoker(modal.Close));
                // The splash runs on a thread of its own (not a background one) and the window's load closes it only if
                // it was up by then.
                CloseSplash();
                if (!owner.Join(TimeSpan.FromSeconds(30)))
                {
                    owner.Abort();
                    Assert.True(owner.Join(TimeSpan.FromSeconds(20)), "the maker's thread still runs; open windows: " + UiThread.OpenWindows());
                }
            }
        }

        private static void CloseSplash()
        {
            Form splash = null;
            SpinWait.SpinUntil(() => (splash = Maker.FrmSplash.Instance) != null && splash.IsHandleCreated || Maker.FrmSplash.splashThread?.IsAlive == false, 20000);
            if (splash != null && splash.IsHandleCreated)
                splash.BeginInvoke(new MethodInvoker(splash.Close));
            Thread splashThread = Maker.FrmSplash.splashThread;
            Assert.True(splashThread == null || splashThread.Join(TimeSpan.FromSeconds(20)), "the splash still up");
        }

        /// <summary>
        /// The link's project opens in the maker's window (the edit folder made from the pack folder); 清单 shows the
        /// project's bill of quantities, and leaving it for 经济标 saves the bill: bill.xml holds the project and the
        /// bidder, and the bill's PDF is made.
        /// </summary>
        [Fact]
        public void AProjectOpensFromItsLinkAndItsBillIsSaved()
        {
            string edit = Path.Combine(_pack, "EditBuffer");
            RunMaker(frm =>
            {
                Assert.Equal("投标文件制作工具 - [DEMO-26]示例办公楼工程", frm.Text);
                Assert.True(File.Exists(Path.Combine(edit, "bill.mdb")), "the edit folder holds the pack's bill");
                UiThread.Raise(frm.Controls.Find("lblListFile", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                TreeView tree = null;
                Assert.True(UiThread.PumpUntil(() => (tree = frm.Controls.Find("ProjectTreeView", true).OfType<TreeView>().FirstOrDefault(t => t.Visible)) != null, 20000), "the bill's tree");
                Assert.Equal("基本信息,工程量清单报价说明,示例办公楼工程", string.Join(",", tree.Nodes.Cast<TreeNode>().Select(n => n.Text)));
                Assert.False(File.Exists(Path.Combine(edit, "bill.xml")), "bill.xml before the bill is left");
                UiThread.Raise(frm.Controls.Find("lblPrice", true)[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(UiThread.PumpUntil(() => File.Exists(Path.Combine(edit, "bill.xml")) && File.Exists(Path.Combine(edit, "bill.pdf")), 20000), "the saved bill");
            });
            string xml = File.ReadAllText(Path.Combine(edit, "bill.xml"));
            Assert.Contains("名称=\"示例办公楼工程\"", xml);
            Assert.Contains("企业名称=\"测试投标单位\"", xml);
        }
    }
}
