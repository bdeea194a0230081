using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators;
using Xunit;

namespace Enterprise.Tests
{
    // 130's factor file (EvaluationFactors.xml) on the one evaluation-factor model: the product list of an
    // achievement factor sits in the factor's dataParam element, which the bid-file tool reads as
    // FactorDataParam and the structural-indicator editor as IntelligenceBid. The test goes through the editor's file
    // operations directly, without its screen (FrmMain).
    public class StructuralIndicatorsTests
    {
        [Fact]
        public void TheProductCheckReadsTheDataParamOfTheFactorFileAndItsSaveKeepsIt()
        {
            string dir = Path.Combine(Path.GetTempPath(), "si-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                File.WriteAllText(Path.Combine(dir, "EvaluationFactors.xml"),
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?><PrjEvalFactors><packEvalFactorList><packEvalFactors>" +
                    "<PackId>P1</PackId><packName>一标段</packName><scoreFactors><factor><id>S1</id><evalBidType>01</evalBidType>" +
                    "<childFactorList><factor><id>S11</id><pid>S1</pid><scoreType>04</scoreType><relChapterType>EQ_Achievements</relChapterType>" +
                    "<dataParam><productList><product><productName>水泵</productName><productUnit></productUnit><baseCount>2</baseCount></product>" +
                    "</productList></dataParam></factor></childFactorList></factor></scoreFactors></packEvalFactors></packEvalFactorList></PrjEvalFactors>");

                var doc = new BiddingDocumentsOperating(dir, false);
                Assert.Equal("P1", doc.PackIds.Single().Key);
                string msg = "";
                Assert.False(doc.JudgeProductNameCompleteness(ref msg));
                Assert.Equal("标段'一标段'的同类型产品单位未设置", msg);

                PackEvalFactors pack = doc.GetFactorPack("P1");
                Factor child = pack.ScoreFactors[0].ChildFactorList[0];
                child.IntelligenceBid.ProductList[0].ProductUnit = "台";
                doc.Save(new List<Factor>(), pack.ScoreFactors, new List<Factor>(), "P1");

                msg = "";
                Assert.True(new BiddingDocumentsOperating(dir, false).JudgeProductNameCompleteness(ref msg), msg);
                Assert.Contains("<productUnit>台</productUnit>", File.ReadAllText(Path.Combine(dir, "EvaluationFactors.xml")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TheProductCheckGoesOnPastALotWithoutScoreFactors()
        {
            string dir = Path.Combine(Path.GetTempPath(), "si-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                File.WriteAllText(Path.Combine(dir, "EvaluationFactors.xml"),
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?><PrjEvalFactors><packEvalFactorList>" +
                    "<packEvalFactors><PackId>P1</PackId><packName>一标段</packName></packEvalFactors>" +
                    "<packEvalFactors><PackId>P2</PackId><packName>二标段</packName><scoreFactors><factor><id>S1</id><evalBidType>01</evalBidType>" +
                    "<childFactorList><factor><id>S11</id><pid>S1</pid><scoreType>04</scoreType><relChapterType>EQ_Achievements</relChapterType>" +
                    "<dataParam><productList><product><productName>水泵</productName><productUnit></productUnit><baseCount>2</baseCount></product>" +
                    "</productList></dataParam></factor></childFactorList></factor></scoreFactors></packEvalFactors></packEvalFactorList></PrjEvalFactors>");

                string msg = "";
                Assert.False(new BiddingDocumentsOperating(dir, false).JudgeProductNameCompleteness(ref msg));
                Assert.Equal("标段'二标段'的同类型产品单位未设置", msg);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// A second dot typed into a box of the price formula's dynamic condition is ignored, the form goes on.
        [Fact]
        public void ASecondDotInAConditionBoxOfThePriceFormulaIsIgnored()
        {
            UiThread.Run(() =>
            {
                using (var form = new FrmPriceFormulaRALVOBEX(new Factor()))
                {
                    var rows = (FlowLayoutPanel)MainProgramTests.Field(form, "flpDynamicContainer");
                    TextBox box = rows.Controls[0].Controls[0].Controls.OfType<TextBox>().First();
                    box.Text = ".";
                    UiThread.Raise(box, "OnKeyPress", new KeyPressEventArgs('.'));
                    Assert.Equal(".", box.Text);
                }
            });
        }
    }
}
