/*
 * Implements the single-price table (table type "01_1", price method "00") on top of BidPriceBase
 * by forwarding each member to one FrmSinglePriceMain. LoadData reads the currency list from the
 * gxebdprice_bidCurrency app setting, falls back to CNY, and passes it to the form's Init together
 * with paths, organization name, package id and limit price from Consts. SaveData writes the
 * form's HTML and stores the outcome in Consts.bidPriceFileItem.IsFillSuccess, so later readers of
 * that flag see the result of the last save.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BidPrice.Common;
using WELRITEC.PriceModels.Model;
using WELRITEC.SinglePrice;

namespace WELRITEC.BidPrice
{
    public class SinglePriceBll : BidPriceBase
    {
        /// <summary>
        /// Created on first use by any member, so LoadData, the change flag, the fill check and the
        /// loaded-event property all act on the same form instance.
        /// </summary>
        private FrmSinglePriceMain frmPriceMainInstance;
        public override string BidTableType
        {
            get { return "01_1"; }
        }

        public override string CalPriceMethodType
        {
            get { return "00"; }
        }

        public override Form ShowForm
        {
            get { return SinglePriceFormInstance; }
        }

        private FrmSinglePriceMain SinglePriceFormInstance
        {
            get
            {
                if (frmPriceMainInstance == null)
                {
                    frmPriceMainInstance = new FrmSinglePriceMain();
                }
                return frmPriceMainInstance;
            }
        }

        public override bool isChangeData
        {
            get { return SinglePriceFormInstance.IsChanged; }
        }

        /// <summary>
        /// The handler is stored on the form itself; setting it before LoadData already creates the
        /// form.
        /// </summary>
        public override BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent
        {
            get
            {
                return SinglePriceFormInstance.priceFormLoadedEvent;
            }
            set
            {
                SinglePriceFormInstance.priceFormLoadedEvent = value;
            }
        }

        public override void LoadData()
        {
            var moneyAppConfig = string.Empty;
            // GetValues returns null when the key is absent; if the key holds several values, only
            // the first is used.
            var strMoneyConfigSection = ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            if (strMoneyConfigSection != null && strMoneyConfigSection.Length > 0)
            {
                moneyAppConfig = strMoneyConfigSection[0];
            }
            else
            {
                // Same format as the setting: code|name|unit for each currency, with entries
                // separated by commas.
                moneyAppConfig = @"CNY|人民币|元";
            }
          
            SinglePriceFormInstance.Init(new InitModel
            {
                BidEditPath = Consts.BidEditPath,
                FormItemFileName = Consts.bidPriceTableItemInfo.PriceTableXMLFileName,
                HeaderAndFooterFileName = Consts.bidPriceTableItemInfo.PriceItemXmlFileName,
                CompanyName = Consts.OrganizationName,
                PackName = Consts.bidPriceFileItem.FileId,
                MoneyPropties = GetMoneyProp(moneyAppConfig)
            }, Consts.limitPrice);
        }

        public override void InitShowForm()
        {
            SinglePriceFormInstance.Visible = true;
        }

        public override bool IsFillData()
        {
            return SinglePriceFormInstance.IsFillData;
        }

        public override void SetCodeDataValue(Dictionary<string, string> dataDict)
        {
            SinglePriceFormInstance.ModifyValue(dataDict);
        }

        public override void ModifyTotalPrice(string totalPrice)
        {
            SinglePriceFormInstance.ModifiyLowerPriceValue(totalPrice);
        }

        public override bool SaveData()
        {
            // The flag is written before it is returned, so a failed save also clears a success
            // recorded earlier.
            Consts.bidPriceFileItem.IsFillSuccess = SinglePriceFormInstance.SaveHtmlFile();
            return Consts.bidPriceFileItem.IsFillSuccess;
        }

        /// <summary>
        /// Example: "CNY|人民币|元" gives one entry with code CNY, name 人民币 and unit 元. An entry with
        /// fewer than three '|' parts throws inside the try; the exception is logged, the entries
        /// parsed before it are kept and later ones are dropped.
        /// </summary>
        private List<MoneyProptyList> GetMoneyProp(string moneyAppConfig)
        {
            var result = new List<MoneyProptyList>();
            try
            {
                var singleMoneyArray = moneyAppConfig.Split(',');
                foreach (var str in singleMoneyArray)
                {
                    var singleArray = str.Split('|');
                    result.Add(new MoneyProptyList
                    {
                        CurrencyCode = singleArray[0],
                        CurrencyName = singleArray[1],
                        Unit = singleArray[2]
                    });
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：", ex);
            }
            return result;
        }

        public override bool IsExceedBidPrice(double bidPrice)
        {
            return SinglePriceFormInstance.IsExceedBidPrice(bidPrice);
        }

        public override bool IsCheckTotalPrice()
        {
            return SinglePriceFormInstance.IsCheckTotalPrice();
        }
    }
}
