using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.QualificationAutoReference.Common;
using WELRITEC.QualificationAutoReference.Controls;
using WELRITEC.QualificationAutoReference.Model;
using WELRITEC.QualificationAutoReference.View;
using WELRITEC.QualificationModels.StructBaseModel;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The qualification editors: 271's auto-reference rules, set in its settings window
    /// (自动引用设置) over the shipped template and saved in the bid's edit folder, then read back by
    /// LinqHelper as 050's reference step reads them to pick the library's records.
    /// </summary>
    public class QualificationEditorsTests : IDisposable
    {
        private readonly string _bidEdit = Path.Combine(Path.GetTempPath(), "n30-bidedit-" + Guid.NewGuid().ToString("N"));

        public QualificationEditorsTests()
        {
            Directory.CreateDirectory(_bidEdit);
        }

        public void Dispose()
        {
            Directory.Delete(_bidEdit, true);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static Performance Record(string project, string supplier, string total)
        {
            return new Performance { ProjectName = project, SupplierName = supplier, SingningTotal = total };
        }

        [Fact]
        public void AutoReferenceRulesSetInTheSettingsPickTheRecordsTheySay()
        {
            UiThread.Run(() =>
            {
                var form = new FrmMain(_bidEdit, new List<BidFileIndexItem> { new BidFileIndexItem { ChapterType = "EQ_Procurement" } });
                MainProgramTests.Answer(() => form.ShowDialog(),
                    () =>
                    {
                        if (!form.Visible || !All(form).OfType<UcAutoReference>().Any()) return false;
                        // 供应商: 本公司; 合同金额: 100-500 (万).
                        UiThread.Raise(All(form).OfType<Label>().Single(l => l.Text == "本公司"), "OnClick", EventArgs.Empty);
                        UcTextInterval interval = All(form).OfType<UcTextInterval>().Single();
                        interval.txtStart.Text = "100";
                        interval.txtEnd.Text = "500";
                        interval.btnOk_Click(interval, EventArgs.Empty);
                        Control selected = form.Controls.Find("pnlSelectedContainer", true).Single();
                        Assert.Equal(new[] { "本公司", "100-500万" }, selected.Controls.OfType<UcSelectedReferenceItem>().Select(c => c.labSelectedValue.Text));
                        UiThread.Raise(form.Controls.Find("btnStartReference", true).Single(), "OnClick", EventArgs.Empty);
                        return true;
                    });
                Assert.Equal(DialogResult.OK, form.DialogResult);
                form.Dispose();
            });
            // Opened again, the window shows the saved rules as chosen.
            UiThread.Run(() =>
            {
                var form = new FrmMain(_bidEdit, new List<BidFileIndexItem> { new BidFileIndexItem { ChapterType = "EQ_Procurement" } });
                form.Show();
                Control selected = form.Controls.Find("pnlSelectedContainer", true).Single();
                Assert.Equal(new[] { "本公司", "100-500万" }, selected.Controls.OfType<UcSelectedReferenceItem>().Select(c => c.labSelectedValue.Text));
                form.Close();
            });

            var library = new List<Performance>
            {
                Record("办公楼", "示例工程公司", "300"),
                Record("道路", "示例工程公司", "800"),
                Record("桥梁", "别的公司", "300"),
                Record("小修", "示例工程公司", "50"),
            };
            List<FilterModel> filters = LinqHelper.GetFilterModelListByAutoReference("EQ_Procurement", "示例工程公司");
            List<Performance> picked = LinqHelper.GetFilterExpression(filters, library);
            Assert.Equal(new[] { "办公楼" }, picked.Select(p => (string)p.ProjectName));
        }

        /// <summary>
        /// An amount range left open at its end (100-) picks every record above its start.
        /// </summary>
        [Fact]
        public void AnOpenEndedAmountRangePicksTheRecordsAboveItsStart()
        {
            Consts.BidEditPath = _bidEdit;
            Condition range = new Condition { ReferCondition = "-", Value = "100-", ControlType = "Interval" };
            Assert.True(Consts.SaveAutoReferenceItemToXML(new List<SaveAutoReferenceItem> { new SaveAutoReferenceItem { EqType = "EQ_Procurement",
                ModelConfigItems = new List<SaveModelConfigItem> { new SaveModelConfigItem { ModelName = "SingningTotalToNumber", Condition = range } } } }));
            var library = new List<Performance> { Record("办公楼", "示例工程公司", "300"), Record("道路", "别的公司", "800"), Record("小修", "示例工程公司", "50") };
            List<Performance> picked = LinqHelper.GetFilterExpression(LinqHelper.GetFilterModelListByAutoReference("EQ_Procurement", "示例工程公司"), library);
            Assert.Equal(new[] { "办公楼", "道路" }, picked.Select(p => (string)p.ProjectName));
        }
    }
}
