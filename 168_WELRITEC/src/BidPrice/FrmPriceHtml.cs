/*
 * Hosts the bid price sheet as an HTML page in an embedded browser and moves values between that
 * page and the application. The form exposes itself to page script through ObjectForScripting.
 * Once a document completes, it logs and suppresses that page's script errors, and it raises
 * LoadDataFinishEvent and priceFormLoadedEvent to callers. Prices are read from and written to
 * inputs whose ids start with gxebdprice_lowercase_ or gxebdprice_uppercase_. Saving writes the
 * live DOM back to the loaded file and converts it to an XML price file, using keywords from
 * BidPriceParseConfig. SaveHtmlFile also renders a PDF into Consts.BidEditPath.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Aspose.Words;
using Base.HtmlToPdf;
using Comm.Library.Log;
using WELRITEC.BidPrice.Common;
using static WELRITEC.BidPrice.Common.BidPriceHelper;
using WELRITEC.BidPrice.SinglePrice.Controller;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.BidPrice
{
    [ComVisible(true)]
    public partial class FrmPriceHtml : Form
    {
        /// <summary>
        /// Called without arguments from FrmPriceHtml_Load, and only when assigned.
        /// </summary>
        public priceFormLoadedEvent priceFormLoadedEvent;
        public FrmPriceHtml()
        {
            InitializeComponent();
            // Makes this form's public methods reachable from page script via window.external; the
            // class's ComVisible attribute is required for this.
            webBrwPrice.ObjectForScripting = this;
        }

        public delegate void DelIsDrawFinish();
        public event DelIsDrawFinish LoadDataFinishEvent;
        
        private void webBrwPrice_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The handler is attached to the window of the document that just completed, and only
            // then is LoadDataFinishEvent raised.
            webBrwPrice.Document.Window.Error += new HtmlElementErrorEventHandler(webBrowser_Error);
            if (LoadDataFinishEvent != null)
            {
                // 当相应的内部事件响应操作返回结果时，激发相应的外部事件
                LoadDataFinishEvent();
            }
        }

        void webBrowser_Error(object sender, HtmlElementErrorEventArgs e)
        {
            // Marking the error as handled suppresses the browser's script error dialog, so only
            // the description reaches the log.
            e.Handled = true;
            LogHelper.WriteLog("捕获js错误" + e.Description);
        }

        /// <summary>
        /// 加载HTML
        /// </summary>
        /// <param name="strFullPath"></param>
        public void LoadHtml(string strFullPath)
        {
            // Tag keeps the path so the save methods can write the edited DOM back to the same
            // file, and ObjectForScripting is set again for the new page.
            webBrwPrice.Url = new Uri(strFullPath);
            webBrwPrice.Tag = strFullPath;
            webBrwPrice.ObjectForScripting = this;
        }

        /// <summary>
        /// 获得表格的总值
        /// </summary>
        /// <returns></returns>
        public decimal GetPriceValue()
        {
            // Returns 0 when no lowercase price input exists or when its value does not parse as a
            // decimal (e.g. "abc"), since TryParse writes 0 on failure.
            decimal decPrice = 0;
            HtmlDocument document = webBrwPrice.Document;
            HtmlElementCollection inputEles = document.GetElementsByTagName("input");  
            if (inputEles.Count > 0)
            {
                foreach (HtmlElement childEle in inputEles)
                {
                    // The loop stops at the first prefixed input with a non-null value, even if
                    // that value fails to parse.
                    if (childEle.Id.StartsWith("gxebdprice_lowercase_"))
                    {
                        string strVal = childEle.GetAttribute("value");
                        if (strVal != null)
                        {
                            decimal.TryParse(strVal, out decPrice);
                            break;
                        }
                    }
                }
            }
            return decPrice;
        }

        /// <summary>
        /// 写入小写价格
        /// </summary>
        /// <param name="lowerPrice"></param>
        public void ModifiyLowerPriceValue(string lowerPrice)
        {
            HtmlDocument document = webBrwPrice.Document;
            HtmlElementCollection inputEles = document.GetElementsByTagName("input");
            if (inputEles.Count > 0)
            {
                foreach (HtmlElement childEle in inputEles)
                {
                    if (childEle.Id.StartsWith("gxebdprice_lowercase_"))
                    {
                        //判断是否是万元的
                        if (!string.IsNullOrEmpty(Consts.PriceUnit) && Consts.PriceUnit == "元")
                        {
                            childEle.SetAttribute("value", lowerPrice);
                            // The filled value is marked readOnly so it cannot be edited in the
                            // page afterwards.
                            childEle.SetAttribute("readOnly", "true");
                            webBrwPrice.Document.InvokeScript("change", new[] { childEle.DomElement });
                        }
                        if (!string.IsNullOrEmpty(Consts.PriceUnit) && Consts.PriceUnit == "万元")
                        {
                            double valueW = 0;
                            if (!String.IsNullOrEmpty(lowerPrice))
                            {
                                valueW = Convert.ToDouble(lowerPrice) / 10000;

                            }
                            childEle.SetAttribute("value", valueW.ToString());
                            childEle.SetAttribute("readOnly", "true");
                            webBrwPrice.Document.InvokeScript("changeW", new[] { childEle.DomElement });
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 写入大写价格
        /// </summary>
        /// <param name="upperPrice"></param>
        public void ModifiyUpperPriceValue(string upperPrice)
        {
            HtmlDocument document = webBrwPrice.Document;
            HtmlElementCollection inputEles = document.GetElementsByTagName("input");
            if (inputEles.Count > 0)
            {
                foreach (HtmlElement childEle in inputEles)
                {
                    if (childEle.Id.StartsWith("gxebdprice_uppercase_"))
                    {
                        // The uppercase amount is stored verbatim, and unlike the lowercase field
                        // no page script is invoked.
                        childEle.SetAttribute("value", upperPrice);
                        childEle.SetAttribute("readOnly", "true");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 保存文件 创建系统使用的价格文件PriceTemp.xml
        /// </summary>
        public void CreateTempPriceXml()
        {
            var strHtml = webBrwPrice.Document.Body.Parent.OuterHtml;
            var bodyPos = strHtml.IndexOf("<body", StringComparison.OrdinalIgnoreCase);
            var bodyEndPos = strHtml.IndexOf("</body>", StringComparison.OrdinalIgnoreCase);

            // Both body markers must be found; otherwise nothing is saved or converted.
            if (bodyPos != -1 && bodyEndPos != -1)
            {
                var part = strHtml.Substring(bodyPos, bodyEndPos - bodyPos);
                strHtml = strHtml.Replace(part, webBrwPrice.Document.Body.OuterHtml);
                // The path comes from the Tag set by LoadHtml, so the edited markup overwrites the
                // file the page was loaded from.
                var strCurFile = webBrwPrice.Tag.ToString();

                //保存HTML文件
                HtmlHelper.SaveAduitInfoToFile(strHtml, strCurFile);

                //系统文件自动保存
                var strSaveFolder = Consts.BidEditPath;
                if (!System.IO.Directory.Exists(strSaveFolder))
                {
                    System.IO.Directory.CreateDirectory(strSaveFolder);
                }
                string strXmlPath = strSaveFolder + System.IO.Path.DirectorySeparatorChar + "BidPriceTemp.xml";
                // Deleting the previous XML first means the existence check below passes and the
                // conversion rebuilds the file on every call.
                if (System.IO.File.Exists(strXmlPath)) System.IO.File.Delete(strXmlPath);
                List<string> lstShutName = new List<string>();

                // The keywords from the bidPriceItemKeywords config entry tell the converter which
                // cells carry prices.
                lstShutName = GetPriceNames();

                if (!System.IO.File.Exists(strXmlPath))//判断是否已存在文件
                {
                    //转换文件
                    if (XmlAndHtmlInterconversion.UseHtmlAgilityPackTurnHtmlToXml(strCurFile, strXmlPath, lstShutName))
                    {
                        LogHelper.WriteLog("转换BidPrice.xml成功。");
                    }
                    else
                    {
                        LogHelper.WriteLog("转换BidPrice.xml失败。");
                    }
                }
            }
        }

        /// <summary>
        /// 保存当前文件
        /// </summary>
        public bool SaveHtmlFile()
        {
            // Returns true only when the PDF renderer reports success. A failed XML conversion,
            // missing body markers or a failed render shows a message box and returns false.
            bool bSuccessful = false;
            var strHtml = webBrwPrice.Document.Body.Parent.OuterHtml;
            var bodyPos = strHtml.IndexOf("<body", StringComparison.OrdinalIgnoreCase);
            var bodyEndPos = strHtml.IndexOf("</body>", StringComparison.OrdinalIgnoreCase);

            if (bodyPos != -1 && bodyEndPos != -1)
            {
                var part = strHtml.Substring(bodyPos, bodyEndPos - bodyPos);
                strHtml = strHtml.Replace(part, webBrwPrice.Document.Body.OuterHtml);
                var strCurFile = webBrwPrice.Tag.ToString();

                //保存HTML文件
                HtmlHelper.SaveAduitInfoToFile(strHtml, strCurFile);

                //系统文件自动保存
                var strSaveFolder = Consts.BidEditPath;
                if (!System.IO.Directory.Exists(strSaveFolder))
                {
                    System.IO.Directory.CreateDirectory(strSaveFolder);
                }
                string strXmlPath = strSaveFolder + System.IO.Path.DirectorySeparatorChar + "BidPrice.xml";
                if (System.IO.File.Exists(strXmlPath)) System.IO.File.Delete(strXmlPath);
                List<string> lstShutName = new List<string>();

                lstShutName = GetPriceNames();

                if (!System.IO.File.Exists(strXmlPath))//判断是否已存在文件
                {
                    //转换文件
                    if (XmlAndHtmlInterconversion.UseHtmlAgilityPackTurnHtmlToXml(strCurFile, strXmlPath, lstShutName))
                    {
                        LogHelper.WriteLog("转换BidPrice.xml成功。");
                    }
                    else
                    {
                        LogHelper.WriteLog("转换BidPrice.xml失败。");
                        FrmMessage.ShowModal("生成报价文件失败，请联系客服人员");
                        return bSuccessful;//转换失败返回
                    }
                }

                try
                {
                    if (Consts.PdfEditorSign != null)
                    {
                        Consts.PdfEditorSign.ClosePDFFile(); //防止打开状态开始签章
                    }

                    // The marked copy is saved under a random GUID name so the editable HTML is
                    // not overwritten, then rendered to a PDF named after the loaded file; e.g.
                    // price.htm gives price.pdf in BidEditPath.
                    var contentHTML = HtmlHelper.ConverInputToMark(strHtml);//生成后的
                    // 保存为临时文件
                    var htmlFileNoMark = Consts.BidEditPath + @"\" + Guid.NewGuid().ToString("N") + ".htm";
                    HtmlHelper.SaveAduitInfoToFile(contentHTML, htmlFileNoMark);

                    //生成pdf
                    String PdfFileName = System.IO.Path.GetFileNameWithoutExtension(strCurFile) + ".pdf";

                    IHtmlToPdf htmlToPdf = HtmlToPdfReflection.GetHtmlToPdfInterface();
                    string contentPdf = "";
                    try
                    {
                        bSuccessful = htmlToPdf.ToPdf(htmlFileNoMark, out contentPdf, Consts.BidEditPath + @"\" + PdfFileName);
                    }
                    finally
                    {
                        // The renderer is disposed and the temporary HTML removed whether or not
                        // rendering throws; a failed delete is only logged.
                        htmlToPdf.Dispose();
                        try
                        {
                            System.IO.File.Delete(htmlFileNoMark);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                        }
                    }
                    if (!bSuccessful)
                    {
                        FrmMessage.ShowModal("Pdf报价文件生成失败！");
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                    FrmMessage.ShowModal(ex.ToString());
                }
                return bSuccessful;
            }
            else
            {
                LogHelper.WriteLog("报价文件异常：<body位置：" + bodyPos + ";</body>位置：" + bodyEndPos);
                FrmMessage.ShowModal("报价文件中存在错误，请联系客服人员");
                return bSuccessful;//异常返回
            }
        }

        /// <summary>
        /// Public on the scripting object, so page script can use it to show a modal message box.
        /// </summary>
        public void HtmlShowMessage(string str)
        {
            FrmMessage.ShowModal(str);
        }

        /// <summary>
        /// 获得报价配置项
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private BidPriceParseConfigItem GetPriceInfoConfigItem(string key)
        {
            // Reloads the config file on each call and returns the first item whose key matches
            // exactly, or null.
            BidPriceParseConfig strConfig = BidPriceParseConfig.GetInstance();

            foreach (var item in strConfig.Configs)
            {
                if (item.Key.Equals(key))
                {
                    return item;
                }
            }
            return null;
        }

        private string[] GetItemKeyWord(string key)
        {
            BidPriceParseConfigItem configItem = GetPriceInfoConfigItem(key);
            if (configItem == null) return null;
            string configVal = configItem.Value;
            // An item that exists but is empty falls back to the built-in keyword list, whereas a
            // missing item returns null.
            if (string.IsNullOrEmpty(configVal))
            {
                configVal = "投标报价,总报价,总金额,折扣率,下浮率,总价,总额,报价,金额,折扣,下浮";
            }
            return configVal.Split(',');
        }

        /// <summary>
        /// 报价识别名称
        /// </summary>
        private List<string> GetPriceNames()
        {
            string[] shutNames = GetItemKeyWord("bidPriceItemKeywords");

            List<string> lstShutNames = new List<string>(shutNames);

            return lstShutNames;
        }

        private void FrmPriceHtml_Load(object sender, EventArgs e)
        {
            // Reassigned here as in the constructor and in LoadHtml, before the loaded event is
            // raised.
            webBrwPrice.ObjectForScripting = this;

            if (priceFormLoadedEvent!=null)
            {
                priceFormLoadedEvent();
            }
        }
    }
}
