using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Aspose.Words;
using Aspose.Words.Drawing;
using Comm.Library.AsposeHelper;
using Comm.Library.AsposeHelper.Common;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The bid-file helper of Comm.Library.AsposeHelper (095) on the Aspose.Words stand-in: a bid
    /// template's bookmarks filled from the values of the bid (ReplaceMark), with the bid-file
    /// styles the helper keeps in Template/BidFile/BidFileStyles.xml under the program folder.
    /// </summary>
    public class AsposeHelperTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "asposehelper-" + Guid.NewGuid().ToString("N"));
        private readonly string _styleFile = Consts.StylePath;
        private readonly bool _hadStyles = File.Exists(Consts.StylePath);

        public AsposeHelperTests()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "filesTmp"));
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
            if (!_hadStyles && File.Exists(_styleFile)) File.Delete(_styleFile);
            Consts.bidfileStyle = null;
        }

        /// <summary>
        /// A template: the bidder's name twice (b_bidder_1, b_bidder_2), the bid date, the
        /// business licence picture, and a bookmark nobody fills.
        /// </summary>
        private string MakeTemplate()
        {
            Document doc = new Document();
            DocumentBuilder builder = new DocumentBuilder(doc);
            builder.Write("投标人：");
            builder.StartBookmark("b_bidder_1");
            builder.Write("（投标人名称）");
            builder.EndBookmark("b_bidder_1");
            builder.Writeln();
            builder.Write("日期：");
            builder.StartBookmark("b_date_1");
            builder.Write("（日期）");
            builder.EndBookmark("b_date_1");
            builder.Writeln();
            builder.Write("签章单位：");
            builder.StartBookmark("b_bidder_2");
            builder.EndBookmark("b_bidder_2");
            builder.Writeln();
            builder.Writeln("营业执照：");
            builder.StartBookmark("b_licence_1");
            builder.EndBookmark("b_licence_1");
            builder.Writeln();
            builder.StartBookmark("note");
            builder.Write("备注");
            builder.EndBookmark("note");
            string file = Path.Combine(_dir, "template.docx");
            doc.Save(file);
            return file;
        }

        [Fact]
        public void ReplaceMarkFillsTheBidTemplatesBookmarksWithTextAndPicture()
        {
            string template = MakeTemplate();
            using (Bitmap licence = new Bitmap(300, 200))
            {
                using (Graphics g = Graphics.FromImage(licence)) g.Clear(Color.SteelBlue);
                licence.Save(Path.Combine(_dir, "filesTmp", "licence.png"), ImageFormat.Png);
            }
            string dest = Path.Combine(_dir, "bid.docx");
            // Value: text, kind ("01" text, "02" picture), page number flag, table flag.
            var values = new Dictionary<string, string[]>
            {
                { "b_bidder_1", new[] { "测试投标单位", "01", "", "" } },
                { "b_date_1", new[] { "2024年5月6日", "01", "", "" } },
                { "b_licence_1", new[] { "/scan/licence.png|营业执照", "02", "", "" } },
            };

            Assert.True(AsposeHelper.ReplaceMark(values, template, dest, null));

            Document bid = new Document(dest);
            // Each bookmark whose middle name has an entry is emptied and the value written at it;
            // an entry fills every bookmark with its middle name.
            string text = bid.GetText();
            Assert.Contains("投标人：测试投标单位", text);
            Assert.Contains("签章单位：测试投标单位", text);
            Assert.Contains("日期：2024年5月6日", text);
            Assert.DoesNotContain("（投标人名称）", text);
            Assert.Equal("备注", bid.Range.Bookmarks["note"].Text);
            // The picture is taken from filesTmp beside the bid file.
            Shape picture = bid.GetChildNodes(NodeType.Shape, true).Cast<Shape>().Single();
            Assert.True(picture.HasImage);
            // The bid-file styles the helper works with are the defaults, now kept on disk.
            Assert.True(File.Exists(Consts.StylePath));
            Assert.Equal("F001", Consts.bidfileStyle.PTitleStyle[0].FontCode);
        }

        [Fact]
        public void ReplaceMarkOfAMissingTemplateFails()
        {
            Assert.False(AsposeHelper.ReplaceMark(new Dictionary<string, string[]>(), Path.Combine(_dir, "none.docx"), Path.Combine(_dir, "bid.docx"), null));
            Assert.False(File.Exists(Path.Combine(_dir, "bid.docx")));
        }

        [Fact]
        public void ATableEntryWhoseDataFileIsGoneFailsTheWholeBidFile()
        {
            string template = MakeTemplate();
            string dest = Path.Combine(_dir, "bid.docx");
            var values = new Dictionary<string, string[]>
            {
                { "b_bidder_1", new[] { Path.Combine(_dir, "gone.xml") + "|01|业绩表", "05", "", "" } },
            };
            Assert.False(AsposeHelper.ReplaceMark(values, template, dest, null));
            Assert.False(File.Exists(dest));
        }
    }
}
