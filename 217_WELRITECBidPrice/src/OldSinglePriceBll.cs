/*
 * Drives the HTML-based single price table (type code "01") through one FrmPriceHtml shared by all
 * instances. InitShowForm takes the unit of the first bid price item found in the price XML and
 * stores it in Consts.PriceUnit. While Consts.isConverted is unset, it also rewrites the temporary
 * .htm file so its bookmarks become inputs. LoadData loads that file into the form; when loading
 * finishes, the form is shown and its body HTML is recorded. Change detection compares the live
 * body HTML with that recorded copy, which SaveData refreshes before writing the file back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BidPrice.Common;
using WELRITEC.PriceModels;

namespace WELRITEC.BidPrice
{
    /// <summary>
    /// 单价表业务逻辑类
    /// </summary>
    public class OldSinglePriceBll : BidPriceBase
    {
        /// <summary>
        /// Static, so every OldSinglePriceBll uses the same form; it is created on first use by
        /// singlePriceFormInstance.
        /// </summary>
        private static FrmPriceHtml _singlePriceFormInstance;

        private string priceContent = string.Empty;
        /// <summary>
        /// Rebuilt on every access from the edit folder and the id of the open bid file, giving a
        /// path such as &lt;BidEditPath&gt;\&lt;id&gt;.htm.
        /// </summary>
        private static string TmpHtmlFileName
        {
            get
            {
                return Consts.BidEditPath + "\\" + FrmMainControl.GetOpenBidFileId() + ".htm";
            }
        }
        public override string BidTableType
        {
            get
            {
                return "01";
            }
        }

        // The price page's base class asks every table for its calculation method; a single price has none of its own.
        public override string CalPriceMethodType
        {
            get
            {
                return "00";
            }
        }

        public override Form ShowForm
        {
            get
            {
                return singlePriceFormInstance;
            }
        }

        public override bool isChangeData
        {
            get
            {
                // Reads the browser's live document, so it relies on a page having been loaded;
                // any difference in the body markup, not only in entered values, counts as a
                // change.
                return !singlePriceFormInstance.webBrwPrice.Document.Body.OuterHtml.Equals(priceContent);
            }
        }

        public override BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent
        {
            get
            {
                return singlePriceFormInstance.priceFormLoadedEvent;
            }
            set
            {
                singlePriceFormInstance.priceFormLoadedEvent = value;
            }
        }


        private FrmPriceHtml singlePriceFormInstance
        {
            get
            {
                if (_singlePriceFormInstance == null)
                {
                    _singlePriceFormInstance = new FrmPriceHtml();
                }
                return _singlePriceFormInstance;
            }
        }


        // 加载单价表html
        public override void LoadData()
        {
            // Removing before adding keeps a single subscription on the shared form when LoadData
            // is called again.
            singlePriceFormInstance.LoadDataFinishEvent -= priceForm_LoadFileFinishEvent;
            singlePriceFormInstance.LoadDataFinishEvent += priceForm_LoadFileFinishEvent;
            singlePriceFormInstance.LoadHtml(TmpHtmlFileName);
        }
        public override void InitShowForm()
        {
            string unitString = "";
            // If the table info, the XML file or an item with a price item is missing, unitString
            // stays empty and Consts.PriceUnit keeps its previous value.
            if (Consts.bidPriceTableItemInfo != null)
            {
                string priceItemXmlFileName = System.IO.Path.Combine(Consts.BidEditPath, Consts.bidPriceTableItemInfo.PriceTableXMLFileName);
                if (System.IO.File.Exists(priceItemXmlFileName))
                {
                    BidPriceInfoList bidPriceInfoList = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(priceItemXmlFileName, "bidPriceList");
                    if (bidPriceInfoList != null && bidPriceInfoList.BidPriceItems.Count > 0)
                    {
                        foreach (BidPriceInfo item in bidPriceInfoList.BidPriceItems)
                        {
                            if (item.HasPriceItem())
                            {
                                unitString = item.PriceItem.Unit;
                                Consts.PriceUnit = unitString;
                                break;
                            }
                        }
                    }
                }
            }
            if (!Consts.isConverted)
            {
                string fileContent = "";
                string resultString = "";
                // The file is read and written back in the encoding detected from it, and the
                // writer overwrites the file instead of appending.
                Encoding fileEncoding = EncodingType.GetTypeByFile(TmpHtmlFileName);
                System.IO.FileStream fsOpen = new System.IO.FileStream(TmpHtmlFileName,
              System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
                System.IO.StreamReader reader = new System.IO.StreamReader(fsOpen, fileEncoding);
                fileContent = reader.ReadToEnd();
                reader.Close();
                fsOpen.Close();
                HtmlHelper.ReplaceBookmarkToInput(fileContent, unitString, out resultString);
                System.IO.StreamWriter fs = null;
                fs = new System.IO.StreamWriter(TmpHtmlFileName, false, fileEncoding);
                fs.Write(resultString);
                fs.Flush();
                fs.Close();

                Consts.isConverted = true;
            }
        }
        public override bool IsFillData()
        {
            // A price of exactly 0 is treated as not filled.
            return singlePriceFormInstance.GetPriceValue() != 0;
        }


        public override void SetCodeDataValue(Dictionary<string, string> dataDict)
        {
            if (dataDict != null)
            {
                foreach (KeyValuePair<string, string> codeValue in dataDict)
                {
                    // Only the TOTAL key is handled; other keys are ignored, and a null dictionary
                    // does nothing.
                    switch (codeValue.Key)
                    {
                        case "TOTAL":
                            {
                                this.ModifyTotalPrice(codeValue.Value);
                                break;
                            }
                    }
                }
            }
        }

        public override void ModifyTotalPrice(string totalPrice)
        {
           singlePriceFormInstance.ModifiyLowerPriceValue(totalPrice);
        }

        public override bool SaveData()
        {
            // The snapshot is taken before writing, whatever the write's result, and that result
            // is also kept on the shared Consts.bidPriceFileItem.
            priceContent = singlePriceFormInstance.webBrwPrice.Document.Body.OuterHtml;
            Consts.bidPriceFileItem.IsFillSuccess = singlePriceFormInstance.SaveHtmlFile();
            return Consts.bidPriceFileItem.IsFillSuccess;
        }

        /// <summary>
        /// Handler for the form's load-finished event; the body HTML captured here is the baseline
        /// that isChangeData compares against.
        /// </summary>
        private void priceForm_LoadFileFinishEvent()
        {
            if (singlePriceFormInstance != null)
            {
                singlePriceFormInstance.Show();
                priceContent = singlePriceFormInstance.webBrwPrice.Document.Body.OuterHtml;
            }

        }
    }
}
