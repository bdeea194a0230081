using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Words;
using Comm.Library.XML;
using DevExpress.XtraEditors;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.ShowDoc;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The screens on the DevExpress stand-ins (stubs/DevExpress.*): 191's document window (FrmShowDoc), whose date
    /// data items are DevExpress date editors with 132's Chinese texts.
    /// </summary>
    public class DevExpressScreensTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "devexpress-" + Guid.NewGuid().ToString("N"));

        public DevExpressScreensTests()
        {
            Directory.CreateDirectory(_dir);
            // The window converts into %TEMP%, which Windows always sets (the README's starts set it too).
            if (Environment.GetEnvironmentVariable("TEMP") == null)
                Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
        }

        public void Dispose()
        {
            try { Directory.Delete(_dir, true); } catch (Exception) { }
        }

        /// <summary>
        /// A document whose data item 开标时间 (a date) fills the bookmark gxebd_kbsj.
        /// </summary>
        private string WriteDocument()
        {
            Document doc = new Document();
            DocumentBuilder builder = new DocumentBuilder(doc);
            builder.Write("开标时间：");
            builder.StartBookmark("gxebd_kbsj");
            builder.Write("2026-01-05 09:00");
            builder.EndBookmark("gxebd_kbsj");
            DataItemList items = new DataItemList();
            items.ItemList.Add(new DataItem
            {
                DataItemId = "kbsj",
                DataItemName = "开标时间",
                DataItemType = "基本信息",
                DataType = "datetime",
                FormatString = "yyyy-MM-dd HH:mm",
                DataItemValue = "2026-01-05 09:00"
            });
            doc.Variables.Add("DataItemList", XmlSerializerHelper.Serializer(items));
            string path = Path.Combine(_dir, "notice.docx");
            doc.Save(path);
            return path;
        }

        private static T FindControl<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T found)
                    return found;
                T inner = FindControl<T>(c);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        [Fact]
        public void ADateItemChangedInTheDocumentWindowIsWrittenIntoItsBookmark()
        {
            string path = WriteDocument();
            UiThread.Run(() =>
            {
                FrmShowDoc form = new FrmShowDoc(path, new DataItemList());
                form.Show();
                try
                {
                    DateEdit dateEdit = null;
                    Assert.True(UiThread.PumpUntil(() => (dateEdit = FindControl<DateEdit>(form)) != null, 30000),
                        "waiting for the date editor of the data item; open windows: " + UiThread.OpenWindows());
                    // The document's PDF is made and loaded by a worker that invokes on the window when done.
                    Control loader = (Control)MainProgramTests.Field(form, "asynchLoaderCreateFile");
                    Assert.True(UiThread.PumpUntil(() => !loader.Visible, 30000), "waiting for the document's PDF to load");
                    Assert.Equal("2026-01-05 09:00", dateEdit.Text);
                    Assert.True(form.IsSaved());

                    dateEdit.DateTime = new DateTime(2026, 3, 6, 14, 30, 0);
                    Assert.False(form.IsSaved());
                    form.UpdateBookmarksAndPdf();
                    Assert.True(form.IsSaved());
                }
                finally
                {
                    form.Close();
                    form.Dispose();
                }
            });
            Assert.Equal("2026-03-06 14:30", new Document(path).Range.Bookmarks["gxebd_kbsj"].Text);
        }

        [Fact]
        public void ADateItemIsEditedOnlyInItsDateEditor()
        {
            string path = WriteDocument();
            UiThread.Run(() =>
            {
                FrmShowDoc form = new FrmShowDoc(path, new DataItemList());
                form.Show();
                try
                {
                    DateEdit dateEdit = null;
                    Assert.True(UiThread.PumpUntil(() => (dateEdit = FindControl<DateEdit>(form)) != null, 30000));
                    Control loader = (Control)MainProgramTests.Field(form, "asynchLoaderCreateFile");
                    Assert.True(UiThread.PumpUntil(() => !loader.Visible, 30000), "waiting for the document's PDF to load");
                    Assert.Empty(dateEdit.Parent.Controls.OfType<TextBox>().Where(c => !(c is DateEdit)));
                }
                finally
                {
                    form.Close();
                    form.Dispose();
                }
            });
        }
    }
}
