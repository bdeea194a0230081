/*
 * Fetches a goods-price detail table as XML from the main control on a worker thread, then
 * normalizes it: it adds the price unit to the price column headers, formats price cells to two
 * decimals and adds HTML table attributes. It saves the result as GoodsDeatils.xml under
 * Consts.BidEditPath and renders it through Aspose.Words to a landscape GoodsDetails.pdf, which
 * becomes the file of the bid item passed in. The saved XML is then read back into the
 * DataListView, and its total price and unit are written to BidPrice.xml and shown in red in the
 * price box. When the form is shown, an existing XML is loaded directly; otherwise the empty-data
 * panel is shown. The IsUpdate flag blocks a second download, and any failure deletes both
 * generated files and clears the item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using System.IO;
using ObjectListViewEx;
using System.Xml;
using WELRITEC.BidFileMaker.Common;
using Aspose.Words;
namespace WELRITEC.BidFileMaker
{
    /// <summary>
    /// Every call made from the worker thread that touches controls goes through Invoke when
    /// InvokeRequired, so the same methods also work when called on the UI thread from the Shown
    /// handler.
    /// </summary>
    public class FrmGoodsPrice : Form
    {
        public delegate void GetGoodsTotal(double total);

        public event GetGoodsTotal EventGetGoodsTotal;

        /// <summary>
        /// Detail XML path, set in the constructor; it is written by RequestData, read by
        /// AnalysisXmlToView and ExportBtn_Click, and removed by DeleteFile.
        /// </summary>
        private string projectGoodsFilePath = String.Empty;

        /// <summary>
        /// Supplies the detail data through GetBidGoodsPriceFile.
        /// </summary>
        private FrmMainControl _frmMainControl = new FrmMainControl();

        /// <summary>
        /// Bid item owned by the caller; this form rewrites its FileFullPath, FileName and FileId
        /// to point at the generated PDF or clears them on failure.
        /// </summary>
        private BidFileIndexItem currentFileItem;

        /// <summary>
        /// True from a click on the update button until RequestData or AnalysisXmlToView finishes,
        /// so repeated clicks while a download runs are ignored.
        /// </summary>
        private bool IsUpdate = false;

        /// <summary>
        /// 价格单位
        /// </summary>
        private string PriceUnit = String.Empty;

        /// <summary>
        /// Target of the Aspose render, also deleted by DeleteFile.
        /// </summary>
        private string pdfFilePath = String.Empty;

        /// <summary>
        /// 总报价
        /// </summary>
        private string TotalPrice = String.Empty;
        /// <summary>
        /// Text of the price box after CreateBidPriceXml, handed to the Excel export as the total
        /// line.
        /// </summary>
        private string _allPrice;

        /// <summary>
        /// The bid item is kept by reference, so the path changes made later are seen by whoever
        /// passed it in.
        /// </summary>
        public FrmGoodsPrice(BidFileIndexItem bidFileItem)
        {
            InitializeComponent();
            //#REQ 9887 【报价、报价明细】报价框调试修改
            //处理PriceRichT富文本无横向滚动情况，将其边距调至合适位置
            PriceRichT.BackColor = System.Drawing.Color.White;
            PriceRichT.SelectionAlignment = HorizontalAlignment.Right;
            //// 执行单工程报价明细文件存储路径
            projectGoodsFilePath = Path.Combine(Consts.BidEditPath, "GoodsDeatils.xml");
            //报价明细pdf文件路径
            this.pdfFilePath = Path.Combine(Consts.BidEditPath, "GoodsDetails.pdf");
            // Only stores the item; nothing is loaded until the form is shown or the update button
            // is clicked.
            this.currentFileItem = bidFileItem;
        }

        private void UpdateBtn_Click(object sender, EventArgs e)
        {
            // A download is already running.
            if (IsUpdate) return;

            // The PDF editor's document is closed first because the worker thread will overwrite
            // GoodsDetails.pdf.
            if (Consts.PDFEditorSign != null)
            {
                //关闭PdfEditor
                Consts.PDFEditorSign.CloseDoc(0);
            }

            // 启动线程下载文件
            Thread th = new Thread(RequestData);
            // RequestData runs off the UI thread, so the form stays responsive while the loading
            // panel is in front.
            th.Start();


            // The loading panel stays in front until RequestData or AnalysisXmlToView brings
            // goodsDataView to the front again.
            IsUpdate = true;
            this.panelLoading.BringToFront();
        }
        /// <summary>
        /// Exports the saved detail XML plus the total text in _allPrice to an Excel file; without
        /// a saved XML the user is asked to update first.
        /// </summary>
        private void ExportBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The XML only exists after a successful update or from an earlier session, so its
                // presence is the test for having data.
                if (File.Exists(projectGoodsFilePath))
                {
                    string outFilePath;
                    // When XmlToExcel returns false, no message is shown.
                    bool result = GoodsPriceXmlToExcel.XmlToExcel(this.projectGoodsFilePath, this._allPrice,out outFilePath);
                    if (result)
                    {
                        FrmShowMessage frm = new FrmShowMessage("导出报价明细成功！", outFilePath);
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            frm.Close();
                        }
                    }
                }
                else
                {
                    FrmMessage.ShowModal("请先更新报价明细！ \r\n");
                }
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("导出报价明细失败！ \r\n" + ex.Message);
                LogHelper.WriteLog("导出报价明细", ex);

            }

        }

        /// <summary>
        /// 请求数据
        /// </summary>
        private void RequestData()
        {
            // err is passed by ref so the main control can report why the stream is empty.
            string dataStream = String.Empty;
            string err = String.Empty;
            //请求报价明细
            dataStream = this._frmMainControl.GetBidGoodsPriceFile(ref err);


            // Empty or null data: the error is shown, the view replaces the loading panel, and no
            // files are touched.
            if (String.IsNullOrEmpty(dataStream))
            {
                // A blank err is replaced by a single space, so the message still ends with the
                // line break and a space.
                err = String.IsNullOrEmpty(err) ? " " : err;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        FrmMessage.ShowModal("获取数据为空！ \r\n" + err);
                        this.goodsDataView.BringToFront();
                    }));
                }
                else
                {
                    FrmMessage.ShowModal("获取数据为空！ \r\n" + err);
                    this.goodsDataView.BringToFront();
                }
                IsUpdate = false;
            }
            else
            {
                // Any exception from parsing, number conversion, Aspose or serialization ends in
                // the catch below, which deletes both files and clears the bid item.
                try
                {
                    #region  生成pdf扩展文件

                    // LoadXml throws on malformed data, which is reported as a parse error.
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.LoadXml(dataStream);

                    // The root element must be named table; its first child is treated as the
                    // header row and the later children as data rows.
                    XmlNode table = xdoc.SelectSingleNode("table");
                    if (table == null)
                    {
                        throw new Exception("下载文件错误！未获取到table节点");
                    }

                    // These hold the realCol attribute of the header cells whose colType is price,
                    // singlePrice or factorySinglePrice; the row loop below uses them to find the
                    // matching data cells.
                    string priceColIndex = ""; //单价结果索引
                    string singlePriceColIndex = "";  //综合单价结果索引
                    string factorySingleColIndex = ""; //出化工总价索引
                    // The unit attribute of the root is kept in PriceUnit and appended to the
                    // money headers.
                    XmlElement xeTable = table as XmlElement;
                    string pUnit = xeTable.GetAttribute("unit");
                   
                    this.PriceUnit = pUnit;

                    // Walks the header cells; a money header gets the unit in parentheses unless
                    // its text already contains 元, for example 单价 with unit 元 becomes 单价(元).
                    if (xeTable.FirstChild != null && xeTable.FirstChild.ChildNodes.Count > 0)
                    {
                        for (int i = 0; i < xeTable.FirstChild.ChildNodes.Count; i++)
                        {
                            XmlElement xe = xeTable.FirstChild.ChildNodes[i] as XmlElement;
                            string colType = xe.GetAttribute("colType");

                            // continue skips the factorySinglePrice test, because a cell has only
                            // one colType.
                            if (colType == "price")
                            {
                                if (!xeTable.FirstChild.ChildNodes[i].InnerText.Contains("元"))
                                {
                                    xeTable.FirstChild.ChildNodes[i].InnerText = xeTable.FirstChild.ChildNodes[i].InnerText + "(" + this.PriceUnit + ")";
                                }

                                priceColIndex = xe.GetAttribute("realCol");
                                continue;
                            }
                            else if (colType == "singlePrice")
                            {
                                if (!xeTable.FirstChild.ChildNodes[i].InnerText.Contains("元"))
                                {
                                    xeTable.FirstChild.ChildNodes[i].InnerText = xeTable.FirstChild.ChildNodes[i].InnerText + "(" + this.PriceUnit + ")";
                                }

                                singlePriceColIndex = xe.GetAttribute("realCol");

                            }
                            if (colType == "factorySinglePrice")
                            {
                                if (!xeTable.FirstChild.ChildNodes[i].InnerText.Contains("元"))
                                {
                                    xeTable.FirstChild.ChildNodes[i].InnerText = xeTable.FirstChild.ChildNodes[i].InnerText + "(" + this.PriceUnit + ")";
                                }

                                factorySingleColIndex = xe.GetAttribute("realCol");

                            }
                        }
                    }

                    // Needs at least one data row after the header.
                    if (xeTable.ChildNodes != null && xeTable.ChildNodes.Count > 1)
                    {
                        //保留2位小数
                        for (int i = xeTable.ChildNodes.Count; i > 1; i--)
                        {
                            // Rows run from the last one down to index 1 (index 0 is the header),
                            // and the cells of each row are also walked backwards; each cell whose
                            // realCol matches a money column is rewritten with two decimals.
                            for (int innerIndex = xeTable.ChildNodes[i - 1].ChildNodes.Count; innerIndex > 0; innerIndex--)
                            {
                                XmlElement xe = xeTable.ChildNodes[i - 1].ChildNodes[innerIndex - 1] as XmlElement;
                                string colType = xe.GetAttribute("realCol");
                                if (colType == priceColIndex)
                                {
                                    xeTable.ChildNodes[i - 1].ChildNodes[innerIndex - 1].InnerText = Convert.ToDouble(xeTable.ChildNodes[i - 1].ChildNodes[innerIndex - 1].InnerText).ToString("F2");
                                }
                                else if (colType == singlePriceColIndex)
                                {
                                    xeTable.ChildNodes[i - 1].ChildNodes[innerIndex - 1].InnerText = Convert.ToDouble(xeTable.ChildNodes[i - 1].ChildNodes[innerIndex - 1].InnerText).ToString("F2");
                                }
                                else if (colType == factorySingleColIndex)
                                {
                                    xeTable.ChildNodes[i - 1].ChildNodes[innerIndex - 1].InnerText = Convert.ToDouble(xeTable.ChildNodes[i - 1].ChildNodes[innerIndex - 1].InnerText).ToString("F2");
                                }
                            }
                        }
                    }
                    // The table is also rendered as HTML in the PDF, so a width, a border of 1 and
                    // a font style are set, and an existing border or style from the server is
                    // kept.
                    xeTable.SetAttribute("width", "1130");//设置html的table的宽度
                    if (xeTable.HasAttribute("border") == false)
                    {
                        XmlAttribute border = null;
                        border = xdoc.CreateAttribute("border");
                        border.Value = "1";
                        xeTable.Attributes.Append(border);
                    }
                    if (xeTable.HasAttribute("style") == false)
                    {
                        XmlAttribute border = null;
                        border = xdoc.CreateAttribute("style");
                        border.Value = "font-size:12px;font-family:'微软雅黑'";
                        xeTable.Attributes.Append(border);
                    }

                    //获取所有行节点，首节点为表头
                    XmlNodeList xndl = xdoc.SelectNodes("//tr");

                    // //tr selects every row in document order, so element 0 is the header row.
                    if (xndl == null)
                    {
                        throw new Exception("下载文件错误！未获取到有效节点");
                    }

                    XmlNode header = xndl.Count >= 1 ? xndl[0] : null;

                    if (header == null)
                    {
                        throw new Exception("下载文件错误！未获取到表头节点");
                    }

                    // headerWidth is 1/headerCount written as a percentage; the 1130 factors
                    // cancel. With 5 header cells, 1130 / 5 / 1130 = 0.2, written as 20.0%. Zero
                    // cells would divide by zero.
                    int headerCount = header.ChildNodes.Count;
                    string headerWidth = (1130.0 / Convert.ToDouble(headerCount) / 1130.0).ToString("0.0%");
                    foreach (XmlNode nd in header.ChildNodes)
                    {
                        XmlElement xe = nd as XmlElement;
                        xe.SetAttribute("width", headerWidth);
                    }
                    // The normalized XML is saved before the PDF is built, and AnalysisXmlToView
                    // later reads this saved file rather than the downloaded string.
                    xdoc.Save(projectGoodsFilePath);
                    #endregion

                    #region  生成Pdf文件

                    if (!File.Exists(projectGoodsFilePath))
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(delegate()
                            {
                                FrmMessage.ShowModal("文件不存在，无法解析！");
                            }));
                        }
                        else
                        {
                            FrmMessage.ShowModal("文件不存在，无法解析！");
                        }
                        return;
                    }
                    // The table markup is wrapped in a minimal HTML page with a centered heading
                    // so that Aspose can import it with InsertHtml.
                    string summaryContent = String.Format(@"<HTML><HEAD></HEAD><BODY><H2 align=""center"">报价明细表</H2>{0}</BODY></HTML>", xdoc.InnerXml);
                    // The license is loaded from a file next to the program only when none is
                    // active; without a license Aspose produces evaluation output.
                    Aspose.Words.License license = new Aspose.Words.License();
                    if (!license.IsLicensed)
                    {
                        license.SetLicense("Aspose.Words.lic");
                    }

                    // The page is A4 landscape with 15-point side margins, giving the 30 that is
                    // subtracted below.
                    Aspose.Words.Document doc = new Aspose.Words.Document();
                    Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
                    doc.Sections[0].PageSetup.PaperSize = Aspose.Words.PaperSize.A4;
                    doc.Sections[0].PageSetup.Orientation = Aspose.Words.Orientation.Landscape;
                    doc.Sections[0].PageSetup.LeftMargin = 15;
                    doc.Sections[0].PageSetup.RightMargin = 15;
                    builder.InsertHtml(summaryContent);
                    // Only the first table in the document is used, which is the one inserted from
                    // the HTML.
                    Aspose.Words.Tables.Table tableData = doc.GetChild(Aspose.Words.NodeType.Table, 0, true) as Aspose.Words.Tables.Table;
                    tableData.Style.ParagraphFormat.Alignment = Aspose.Words.ParagraphAlignment.Center;
                    // Usable width is split evenly across the header cell count; for A4 landscape,
                    // about 842 points wide, with 5 columns, (842 - 30) / 5 gives about 162 points
                    // per cell.
                    double colWidth = (doc.Sections[0].PageSetup.PageWidth - 30) / Convert.ToDouble(headerCount);
                    if (tableData != null)
                    {
                        foreach (Aspose.Words.Tables.Row row in tableData.ChildNodes)
                        {
                            foreach (Aspose.Words.Tables.Cell cell in row.Cells)
                            {
                                cell.CellFormat.Width = colWidth;
                            }
                        }
                    }

                    // Aspose picks the output format from the .pdf extension.
                    doc.Save(this.pdfFilePath);

                    // The bid item is pointed at the PDF only after the save succeeded, so a
                    // failed render never leaves it referring to a missing file.
                    currentFileItem.FileFullPath = this.pdfFilePath;
                    currentFileItem.FileName = "GoodsDetails.pdf";
                    currentFileItem.FileId = "GoodsDetails";
                    #endregion

                    //出文件后才能赋值
                    AnalysisXmlToView(projectGoodsFilePath);
                }
                catch (Exception ex)
                {
                    // The error is shown on the UI thread and the grid is brought forward, which
                    // hides the loading panel.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            FrmMessage.ShowModal("解析错误！ \r\n" + ex.Message);
                            this.goodsDataView.BringToFront();
                        }));
                    }
                    else
                    {
                        FrmMessage.ShowModal("解析错误！ \r\n" + ex.Message);
                        this.goodsDataView.BringToFront();
                    }
                    // Removes any partial XML or PDF and clears the bid item, so the next Shown or
                    // Export finds no stale data.
                    DeleteFile();
                }
                finally
                {
                    // Runs on every path, including the early return when the saved file is
                    // missing.
                    IsUpdate = false;
                }

            }


        }

        /// <summary>
        /// 生成bidPricexml文件
        /// </summary>
        private void CreateBidPriceXml()
        {
            // Builds a single price entry named 投标报价 from TotalPrice and PriceUnit, shows it in
            // the price box, and serializes the list to BidPrice.xml; TotalPrice and PriceUnit
            // must already have been set by AnalysisXmlToView.
            BidPriceInfoList bidPriceList = new BidPriceInfoList();
            BidPriceInfo bidPriceInfo = new BidPriceInfo();
            PriceItem bidPrice = new PriceItem();
            bidPriceList.BidPriceItems.Add(bidPriceInfo);
            bidPriceInfo.PriceItem = bidPrice;
            // Points the entry at the detail XML by its file name only; the file itself sits in
            // the same BidEditPath directory.
            bidPriceInfo.PriceDetailFileName = "GoodsDeatils.xml";
            bidPrice.Value = this.TotalPrice;
            bidPrice.ContentValue = "";
            bidPrice.Unit = this.PriceUnit;
            bidPrice.Name = "投标报价";

            string tempContent = String.Empty;
            // Only an exact 元 unit is used as is; any other unit is treated as ten-thousands and
            // multiplied by 10000 before the amount in words is built.
            if (this.PriceUnit.Equals("元"))
            {
                bidPrice.ContentValue = String.Format("小写：{0} 大写：{1}", this.TotalPrice, ConvertUpperPrice(bidPrice.Value));

                tempContent = String.Format("{0} 大写：{1}", this.TotalPrice, ConvertUpperPrice(bidPrice.Value));
            }
            else
            {
                //让原先的单位万转换成元
                double totalDouble;
                // A total that does not parse becomes 0, so the amount in words becomes the
                // converter's result for zero.
                totalDouble = Double.TryParse(this.TotalPrice, out totalDouble) ? totalDouble : 0;
                // For example, TotalPrice 12.5 becomes 125000.
                totalDouble = totalDouble * 10000;

                // ToString("N") adds group separators and two decimals, for example 125,000.00,
                // which decimal.Parse in ConvertUpperPrice still accepts under the same culture.
                bidPrice.ContentValue = String.Format("小写：{0} 大写：{1}", totalDouble, ConvertUpperPrice(totalDouble.ToString("N")));

                tempContent = String.Format("{0} 大写：{1}", totalDouble, ConvertUpperPrice(totalDouble.ToString("N")));
            }
            // The price box is reset before the text is appended, so repeated updates do not pile
            // up text.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    this.PriceRichT.ResetText();
                    this.PriceRichT.ForeColor = Color.Red;
                    this.PriceRichT.AppendText(String.Format("总报价（{0}）：{1}", this.PriceUnit, tempContent));
                    // _allPrice mirrors the displayed text, so Export only has a total after this
                    // has run at least once.
                    this._allPrice = this.PriceRichT.Text;
                }));
            }
            else
            {
                this.PriceRichT.ResetText();
                this.PriceRichT.ForeColor = Color.Red;
                this.PriceRichT.AppendText(String.Format("总报价（{0}）：{1}", this.PriceUnit, tempContent));
                this._allPrice = this.PriceRichT.Text;
            }
            ////写入BidPrice.xml文件
            string filePath = Consts.BidEditPath + @"\BidPrice.xml";
            try
            {
              // Root element name bidPriceList; the file is overwritten on each update.
              XmlSerializerHelper.SerializerToFile<BidPriceInfoList>(bidPriceList, "bidPriceList", filePath);

            }
            catch (Exception)
            {
                // A failed price file also removes the detail XML and PDF, and the new exception
                // reaches RequestData's catch.
                DeleteFile();
                throw new Exception("生成报价文件失败！");
            }
        }

        /// <summary>
        /// Turns a numeric string into the amount in words through RMBConvert; a parse failure or
        /// converter error is logged and returns an empty string, so the text after 大写 stays blank
        /// instead of failing the update.
        /// </summary>
        private static string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                decimal priceMoney = decimal.Parse(lowerPrice);
                RMBConvert rmbConvert = new RMBConvert();
                return rmbConvert.RMBMoney(priceMoney);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return String.Empty;
            }
        }

        /// <summary>
        /// Used on every failure path, so the generated files and the bid item never disagree.
        /// </summary>
        private void DeleteFile()
        {
            if (File.Exists(this.projectGoodsFilePath))
            {
                File.Delete(this.projectGoodsFilePath);
            }
            if (File.Exists(this.pdfFilePath))
            {
                File.Delete(this.pdfFilePath);
            }
            // Clearing these fields tells the rest of the program that no goods-price file is
            // attached.
            currentFileItem.FileFullPath = string.Empty;
            currentFileItem.FileName = String.Empty;
            currentFileItem.FileId = String.Empty;
        }

        /// <summary>
        /// 解析文件
        /// </summary>
        /// <param name="path"></param>
        private void AnalysisXmlToView(string path)
        {

            // Reads the saved XML into a DataTable bound to goodsDataView, styles the generated
            // columns, and then writes BidPrice.xml. Errors are rethrown with the message only,
            // and IsUpdate is cleared on exit.
            DataTable sourceTable = new DataTable();
            XmlDocument xmlDoc = new XmlDocument();
            int colIndex = 0;
            int priceCol = 0;
            try
            {
                // Load throws if the file is missing or malformed; callers check that the file
                // exists first.
                xmlDoc.Load(path);
                //首节点  
                XmlNode table = xmlDoc.SelectSingleNode("table");
                if (table == null)
                {
                    throw new Exception("解析文件错误！未获取到table节点");
                }

                XmlElement xeTable = table as XmlElement;
                string pUnit = xeTable.GetAttribute("unit");
                string pTotal = xeTable.GetAttribute("totalPrice");
                // Both unit and totalPrice must come from the server; an empty value stops the
                // load before the grid is touched.
                if (String.IsNullOrEmpty(pUnit))
                    throw new Exception("服务器返回单位信息为空！");
                if (String.IsNullOrEmpty(pTotal))
                    throw new Exception("服务器返回的总报价为空！");

                this.PriceUnit = pUnit;
                this.TotalPrice = pTotal;



                //获取所有行节点，首节点为表头
                XmlNodeList xndl = xmlDoc.SelectNodes("//tr");

                // Without any tr element the file is rejected below with a format error.
                XmlNode header = xndl.Count >= 1 ? xndl[0] : null;
                if (header != null)
                {
                    #region 设置Ilist显示列属性
                    List<string> alignment = new List<string>();
                    List<string> columProperty = new List<string>();
                    // Column 0 is a blank placeholder with a matching null entry in columProperty
                    // and alignment, so that list index = view column index and header cell k maps
                    // to column k+1.
                    sourceTable.Columns.Add();
                    columProperty.Add("null");
                    alignment.Add("null");
                    foreach (XmlNode headerItem in header.ChildNodes)
                    {
                        colIndex++;
                        string contentAlignment = (headerItem as System.Xml.XmlElement).GetAttribute("contentAlignment");

                        string colType = (headerItem as System.Xml.XmlElement).GetAttribute("colType");

                        if (colType.Equals("price", StringComparison.CurrentCultureIgnoreCase))
                            priceCol = colIndex;

                        // Header text becomes the column name; DataTable throws on two equal
                        // header texts.
                        sourceTable.Columns.Add(headerItem.InnerText);
                        alignment.Add(contentAlignment);
                        columProperty.Add(colType);
                    }
                    // Both lists grow together in the loop, so this only reports a mismatch and
                    // carries on.
                    if (columProperty.Count != sourceTable.Columns.Count)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(delegate()
                            {
                                FrmMessage.ShowModal(String.Format("获取列属性错误！{0}  {1}", columProperty.Count, sourceTable.Columns.Count));
                            }));
                        }
                        else
                        {
                            FrmMessage.ShowModal(String.Format("获取列属性错误！{0}  {1}", columProperty.Count, sourceTable.Columns.Count));
                        }
                    }
                    #endregion
                    // Binding the table here makes the view create its OLVColumn objects, which
                    // the styling loop below needs; the list copies them so they can be styled
                    // outside the Invoke block.
                    List<ColumnHeader> goodsColumns = new List<ColumnHeader>();
                    int viewColCount = 0;

                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            this.goodsDataView.DataSource = sourceTable;
                            foreach (ColumnHeader col in this.goodsDataView.Columns)
                            {
                                goodsColumns.Add(col);
                            }
                            // Index of the last column, which gets FillsFreeSpace so the grid has
                            // no blank strip on the right.
                            viewColCount = this.goodsDataView.Columns.Count - 1;
                        }));
                    }
                    else
                    {
                        this.goodsDataView.DataSource = sourceTable;
                        foreach (ColumnHeader col in this.goodsDataView.Columns)
                        {
                            goodsColumns.Add(col);
                        }
                        viewColCount = this.goodsDataView.Columns.Count - 1;
                    }


                    #region 设置显示列属性
                    //必须加下面2行否则ilist setDataSource会导致自定义header失效
                    this.headerFormatStyle1.SetBackColor(Color.WhiteSmoke);
                    this.headerFormatStyle1.SetFont(new System.Drawing.Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel));


                    // For each column, the colType and alignment are looked up by view index,
                    // which the placeholder at 0 keeps in step with the header.
                    string colType2 = String.Empty;
                    HorizontalAlignment textAlign = HorizontalAlignment.Left;

                    foreach (ColumnHeader item in goodsColumns)
                    {
                        OLVColumn olv = item as OLVColumn;
                        olv.HeaderFormatStyle = this.headerFormatStyle1;
                        // The placeholder column is hidden with a width and a maximum width of 0.
                        colType2 = columProperty[olv.Index];
                        textAlign = GetTextAlign(alignment[olv.Index]);

                        //设置隐藏第0列
                        if (olv.Index == 0)
                        {
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new MethodInvoker(delegate()
                                {
                                    olv.Width = 0;
                                    olv.MaximumWidth = 0;
                                }));
                            }
                            else
                            {
                                olv.Width = 0;
                                olv.MaximumWidth = 0;
                            }

                            continue;
                        }
                        //设置列样式
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(delegate()
                            {
                                // The data columns get width 120 (minimum 80), centered headers,
                                // the alignment from contentAlignment and a thin light-gray header
                                // frame; the last column is stretched to fill the rest.
                                olv.Width = 120;
                                olv.MinimumWidth = 80;
                                olv.HeaderTextAlign = HorizontalAlignment.Center;
                                olv.TextAlign = textAlign;
                                // The delegate only changes the frame settings and returns true.
                                olv.HeaderDrawing = new HeaderDrawingDelegate(delegate(Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle)
                                {
                                    stateStyle.FrameWidth = 0.4f;
                                    stateStyle.FrameColor = Color.LightGray;
                                    return true;
                                });





                                //最后一列补全空白处
                                if (olv.Index == viewColCount)
                                {
                                    olv.FillsFreeSpace = true;
                                    olv.Width = 120;
                                    olv.MinimumWidth = 120;
                                }
                            }));
                        }
                        else
                        {
                            olv.Width = 120;
                            olv.MinimumWidth = 80;
                            olv.HeaderTextAlign = HorizontalAlignment.Center;
                            olv.TextAlign = textAlign;

                            olv.HeaderDrawing = new HeaderDrawingDelegate(delegate(Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle)
                            {
                                stateStyle.FrameWidth = 0.4f;
                                stateStyle.FrameColor = Color.LightGray;
                                return true;
                            });
                            //最后一列补全空白处
                            if (olv.Index == viewColCount)
                            {
                                olv.FillsFreeSpace = true;
                                olv.Width = 120;
                                olv.MinimumWidth = 120;
                            }
                        }
                    }
                    #endregion
                    #region 显示

                    // The view is unbound while the data rows are appended and bound again below.
                    if (xndl.Count > 1)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(delegate()
                            {
                                this.goodsDataView.DataSource = null;
                            }));
                        }
                        else
                        {
                            this.goodsDataView.DataSource = null;
                        }
                        // Rows start at 1 to skip the header; cell j of a row goes into column
                        // j+1, so a row with more cells than the header throws on the missing
                        // column.
                        for (int i = 1; i < xndl.Count; i++)
                        {
                            DataRow rowItem = sourceTable.NewRow();
                            int xmlIndex = 1;
                            foreach (XmlNode body in xndl[i].ChildNodes)
                            {
                                rowItem[xmlIndex] = body.InnerText;
                                xmlIndex++;

                            }
                            sourceTable.Rows.Add(rowItem);
                        }
                    }
                    // Rebinding shows the rows with grid lines and replaces the loading or empty
                    // panel.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            this.goodsDataView.GridLines = true;
                            this.goodsDataView.DataSource = sourceTable;
                            this.goodsDataView.BringToFront();
                        }));
                    }
                    else
                    {
                        this.goodsDataView.GridLines = true;//设置显示列边框
                        this.goodsDataView.DataSource = sourceTable;
                        this.goodsDataView.BringToFront();
                    }
                    #endregion

                    // The price file is only written after the grid has loaded, so a bad table
                    // never produces a BidPrice.xml.
                    this.CreateBidPriceXml();

                }
                else
                {
                    throw new Exception("文件格式不正确！");
                }
            }
            catch (Exception ex)
            {
                // Only the message survives, so RequestData shows the original text in its
                // parse-error dialog.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Clearing IsUpdate here also covers loads started from Shown, where RequestData's
                // finally does not run.
                this.IsUpdate = false;
            }
        }

        /// <summary>
        /// Maps contentAlignment values case-insensitively; the null placeholder, empty strings and
        /// anything unknown give Left.
        /// </summary>
        private HorizontalAlignment GetTextAlign(string text)
        {
            if (text.Equals("alignmentRight", StringComparison.CurrentCultureIgnoreCase))
                return HorizontalAlignment.Right;
            else if (text.Equals("alignmentCenter", StringComparison.CurrentCultureIgnoreCase))
                return HorizontalAlignment.Center;
            else
                return HorizontalAlignment.Left;
        }

        /// <summary>
        /// On first display, a detail XML from an earlier update is loaded straight into the view
        /// without a download.
        /// </summary>
        private void FrmGoodsPrice_Shown(object sender, EventArgs e)
        {
            if (File.Exists(projectGoodsFilePath))
            {
                AnalysisXmlToView(projectGoodsFilePath);
            }
            else
            {
                // Without a saved file, the empty-data panel is shown, the name and id are
                // cleared, and FileFullPath is left pointing at the detail XML path.
                this.nullPanel.BringToFront();
                currentFileItem.FileFullPath = string.Empty;
                currentFileItem.FileName = String.Empty;
                currentFileItem.FileId = String.Empty;
                currentFileItem.FileFullPath = Path.Combine(Consts.BidEditPath, "GoodsDeatils.xml");

            }
        }

        #region #REQ 9887 【报价、报价明细】报价框调试修改
        //处理PriceRichT富文本无横向滚动情况，将其边距调至合适位置

        private void PriceRichT_Enter(object sender, EventArgs e)
        {
            // Focus is moved away at once, so the read-only price box never keeps the caret.
            this.PricePanel.Focus();
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer disposal of the component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the title bar is docked at the top with the update and export labels
        /// and the right-anchored price box; goodsDataView and nullPanel fill the area below it,
        /// and the centered loading panel covers it. The code switches between them with
        /// BringToFront.
        /// </summary>
        private void InitializeComponent()
        {
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.goodsDataView = new ObjectListViewEx.DataListView();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlBidFormatTitle = new Comm.Controls.VCL.PanelEx();
            this.PricePanel = new System.Windows.Forms.Panel();
            this.PriceRichT = new System.Windows.Forms.RichTextBox();
            this.UpdateBtn = new System.Windows.Forms.Label();
            this.ExportBtn = new System.Windows.Forms.Label();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.loadText = new System.Windows.Forms.Label();
            this.nullPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.goodsDataView)).BeginInit();
            this.pnlBidFormatTitle.SuspendLayout();
            this.PricePanel.SuspendLayout();
            this.panelLoading.SuspendLayout();
            this.nullPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // goodsDataView
            // 
            this.goodsDataView.AllowSelectNullItem = false;
            this.goodsDataView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.goodsDataView.DataSource = null;
            this.goodsDataView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.goodsDataView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.goodsDataView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.goodsDataView.HeaderUsesThemes = false;
            this.goodsDataView.Location = new System.Drawing.Point(0, 41);
            this.goodsDataView.Name = "goodsDataView";
            this.goodsDataView.RowHeight = 30;
            this.goodsDataView.ShowGroups = false;
            this.goodsDataView.ShowItemToolTips = true;
            this.goodsDataView.Size = new System.Drawing.Size(1179, 612);
            this.goodsDataView.TabIndex = 0;
            this.goodsDataView.UseCompatibleStateImageBehavior = false;
            this.goodsDataView.View = System.Windows.Forms.View.Details;
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // pnlBidFormatTitle
            // 
            this.pnlBidFormatTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBidFormatTitle.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBidFormatTitle.Controls.Add(this.PricePanel);
            this.pnlBidFormatTitle.Controls.Add(this.UpdateBtn);
            this.pnlBidFormatTitle.Controls.Add(this.ExportBtn);
            this.pnlBidFormatTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBidFormatTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidFormatTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlBidFormatTitle.Name = "pnlBidFormatTitle";
            this.pnlBidFormatTitle.Size = new System.Drawing.Size(1179, 41);
            this.pnlBidFormatTitle.TabIndex = 38;
            // 
            // PricePanel
            // 
            this.PricePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PricePanel.Controls.Add(this.PriceRichT);
            this.PricePanel.Location = new System.Drawing.Point(782, 0);
            this.PricePanel.Name = "PricePanel";
            this.PricePanel.Size = new System.Drawing.Size(397, 40);
            this.PricePanel.TabIndex = 2;
            // 
            // PriceRichT
            // 
            this.PriceRichT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PriceRichT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PriceRichT.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.PriceRichT.Location = new System.Drawing.Point(8, 5);
            this.PriceRichT.Name = "PriceRichT";
            this.PriceRichT.ReadOnly = true;
            this.PriceRichT.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.PriceRichT.Size = new System.Drawing.Size(386, 30);
            this.PriceRichT.TabIndex = 0;
            this.PriceRichT.TabStop = false;
            this.PriceRichT.Text = "";
            this.PriceRichT.Enter += new System.EventHandler(this.PriceRichT_Enter);
            // 
            // UpdateBtn
            // 
            this.UpdateBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UpdateBtn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.UpdateBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(141)))), ((int)(((byte)(237)))));
            this.UpdateBtn.Image = global::WELRITEC.BidFileMaker.Properties.Resources.download;
            this.UpdateBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UpdateBtn.Location = new System.Drawing.Point(6, 6);
            this.UpdateBtn.Name = "UpdateBtn";
            this.UpdateBtn.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.UpdateBtn.Size = new System.Drawing.Size(103, 29);
            this.UpdateBtn.TabIndex = 1;
            this.UpdateBtn.Text = "更新报价明细";
            this.UpdateBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UpdateBtn.Click += new System.EventHandler(this.UpdateBtn_Click);
            // 
            // ExportBtn
            // 
            this.ExportBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ExportBtn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ExportBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(141)))), ((int)(((byte)(237)))));
            this.ExportBtn.Image = global::WELRITEC.BidFileMaker.Properties.Resources.exportBtn1;
            this.ExportBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ExportBtn.Location = new System.Drawing.Point(124, 6);
            this.ExportBtn.Name = "ExportBtn";
            this.ExportBtn.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ExportBtn.Size = new System.Drawing.Size(103, 29);
            this.ExportBtn.TabIndex = 3;
            this.ExportBtn.Text = "导出报价明细";
            this.ExportBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ExportBtn.Click += new System.EventHandler(this.ExportBtn_Click);
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelLoading.Controls.Add(this.loadText);
            this.panelLoading.Location = new System.Drawing.Point(329, 278);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(486, 147);
            this.panelLoading.TabIndex = 97;
            // 
            // loadText
            // 
            this.loadText.AutoSize = true;
            this.loadText.BackColor = System.Drawing.Color.Transparent;
            this.loadText.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.loadText.ForeColor = System.Drawing.Color.White;
            this.loadText.Location = new System.Drawing.Point(161, 67);
            this.loadText.Name = "loadText";
            this.loadText.Size = new System.Drawing.Size(168, 14);
            this.loadText.TabIndex = 23;
            this.loadText.Text = "正在更新信息，请稍等...";
            this.loadText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nullPanel
            // 
            this.nullPanel.Controls.Add(this.panel1);
            this.nullPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nullPanel.Location = new System.Drawing.Point(0, 41);
            this.nullPanel.Name = "nullPanel";
            this.nullPanel.Size = new System.Drawing.Size(1179, 612);
            this.nullPanel.TabIndex = 98;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(265, 220);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(620, 164);
            this.panel1.TabIndex = 99;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label2.Image = global::WELRITEC.BidFileMaker.Properties.Resources.QualiEmpy;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(620, 164);
            this.label2.TabIndex = 1;
            this.label2.Text = "暂无数据";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // FrmGoodsPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1180, 653);
            this.Controls.Add(this.goodsDataView);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.nullPanel);
            this.Controls.Add(this.pnlBidFormatTitle);
            this.Name = "FrmGoodsPrice";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.Text = "FrmGoodsPrice";
            this.Shown += new System.EventHandler(this.FrmGoodsPrice_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.goodsDataView)).EndInit();
            this.pnlBidFormatTitle.ResumeLayout(false);
            this.PricePanel.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            this.nullPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Columns are generated from the bound DataTable, so there are no designer-defined
        /// columns.
        /// </summary>
        private ObjectListViewEx.DataListView goodsDataView;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private Comm.Controls.VCL.PanelEx pnlBidFormatTitle;
        private System.Windows.Forms.Label UpdateBtn;
        /// <summary>
        /// Shown while a download runs; it covers the middle of the grid area.
        /// </summary>
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Label loadText;
        /// <summary>
        /// Shown when no detail XML exists; its label shows 暂无数据 with an image.
        /// </summary>
        private System.Windows.Forms.Panel nullPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel PricePanel;
        private System.Windows.Forms.RichTextBox PriceRichT;
        private System.Windows.Forms.Label ExportBtn;
    }
}
