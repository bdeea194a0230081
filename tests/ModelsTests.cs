using System;
using System.IO;
using Comm.Library.XML;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BaseModel.User;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.SinglePrice.Model;
using Xunit;

namespace Enterprise.Tests
{
    public class ModelsTests
    {
        /// <summary>
        /// A qualification record's PropertyChanged handler reads the value just assigned.
        /// </summary>
        [Fact]
        public void AQualificationRecordNotifiesAChangeWithTheNewValue()
        {
            var record = new LinQManage.Models.WelritecEqInformationService();
            string seen = null;
            record.PropertyChanged += (sender, e) => seen = record.BuyerAddress;
            record.BuyerAddress = "福州市";
            Assert.Equal("福州市", seen);
        }

        [Fact]
        public void ServiceUrlIsBuiltFromHostPortAndPath()
        {
            string file = Path.Combine(Path.GetTempPath(), "models-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(file,
                "<?xml version=\"1.0\"?><configuration>" +
                "<appSettings><add key=\"IsCheckLicense\" value=\"true\" /></appSettings>" +
                "<services><clarify host=\"127.0.0.1\" port=\"18080\">" +
                "<list>/clarify/list</list><absolute>http://127.0.0.1:18081/other</absolute><empty></empty>" +
                "</clarify></services></configuration>");
            try
            {
                var config = new GetConfigFile(file);
                Assert.Equal("http://127.0.0.1:18080/clarify/list", config.GetServiceUrlByXPath("clarify", "list"));
                Assert.Equal("http://127.0.0.1:18081/other", config.GetServiceUrlByXPath("clarify", "absolute"));
                Assert.Throws<Exception>(() => config.GetServiceUrlByXPath("clarify", "empty"));
                Assert.Throws<Exception>(() => config.GetServiceUrlByXPath("nosuchservice", "list"));

                Assert.True(config.SetAppSetting("IsCheckLicense", "false"));
                Assert.Equal("false", new GetConfigFile(file).GetAppSettingsKeyValue("IsCheckLicense"));
                Assert.Equal("", new GetConfigFile(file).GetAppSettingsKeyValue("missing"));
                Assert.Equal("", new GetConfigFile(file + ".absent").GetAppSettingsKeyValue("IsCheckLicense"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void UserInfoKeepsBothHalvesThroughXml()
        {
            var user = new UserInfo { UserName = "u1", HandleCAState = "01", OrgCode = "", LegalCode = "91330000" };
            string xml = XmlSerializerHelper.Serializer(user, "userInfo");
            UserInfo back = XmlSerializerHelper.Deserializer<UserInfo>(xml, "userInfo");

            Assert.Equal("u1", back.LoginAccount);
            Assert.Equal("01", back.HandleCAState);
            Assert.Equal("91330000", back.OrgCode);
            Assert.False(back.IsGuest);
            Assert.True(new UserInfo().IsGuest);
        }

        [Fact]
        public void EvaluationXmlReadsProductNamesAndDispersionScore()
        {
            DataParam param = XmlSerializerHelper.Deserializer<DataParam>(
                "<dataParam><productList><product><productName>钢材</productName><productCode>P1</productCode>" +
                "<baseCount>3</baseCount><productUnit>吨</productUnit></product></productList></dataParam>", "dataParam");
            Product product = Assert.Single(param.ProductList);
            Assert.Equal("钢材", product.Name);
            Assert.Equal("钢材", product.ProductName);
            Assert.Equal("吨", product.Unit);
            Assert.Equal("P1", product.Code);

            product.Name = "水泥";
            Assert.Contains("<productName>水泥</productName>", XmlSerializerHelper.Serializer(param, "dataParam"));

            CpriceFormula formula = XmlSerializerHelper.Deserializer<CpriceFormula>(
                "<priceFormula><specimenRange><specimenType>2</specimenType><dispersion><score>5</score></dispersion></specimenRange>" +
                "<basePrice><basePriceType>02</basePriceType><avgFloatRange /></basePrice></priceFormula>", "priceFormula");
            Assert.Equal("5", formula.SpecimenRange.Dispersion.Score);
            Assert.Equal("02", formula.BasePrice.BasePriceType);
            Assert.NotNull(formula.BasePrice.AvgFloatRange);
        }

        [Fact]
        public void PriceInWordsReadsZerosAndTenThousands()
        {
            Assert.Equal("壹万伍仟元整", ItemBase.GetCapitalStr("1.5", true));
            Assert.Equal("壹仟零伍元伍角", ItemBase.GetCapitalStr("1005.5"));
            Assert.Equal("壹拾亿伍仟万元整", ItemBase.GetCapitalStr("1050000000"));
            Assert.Equal("壹亿零伍万元整", ItemBase.GetCapitalStr("100050000"));
            Assert.Equal("壹元零伍分", ItemBase.GetCapitalStr("1.05"));
            Assert.Equal("零元整", ItemBase.GetCapitalStr("abc"));
        }

        /// <summary>
        /// The single-price form (168) reads its items from this file and drops the unnamed ones: an item whose id or
        /// name is left empty, or whose capital-price flag is, loads (the price then without words), and the unit conversion rate is read.
        /// </summary>
        [Fact]
        public void APriceFormWithEmptyElementsLoads()
        {
            bidPriceList list = XmlSerializerHelper.Deserializer<bidPriceList>(
                "<bidPriceList><bidPrice><priceItem><id></id><name><![CDATA[投标总价]]></name><hasCapitalprice></hasCapitalprice><value><![CDATA[12]]></value><unitConversionRate>10000</unitConversionRate></priceItem>" +
                "<item><id><![CDATA[2]]></id><name></name></item></bidPrice></bidPriceList>", "bidPriceList");
            Assert.Equal("", list.BidPrice.priceItem.Id);
            Assert.Equal("12", list.BidPrice.priceItem.Value);
            Assert.Equal("", list.BidPrice.priceItem.CapitalPrice);
            Assert.Equal(10000, list.BidPrice.priceItem.UnitConversionRate);
            Assert.Equal("", Assert.Single(list.BidPrice.OtherItems).name);
        }

        /// <summary>
        /// The opening-list editor (176) keeps a clone of a price table entry and puts its sub-tables back on 取消: a
        /// clone of an entry, or of the index, with no sub-tables yet keeps none when the original then gets some.
        /// </summary>
        [Fact]
        public void APriceTableCloneKeepsItsOwnEmptyLists()
        {
            var item = new WELRITEC.BidPriceLibrary.Model.BidPriceTableItemInfo();
            var index = new WELRITEC.BidPriceLibrary.Model.BidPriceTableInfoList();
            var keptItem = (WELRITEC.BidPriceLibrary.Model.BidPriceTableItemInfo)item.Clone();
            var keptIndex = (WELRITEC.BidPriceLibrary.Model.BidPriceTableInfoList)index.Clone();
            item.SubjectSubItem.Add(new WELRITEC.BidPriceLibrary.Model.BidPriceTableItemInfo());
            index.ItemList.Add(item);
            Assert.Empty(keptItem.SubjectSubItem);
            Assert.Empty(keptIndex.ItemList);
        }
    }
}
