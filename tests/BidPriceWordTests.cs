using System;
using System.IO;
using System.Linq;
using Aspose.Words;
using WELRITEC.BaseLibrary;
using WELRITEC.PriceModels;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace Enterprise.Tests
{
    /// <summary>
    /// The bid price read from the opening list of a Word bid file (206 PriceInfoHelper, the
    /// document opened by WordHelper through the Word stand-in): the table is the one that holds the
    /// price-table bookmark, its layout comes from which bookmark that is, and the unit from the
    /// line above the table.
    /// </summary>
    public class BidPriceWordTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "bidprice-" + Guid.NewGuid().ToString("N") + ".docx");

        public void Dispose()
        {
            File.Delete(_file);
        }

        /// <summary>
        /// "单位：万元" and then the table; the price-table bookmark sits in its first cell. A null
        /// text marks a cell that holds the bid price bookmark and the given amount. Without the heading the
        /// table opens the document.
        /// </summary>
        private Word.Document OpenBidFile(string tableBookmark, string[][] rows, bool heading = true)
        {
            Document doc = new Document();
            DocumentBuilder builder = new DocumentBuilder(doc);
            if (heading)
            {
                builder.Writeln("开标一览表");
                builder.Writeln("单位：万元");
            }
            builder.StartTable();
            for (int r = 0; r < rows.Length; r++)
            {
                for (int c = 0; c < rows[r].Length; c++)
                {
                    builder.InsertCell();
                    if (r == 0 && c == 0) builder.StartBookmark(tableBookmark);
                    if (rows[r][c].StartsWith("#"))
                    {
                        builder.StartBookmark("gxebdItem_bidPrice");
                        builder.Write(rows[r][c].Substring(1));
                        builder.EndBookmark("gxebdItem_bidPrice");
                    }
                    else builder.Write(rows[r][c]);
                    if (r == 0 && c == 0) builder.EndBookmark(tableBookmark);
                }
                builder.EndRow();
            }
            builder.EndTable();
            builder.Writeln("投标人（盖章）");
            doc.Save(_file);
            return WordHelper.CreateWordApp(_file);
        }

        [Fact]
        public void TheBidPriceOfTheOpeningListIsReadInYuan()
        {
            Word.Document document = OpenBidFile("gxebdItem_price_Vertical", new[]
            {
                new[] { "投标人名称", "测试投标单位", "投标报价", "¥12.5" },
                new[] { "工期（天）", "90", "质量", "合格" },
            });

            BidPriceInfo info = new PriceInfoHelper(document).GetBidPriceInfo();

            Assert.Equal("投标报价", info.PriceItem.Name);
            Assert.Equal("万元", info.PriceItem.Unit);
            Assert.Equal("125000", info.PriceItem.Value);
            Assert.Equal(new[] { "投标人名称", "工期（天）", "质量" }, info.PriceItems.Select(i => (string)i.Name));
            Assert.Equal("测试投标单位", info.PriceItems[0].Value);
            Assert.Equal("天", info.PriceItems[1].Unit);
            Assert.Equal("90", info.PriceItems[1].Value);
        }

        /// <summary>
        /// A horizontal table is read down each column; a title without a price word still names
        /// the bid price when its cell holds the bid price bookmark.
        /// </summary>
        [Fact]
        public void AHorizontalTableIsReadByColumnsAndTheBidPriceBookmarkMarksThePrice()
        {
            Word.Document document = OpenBidFile("gxebdItem_price_Horizontal", new[]
            {
                new[] { "投标人名称", "本次投标（元）", "工期（天）" },
                new[] { "测试投标单位", "#980000.00", "60" },
            });

            BidPriceInfo info = new PriceInfoHelper(document).GetBidPriceInfo();

            Assert.Equal("本次投标（元）", info.PriceItem.Name);
            Assert.Equal("元", info.PriceItem.Unit);
            Assert.Equal("980000.00", info.PriceItem.Value);
            Assert.Equal(new[] { "投标人名称", "工期（天）" }, info.PriceItems.Select(i => (string)i.Name));
        }

        /// <summary>
        /// An opening list that is the first thing in the document has no line above it to name a unit: the
        /// price is read in 元.
        /// </summary>
        [Fact]
        public void AnOpeningListThatOpensTheDocumentIsReadInYuan()
        {
            Word.Document document = OpenBidFile("gxebdItem_price_Vertical", new[]
            {
                new[] { "投标人名称", "测试投标单位", "投标报价", "¥98000" },
            }, false);

            BidPriceInfo info = new PriceInfoHelper(document).GetBidPriceInfo();

            Assert.Equal("投标报价", info.PriceItem.Name);
            Assert.Equal("元", info.PriceItem.Unit);
            Assert.Equal("98000", info.PriceItem.Value);
        }
    }
}
