/*
 * Shows a price-quotation HTML page in a WebBrowser control, writes price values into its input
 * fields, and saves the edited page back to its file before converting it to XML and, on the final
 * save, to PDF. The form is exposed to page script through ObjectForScripting, which is why the
 * class is COM-visible. LoadHtml must run first: it starts navigation and stores the file path in
 * Tag, which both save methods read back. DocumentCompleted hooks script errors and raises
 * LoadDataFinishEvent, telling callers when the page can be edited. CreateTempPriceXML and
 * SaveHtmlFile share the same body-replacement and XML steps; only SaveHtmlFile writes
 * BidPrice.xml, reports failures to the user and produces the PDF.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BidFileMaker.Common;
using Base.HtmlToPdf;
using Comm.Library;

namespace WELRITEC.BidFileMaker
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class FrmPriceHtml : Form
    {
        public FrmPriceHtml()
        {
            InitializeComponent();
            // ObjectForScripting can only be set after InitializeComponent has created the
            // control; it lets page script call this form's public methods, such as
            // HTMLShowMessage, through window.external.
            this.webBrwPrice.ObjectForScripting = this;
        }

        /// <summary>
        /// 网页加载完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrwPrice_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            //监控js错误
            this.webBrwPrice.Document.Window.Error += new HtmlElementErrorEventHandler(webBrowser_Error);
            // loadDataFinish is null while nothing subscribes to LoadDataFinishEvent.
            if (loadDataFinish != null)
            {
                // Subscribers use this signal to know the document is ready, so the Modifiy
                // methods and the save methods can read and change it.
                loadDataFinish();
            }
        }

        /// <summary>
        /// 错误给捕获
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowser_Error(object sender, HtmlElementErrorEventArgs e)
        {
            // Marking the error handled suppresses the browser's own script error dialog, so the
            // error reaches only the log.
            e.Handled = true;
            LogHelper.WriteLog("捕获js错误" + e.Description);
        }

        #region 渲染完成与否事件定义

        /// <summary>
        /// Signature of the handlers for LoadDataFinishEvent; it takes no arguments and returns
        /// nothing.
        /// </summary>
        public delegate void DelIsDrawFinish();
        /// <summary>
        /// Holds the combined handlers and is null when none are subscribed.
        /// </summary>
        private DelIsDrawFinish loadDataFinish;
        /// <summary>
        /// Subscriptions are combined into loadDataFinish by a compare-and-swap retry loop. If loadDataFinish changes
        /// between the read and the swap, the loop retries, so a concurrent add or remove is not
        /// lost.
        /// </summary>
        public event DelIsDrawFinish LoadDataFinishEvent
        {
            add
            {
                DelIsDrawFinish tmp = this.loadDataFinish;
                DelIsDrawFinish comparand;
                do
                {
                    comparand = tmp;
                    // When comparand is null, Combine returns value itself, so the first
                    // subscriber becomes the field directly.
                    DelIsDrawFinish value2 = (DelIsDrawFinish)Delegate.Combine(comparand, value);
                    tmp = System.Threading.Interlocked.CompareExchange<DelIsDrawFinish>(ref this.loadDataFinish, value2, comparand);
                }
                while (tmp != comparand);
            }
            remove
            {
                DelIsDrawFinish tmp = this.loadDataFinish;
                DelIsDrawFinish comparand;
                do
                {
                    comparand = tmp;
                    // Remove returns null once the last handler is gone, so the null check in
                    // DocumentCompleted skips the call; removing a handler that is not present
                    // leaves the list unchanged.
                    DelIsDrawFinish value2 = (DelIsDrawFinish)Delegate.Remove(comparand, value);
                    tmp = System.Threading.Interlocked.CompareExchange<DelIsDrawFinish>(ref this.loadDataFinish, value2, comparand);
                }
                while (tmp != comparand);
            }
        }
        #endregion

        /// <summary>
        /// 加载报价html
        /// </summary>
        public void LoadHtml(string strFullPath)
        {
            // Navigation is asynchronous, so the document is not usable until DocumentCompleted
            // fires.
            webBrwPrice.Url = new System.Uri(strFullPath);
            // The path is kept as a string in Tag; CreateTempPriceXML and SaveHtmlFile call
            // Tag.ToString() to find the file they overwrite.
            webBrwPrice.Tag = strFullPath;
            webBrwPrice.ObjectForScripting = this;
        }
        /// <summary>
        /// 修改小写报价
        /// </summary>
        /// <param name="lowerPrice"></param>
        public void ModifiyLowerPriceValue(string lowerPrice)
        {
            HtmlDocument doc = webBrwPrice.Document;
            HtmlElementCollection ints = doc.GetElementsByTagName("input");

            if (ints.Count > 0)
            {
                foreach (HtmlElement element in ints)
                {
                    // Only the first input whose id starts with this prefix is changed, because
                    // the loop breaks after it.
                    if (element.Id.StartsWith("gxebdprice_lowercase_"))
                    {
                        // Consts.PriceUnit selects the format. With "元" the text is written
                        // unchanged and the page function change runs. With "万元" the value is
                        // scaled and changeW runs. With any other unit the input is left as it is,
                        // but the loop still stops.
                        if (!string.IsNullOrEmpty(Consts.PriceUnit) && Consts.PriceUnit == "元")
                        {
                            element.SetAttribute("value", lowerPrice);
                            element.SetAttribute("readOnly", "true");

                            // Passes the element's DOM object to the page's own script function,
                            // so the page can react to the new value.
                            webBrwPrice.Document.InvokeScript("change", new Object[] { element.DomElement });
                        }
                        if (!string.IsNullOrEmpty(Consts.PriceUnit) && Consts.PriceUnit == "万元")
                        {
                            double price = 0;
                            if (!string.IsNullOrEmpty(lowerPrice))
                            {
                                price = Convert.ToDouble(lowerPrice) / 10000;
                            }
                            element.SetAttribute("value", price.ToString());
                            element.SetAttribute("readOnly", "true");

                            webBrwPrice.Document.InvokeScript("changeW", new Object[] { element.DomElement });
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 修改大写报价
        /// </summary>
        /// <param name="upperPrice"></param>
        public void ModifiyUpperPriceValue(string upperPrice)
        {
            HtmlDocument doc = webBrwPrice.Document;
            HtmlElementCollection ints = doc.GetElementsByTagName("input");

            if (ints.Count > 0)
            {
                foreach (HtmlElement element in ints)
                {
                    if (element.Id.StartsWith("gxebdprice_uppercase_"))
                    {
                        // The upper-case price is written verbatim, with no unit conversion and no
                        // script call, and the field is made read-only.
                        element.SetAttribute("value", upperPrice);
                        element.SetAttribute("readOnly", "true");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 生成临时的报价文件xml
        /// </summary>
        public void CreateTempPriceXML()
        {
            // Body.Parent is the html element, so this is the markup of the whole page as
            // currently edited.
            string internalHtml = this.webBrwPrice.Document.Body.Parent.OuterHtml;

            int bodyStart = internalHtml.IndexOf("<body", StringComparison.OrdinalIgnoreCase);
            int bodyEnd = internalHtml.IndexOf("</body>", StringComparison.OrdinalIgnoreCase);

            // If either body tag is missing, nothing is saved or converted.
            if (bodyStart != -1 && bodyEnd != -1)
            {

                string body = internalHtml.Substring(bodyStart, bodyEnd - bodyStart);
                // Replace swaps every occurrence of the text from "<body" up to "</body>" for the
                // body element's current OuterHtml, which carries the values typed into the
                // inputs.
                internalHtml = internalHtml.Replace(body, this.webBrwPrice.Document.Body.OuterHtml);

                //得到的 html 是一个动态数据，是可以编辑的 html 页面上促使发生了改变后的html
                string strFullPath = webBrwPrice.Tag.ToString();
                // The edited markup overwrites the loaded file, because the XML conversion below
                // reads from strFullPath and not from this string.
                HtmlHelper.SaveAduitInfoToFile(internalHtml, strFullPath);

                string tmpPath = Consts.BidEditPath;
                if (!Directory.Exists(tmpPath))
                {
                    Directory.CreateDirectory(tmpPath);
                }

                tmpPath = tmpPath + Path.DirectorySeparatorChar + "BidPriceTemp.xml";
                // The old temp XML is removed so the converter writes a fresh one.
                if (File.Exists(tmpPath)) File.Delete(tmpPath);
                List<string> names = new List<string>();
                // Keyword names come from the bidPriceItemKeywords configuration entry and tell
                // the converter which price items to pick out.
                names = GetPriceNames();
                if (!File.Exists(tmpPath))
                {
                    if (XmlAndHtmlInterconversion.UseHtmlAgilityPackTurnHtmlToXml(strFullPath, tmpPath, names))
                    {
                        LogHelper.WriteLog("转换BidPrice.xml成功。");
                    }
                    else
                    {
                        // Here a failed conversion is only logged; the user sees no message.
                        LogHelper.WriteLog("转换BidPrice.xml失败。");
                    }
                }
            }
        }
        /// <summary>
        /// 保存html到文件
        /// </summary>
        /// <param name="desName">文件名</param>
        public void SaveHtmlFile(string desName)
        {
            // Runs the same steps as CreateTempPriceXML but writes BidPrice.xml and then a PDF.
            string internalHtml = this.webBrwPrice.Document.Body.Parent.OuterHtml;

            //Bugfix : 在regionBank 页面， GetInternalHtmlByWebBrowserControl.中只能得到主体 body 中的部分内容，
            //因此，这里将 body 部分去除利用 webbrowser 控件中获取的进行替换
            int bodyStart = internalHtml.IndexOf("<body", StringComparison.OrdinalIgnoreCase);
            int bodyEnd = internalHtml.IndexOf("</body>", StringComparison.OrdinalIgnoreCase);

            if (bodyStart != -1 && bodyEnd != -1)
            {

                string body = internalHtml.Substring(bodyStart, bodyEnd - bodyStart);
                internalHtml = internalHtml.Replace(body, this.webBrwPrice.Document.Body.OuterHtml);

                //得到的 html 是一个动态数据，是可以编辑的 html 页面上促使发生了改变后的html
                string strFullPath = webBrwPrice.Tag.ToString();
                HtmlHelper.SaveAduitInfoToFile(internalHtml, strFullPath);

                string tmpPath = Consts.BidEditPath;
                if (!Directory.Exists(tmpPath))
                {
                    Directory.CreateDirectory(tmpPath);
                }

                tmpPath = tmpPath + Path.DirectorySeparatorChar + "BidPrice.xml";
                if (File.Exists(tmpPath)) File.Delete(tmpPath);
                List<string> names = new List<string>();
                names = GetPriceNames();
                if (!File.Exists(tmpPath))
                {
                    if (XmlAndHtmlInterconversion.UseHtmlAgilityPackTurnHtmlToXml(strFullPath, tmpPath, names))
                    {
                        LogHelper.WriteLog("转换BidPrice.xml成功。");
                    }
                    else
                    {
                        LogHelper.WriteLog("转换BidPrice.xml失败。");
                        FrmMessage.ShowModal("生成报价文件失败，请联系客服人员");
                        // If the XML cannot be produced, the user is told and no PDF is attempted.
                        return;
                    }
                }
                try
                {
                    // The documents open in both PDF editors are closed before the new PDF is
                    // written into BidEditPath.
                    if (Consts.PDFEditor != null)
                        Consts.PDFEditor.CloseDoc(0);
                    if (Consts.PDFEditorSign != null)
                    {
                        // 解决WPF PDFEditorSign使用手签后，关闭文档时对手签图片所在文件引用未释放问题。
                        bool bRet = Consts.PDFEditorSign.CloseDoc(0);
                    }
                    // The converted markup goes to a separate temp .htm with a 32-hex-digit GUID
                    // name, so the file at strFullPath keeps its input elements.
                    string html = HtmlHelper.ConverInputToMark(internalHtml);
                    string tmpHtmlPath = Consts.BidEditPath + "\\" + Guid.NewGuid().ToString("N")
                        + ".htm";
                    HtmlHelper.SaveAduitInfoToFile(html, tmpHtmlPath);

                    // The PDF is named after the HTML file, so "Price.htm" gives "Price.pdf" in
                    // BidEditPath.
                    string desPath = Path.GetFileNameWithoutExtension(strFullPath) + ".pdf";

                    IHtmlToPdf converter = HtmlToPdfReflection.GetHtmlToPdfInterface();
                    string logMsg = "";
                    bool bRes = false;
                    try
                    {
                        bRes = converter.ToPdf(tmpHtmlPath, out logMsg, Consts.BidEditPath + "\\" + desPath);
                    }
                    finally
                    {
                        // The converter is disposed and the temp HTML is deleted even when ToPdf
                        // throws. A failed deletion is only logged, so it cannot hide the
                        // conversion result.
                        converter.Dispose();
                        try
                        {
                            File.Delete(tmpHtmlPath);
                        }
                        catch (Exception em)
                        {
                            LogHelper.WriteLog(em.Message, em);
                        }
                    }
                    if (!bRes)
                    {
                        // Only the false result is reported; the text in logMsg is not shown.
                        FrmMessage.ShowModal("Pdf报价文件生成失败！");
                    }
                }
                catch (Exception em)
                {
                    LogHelper.WriteLog(em.Message, em);
                    // Any exception from closing documents, writing files or converting is logged
                    // and shown to the user in full.
                    FrmMessage.ShowModal(em.ToString());
                }
            }
        }

        /// <summary>
        /// 错误信息提示框
        /// </summary>
        /// <param name="str"></param>
        public void HTMLShowMessage(string str)
        {
            // Public so page script can show a modal message through window.external.
            FrmMessage.ShowModal(str);
        }

        /// <summary>
        /// 根据 key 获取报价解析配置项
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private BidPriceParseConfigItem GetPriceInfoConfigItem(string key)
        {
            // Searches the singleton config linearly and returns the first item whose key matches
            // with a case-sensitive string.Equals; it returns null when no key matches.
            BidPriceParseConfig temp = BaseLibrary.BidPriceParseConfig.GetInstance();
            foreach (var item in temp.Configs)
            {
                if (item.Key.Equals(key))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据给的 key 名称来返回 item 的值;
        /// </summary>
        /// <param name="key">配置项名称</param>
        /// <returns></returns>
        private String[] GetItemKeyWord(string key)
        {
            BidPriceParseConfigItem item = this.GetPriceInfoConfigItem(key);

            // A missing key gives null, while an entry with an empty value falls back to the
            // built-in list of eleven keywords.
            if (item == null) return null;

            string itemValue = item.Value;
            if (string.IsNullOrEmpty(itemValue))
            {
                itemValue = "投标报价,总报价,总金额,折扣率,下浮率,总价,总额,报价,金额,折扣,下浮";
            }
            // Split does not trim, so spaces around commas stay part of each keyword.
            return itemValue.Split(new char[] { ',' });

        }

        private List<string> GetPriceNames()
        {

            // The bidPriceItemKeywords entry must exist, since a null array makes the List
            // constructor throw ArgumentNullException.
            string[] sections = GetItemKeyWord("bidPriceItemKeywords");
            List<string> tempList = new List<string>(sections);
            return tempList;
        }

        private void FrmPriceHtml_Load(object sender, EventArgs e)
        {
            // The script object is assigned again when the form loads.
            this.webBrwPrice.ObjectForScripting = this;

        }
    }
}
