/*
 * Connects FrmSinglePriceMain to the BidPriceBase contract as table type "01_1", with one form per
 * handler instance. LoadData builds the form's InitModel from the shared Consts paths,
 * organisation name, file id and limit price. It adds a currency list taken from the
 * gxebdprice_bidCurrency app setting, or a CNY default when that setting is absent. Change, fill
 * and save state come from the form, and the save result is also stored on
 * Consts.bidPriceFileItem.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BidPrice.Common;
using WELRITEC.PriceModels.Model;
using WELRITEC.SinglePrice;

namespace WELRITEC.BidPrice
{
    public class SinglePriceBll : BidPriceBase
    {
        public override string BidTableType
        {
            get
            {
                return "01_1";
            }
        }

        public override Form ShowForm
        {
            get
            {
                return SinglePriceFormInstance;
            }
        }

        /// <summary>
        /// An instance field, unlike the static form in OldSinglePriceBll, so each SinglePriceBll
        /// creates its own form on first access.
        /// </summary>
        private FrmSinglePriceMain frmPriceMainInstance;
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
            get
            {
                return SinglePriceFormInstance.IsChanged;
            }
        }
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
            string currencyList = string.Empty;
            // GetValues gives null when the key is missing; if the key has several values, only
            // the first is used.
            string[] currencyArr = System.Configuration.ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            if (currencyArr != null && currencyArr.Length > 0)
            {
                currencyList = currencyArr[0];
            }
            else
            {
                // Default in the code|name|unit form that GetMoneyProp parses.
                currencyList = "CNY|人民币|元";
            }
            // Consts.bidPriceTableItemInfo and Consts.bidPriceFileItem must be set before this
            // call, since their members are read directly.
            SinglePriceFormInstance.Init(new InitModel
                {
                    BidEditPath = Consts.BidEditPath,
                    FormItemFileName = Consts.bidPriceTableItemInfo.PriceTableXMLFileName,
                    HeaderAndFooterFileName = Consts.bidPriceTableItemInfo.PriceItemXmlFileName,
                    CompanyName = Consts.OrganizationName,
                    PackName = Consts.bidPriceFileItem.FileId,
                    MoneyPropties = this.GetMoneyProp(currencyList)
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
            // The whole dictionary is passed on; the form decides which keys it uses.
            SinglePriceFormInstance.ModifyValue(dataDict);
        }
        public override void ModifyTotalPrice(string totalPrice)
        {
            this.SinglePriceFormInstance.ModifiyLowerPriceValue(totalPrice);
        }

        public override bool SaveData()
        {
            Consts.bidPriceFileItem.IsFillSuccess = SinglePriceFormInstance.SaveHtmlFile();
            return Consts.bidPriceFileItem.IsFillSuccess;
        }

        /// <summary>
        /// Splits entries on commas and fields on |, e.g. "CNY|人民币|元,USD|美元|美元" gives two entries.
        /// An entry with fewer than three fields throws; the error is logged, and the entries
        /// parsed before it are still returned.
        /// </summary>
        private List<MoneyProptyList> GetMoneyProp(string moneyAppConfig)
        {
            List<MoneyProptyList> resultList = new List<MoneyProptyList>();

            try
            {
                string[] temp1 = moneyAppConfig.Split(',');
                for (int i = 0; i < temp1.Length; i++)
                {
                    string temp2 = temp1[i];
                    string[] temp_text = temp2.Split('|');
                    resultList.Add(new MoneyProptyList()
                    {
                        CurrencyCode = temp_text[0],
                        CurrencyName = temp_text[1],
                        Unit = temp_text[2]
                    });

                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("异常：", ex);
            }
            return resultList;
        }
    }
}
