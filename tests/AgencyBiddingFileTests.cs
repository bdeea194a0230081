using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ObjectListViewEx;
using WELRITEC.Membership;
using WELRITEC.ProjectManage.Views;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.BiddingFile;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The project page's step 招标文件 (068's BiddingFile.FrmMakeBiddingFile) and the records of the bidders who obtained
    /// the documents (FrmGetFileRecord), on the project page as AgencyMainTests opens it.
    /// </summary>
    public class AgencyBiddingFileTests : IDisposable
    {
        private readonly AgencyMainTests _agency = new AgencyMainTests();

        public void Dispose()
        {
            _agency.Dispose();
        }

        private void Write(string collection, JArray items)
        {
            File.WriteAllText(Path.Combine(_agency._env._data, collection + ".json"), items.ToString());
        }

        private static T Shown<T>(Control parent) where T : Control
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(new[] { Shown<T>(c) })).OfType<T>().FirstOrDefault(c => c != null && c.Visible);
        }

        /// <summary>
        /// The project page at its step 招标文件, with the tender's document for P1 (its state in <paramref name="doc"/>);
        /// runs the body once the made list shows it.
        /// </summary>
        private void OnFilesStep(JObject doc, Action<Form, ObjectListView> body)
        {
            typeof(AgencyMainTests).GetMethod("WriteProjects", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_agency, null);
            JArray drives = JArray.Parse(File.ReadAllText(Path.Combine(_agency._env._data, "projectDrives.json")));
            // The bulletin done, the documents the current step (the page opens it).
            JArray steps = (JArray)drives[0]["projectDriveListMap"]["M1"];
            steps[0]["processStatus"] = "00";
            steps.Add(new JObject { ["taskName"] = "招标文件", ["processStatus"] = "01", ["stageId"] = "S1", ["stageType"] = "00" });
            Write("projectDrives", drives);
            doc.Merge(new JObject
            {
                ["procfileId"] = "F1", ["tenderId"] = "T1", ["fileQualificationType"] = "00", ["packIds"] = "P1", ["packNos"] = "ZB-001-01",
                ["stageIds"] = "S1", ["makeStatus"] = "01", ["createTime"] = "2026-12-01 10:00:00"
            });
            Write("tenderDocPackages", new JArray(doc));
            Membership membership = new Membership();
            Assert.True(membership.NoFormLogin("agent1", "p1"));
            typeof(AgencyMainTests).GetMethod("OnProjectPage", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { membership, (Action<Form, FrmProject>)((host, project) =>
            {
                FrmMakeBiddingFile files = null;
                ObjectListView made = null;
                Assert.True(UiThread.PumpUntil(() => (files = Shown<FrmMakeBiddingFile>(host)) != null
                    && (made = (ObjectListView)files.Controls.Find("olvMakedPackage", true).First()).GetItemCount() == 1, 20000), "the made document");
                body(host, made);
            }) });
        }

        /// <summary>
        /// Clicks the operation of the made list's first row where its column draws it.
        /// </summary>
        private static void Click(ObjectListView made, FrmMakeBiddingFile.OperateType operation)
        {
            System.Drawing.Rectangle cell = made.GetCellBounds(made.GetItem(0), made.Columns.Count - 1);
            int y = cell.Y + cell.Height / 2;
            int x = Enumerable.Range(0, cell.Width / 2).Select(i => cell.X + i * 2)
                .First(i => Equals(made.OlvHitTest(i, y).UserData, operation));
            UiThread.Raise(made, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            UiThread.Raise(made, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>
        /// The tender's document made for P1, audited, with one bidder paid and one not: the step lists it, and its
        /// [标书获取记录] shows the pack's paid count and sum and both bidders.
        /// </summary>
        [Fact]
        public void FileRecordsOfTheTendersDocumentListTheBiddersWhoObtainedIt()
        {
            Write("tenderRecordDetails", new JArray(
                new JObject { ["tenderId"] = "T1", ["stageId"] = "S1", ["supplierName"] = "甲建设公司", ["linker"] = "王五", ["linkerTel"] = "13800000001", ["downloadTime"] = "2026-12-02 09:00:00", ["payStatus"] = "01", ["price"] = "200" },
                new JObject { ["tenderId"] = "T1", ["stageId"] = "S1", ["supplierName"] = "乙工程公司", ["linker"] = "赵六", ["linkerTel"] = "13800000002", ["downloadTime"] = "", ["payStatus"] = "00", ["price"] = "200" }));
            string[] packs = null, bidders = null;
            OnFilesStep(new JObject { ["useStatus"] = "01", ["auditStatus"] = "01" }, (host, made) =>
            {
                Click(made, FrmMakeBiddingFile.OperateType.GetFileRecord);
                FrmGetFileRecord records = null;
                ObjectListView packList = null, buyList = null;
                Assert.True(UiThread.PumpUntil(() => (records = Shown<FrmGetFileRecord>(host)) != null
                    && (packList = (ObjectListView)records.Controls.Find("olvRecordList", true).First()).GetItemCount() == 1
                    && (buyList = (ObjectListView)records.Controls.Find("olvBuyRecords", true).First()).GetItemCount() == 2, 20000), "the records");
                packs = Enumerable.Range(0, 1).Select(i => string.Join("|", Enumerable.Range(0, packList.Columns.Count).Select(c => packList.GetItem(i).SubItems[c].Text))).ToArray();
                bidders = Enumerable.Range(0, 2).Select(i => buyList.GetItem(i).SubItems[1].Text + "|" + buyList.GetItem(i).SubItems[5].Text).ToArray();
            });
            Assert.Contains("第一标段", packs[0]);
            Assert.Contains("|1|200.00", packs[0]);
            Assert.Equal(new[] { "甲建设公司|支付成功", "乙工程公司|支付中" }, bidders);
        }

        /// <summary>
        /// A draft document's [删除] answered 是: the platform removes it and the step lists none made.
        /// </summary>
        [Fact]
        public void DeletingADraftDocumentRemovesIt()
        {
            int left = -1;
            OnFilesStep(new JObject { ["useStatus"] = "00" }, (host, made) =>
            {
                typeof(AgencyMainTests).GetMethod("Confirm", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { (Action)(() => Click(made, FrmMakeBiddingFile.OperateType.Delete)) });
                UiThread.PumpUntil(() => made.GetItemCount() == 0, 20000);
                left = made.GetItemCount();
            });
            Assert.Equal(0, left);
            Assert.Empty(JArray.Parse(File.ReadAllText(Path.Combine(_agency._env._data, "tenderDocPackages.json"))));
        }
    }
}
