/*
 * Keeps one shared instance that holds the price tables being edited for each bid pack, and
 * provides helpers for embedding forms in panels and for creating, converting, copying and
 * deleting each pack's price files. Price data starts as grid XML files in the temp edit folder.
 * XmlToHtml turns them into an HTML page, and HtmlToWord saves that page as a Word document.
 * InsertMulTableToDoc then passes that document to the helper's InsertTable together with the main
 * document. The in-memory _bidPriceTableInfoList is the shared state:
 * UpdatePackBidPriceTableTypeInfo edits it, and SaveBidPriceTableIndex writes an adjusted copy to
 * BidPriceTableIndex.xml, which DeleteExistFilesByID later reads back. The copy and delete helpers
 * choose which file names matter from the table type code, treating "02" and "03" apart from every
 * other value. Several of them catch and log exceptions instead of passing them on.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

using Aspose.Words;
using Comm.Library;
using Comm.Library.XML;
using Comm.Controls;
using WELRITEC.BaseModel;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BidOpeningList.Common;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidPriceLibrary.FileHelper;

#endregion

namespace WELRITEC.BidOpeningList.Controls
{
    /// <summary>
    /// 关键类，所有控件的全局静态变量都在此存放。
    /// </summary>
    public class FrmMainControl
    {
        #region 全局变量
        /// <summary>
        /// Backing field for Manager. It is null until the first access to Manager creates the
        /// instance.
        /// </summary>
        private static FrmMainControl _instance;
        /// <summary>
        /// Starts null and is assigned only through the DataItemList setter, so a caller reading it
        /// first gets null.
        /// </summary>
        private DataItemList _dataItemList = null;
        /// <summary>
        /// Read through reflection on every access. It reports the version of the assembly that
        /// contains this class, not the version of the calling program.
        /// </summary>
        public string AssemblyVersion
        {
            get
            {
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
        /// <summary>
        /// 编辑的所有标段包对应的报价表信息
        /// </summary>
        public BidPriceTableInfoList _bidPriceTableInfoList = new BidPriceTableInfoList();
        /// <summary>
        /// 空书签ID列表
        /// </summary>
        public List<string> _emptyBookmarkList = new List<string>();
        #endregion

        #region 自定义属性
        public DataItemList DataItemList
        {
            get { return _dataItemList; }
            set { _dataItemList = value; }
        }
        #endregion

        #region 成员函数
        /// <summary>
        /// Private, so the only way to get an instance is through Manager.
        /// </summary>
        private FrmMainControl()
        {
        }
        /// <summary>
        /// 名字访问，实现FrmMainControl的单态模式
        /// </summary>
        public static FrmMainControl Manager
        {
            get
            {
                // The first access creates the instance. Every later access returns that same
                // object, so _bidPriceTableInfoList, _emptyBookmarkList and the other members are
                // shared by all callers.
                if (_instance == null) _instance = new FrmMainControl();
                return _instance;
            }
        }
        /// <summary>
        /// 在panel p中嵌入form f
        /// </summary>
        /// <param name="p"></param>
        /// <param name="f"></param>
        public void PanelAddForm(Panel p, Form f)
        {
            // A form must have TopLevel set to false before it can be added as a child control.
            // Docking with Fill makes it follow the panel's size, and removing the border hides
            // its title bar.
            f.TopLevel = false; f.Visible = true; f.Dock = DockStyle.Fill;
            // The panel's existing children are removed first, so the panel holds only this form
            // afterwards. Controls.Clear detaches those children but does not dispose them.
            f.FormBorderStyle = FormBorderStyle.None; p.Controls.Clear();
            p.Controls.Add(f);
        }
        /// <summary>
        /// 在parentControl中嵌入子控件control
        /// </summary>
        /// <param name="control"></param>
        /// <param name="parentControl"></param>
        public void EmbedControl(Control control, Control parentControl)
        {
            // 如果需要嵌入的control是form，先将其向parentControl注册
            if (control is Form)
            {
                ((Form)control).TopLevel = false;
                ((Form)control).FormBorderStyle = FormBorderStyle.None;
                // The form is kept hidden while it is re-parented and docked. The last step of the
                // method shows it again.
                control.Visible = false;
            }
            // 让parentControl中的其它控件消失，如果这样性能比较低的话，再考虑其它方案
            parentControl.Controls.Clear();
            // 嵌入
            control.Parent = parentControl;
            // 自适应parentControl
            control.Dock = DockStyle.Fill;

            // The control is shown only after it has its parent and Dock setting. This applies to
            // non-form controls too, which may have been hidden before.
            control.Visible = true;
        }

        /// <summary>
        /// Same steps as EmbedControl, but the parent's existing children stay in place. When
        /// several children are docked with Fill, they overlap and the z-order decides which one is
        /// visible.
        /// </summary>
        public void EmbedControlNoClear(Control control, Control parentControl)
        {
            // 如果需要嵌入的control是form，先将其向parentControl注册
            if (control is Form)
            {
                ((Form)control).TopLevel = false;
                ((Form)control).FormBorderStyle = FormBorderStyle.None;
                control.Visible = false;
            }
            // 嵌入
            control.Parent = parentControl;
            // 自适应parentControl
            control.Dock = DockStyle.Fill;

            control.Visible = true;
        }

        public void ConvertPriceHtml(string editPath, string docFileName, string htmlFileName, bool isSelTemplate, PriceFileItem fileItem)
        {
            // A helper is requested from Factory.Manager on each call. Any exception from the
            // conversion reaches the caller, unlike WordToHtml.
            Factory.Manager.CreateWordAndPdfHelper().ConvertPriceHtml(editPath, docFileName, htmlFileName, isSelTemplate, fileItem);
        }

        /// <summary>
        /// Builds four data items from the detail-price keyword XML in the temp edit folder and
        /// passes them to UpdateMulPriceDataItem for the given document. It can also store a new
        /// unit in that XML first.
        /// </summary>
        public void UpdateMulPriceDataItemInDocFile(string strDocFullPath, string itemXmlFile, string unit = "")
        {
            DataItemList mulPriceItemList = new DataItemList();
            //--获取关键字信息
            string xmlMulMlPrice = Path.Combine(Consts.TempBidOpeningEditPath, itemXmlFile);
            // If the keyword file is missing, no items are added. The helper is still called with
            // an empty list, and the change flag is still cleared.
            if (File.Exists(xmlMulMlPrice))
            {
                // 获取明细报价关键字信息
                MulPriceFileItem fileItem = new MulPriceFileItem();
                // The instance created just above is replaced by the deserialized one. Only the
                // object read from the file is used.
                fileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(xmlMulMlPrice);
                // An empty unit, which is the default, leaves the stored unit alone. A different
                // non-empty unit is written back into the XML, so later reads of that file see it.
                if (!string.IsNullOrEmpty(unit))
                {
                    // The file is rewritten only when the value really differs. For example, a
                    // stored "t" with a passed "kg" causes a rewrite, while a passed "t" does not.
                    if ((string)fileItem.Unit != unit)
                    {
                        // The string is cast to CData, the type the Unit field is serialized as.
                        fileItem.Unit = (Comm.Library.XML.CData)unit;
                        XmlSerializerHelper.SerializerToFile(fileItem, xmlMulMlPrice);
                    }
                }
                // 设置word中的项目信息
                DataItem item = new DataItem();
                // Each field gets a new DataItem. The list holds references, so reusing one object
                // would make all four entries show the last value written to it.
                item.DataItemId = "mulpricename";
                item.DataItemValue = (string)fileItem.Name;
                mulPriceItemList.ItemList.Add(item);
                item = new DataItem();
                item.DataItemId = "mulpricetitle";
                item.DataItemValue = (string)fileItem.Title;
                mulPriceItemList.ItemList.Add(item);
                item = new DataItem();
                item.DataItemId = "mulpriceunit";
                // Only the unit gets a label prefix. For example, a unit "m" is sent as "单位：m",
                // while name, title and instruction are sent as stored.
                item.DataItemValue = "单位：" + (string)fileItem.Unit;
                mulPriceItemList.ItemList.Add(item);
                item = new DataItem();
                item.DataItemId = "mulpriceinstruction";
                item.DataItemValue = (string)fileItem.Instruction;
                mulPriceItemList.ItemList.Add(item);
            }
            LogHelper.WriteLog("准备同步项目信息...");
            // The list is passed to the document helper here. If the helper throws, the next line
            // does not run and the flag stays set.
            Factory.Manager.CreateWordAndPdfHelper().UpdateMulPriceDataItem(strDocFullPath, mulPriceItemList);
            // Reset only after the helper call returns normally, including the case where no
            // keyword file existed.
            Consts.IsChangedMulPriceDataItems = false;
        }

        public void WordToHtml(string docFileName, string htmlFileName)
        {
            // Any failure is logged and swallowed. The caller cannot tell whether the HTML file
            // was written.
            try
            {
                Factory.Manager.CreateWordAndPdfHelper().WordToHtml(docFileName, htmlFileName);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("转换htm报价文件失败！", e);
            }
        }
        public void UpdatePackBidPriceTableTypeInfo(string packId, string tableType)
        {
            // A null or empty list returns at once and changes nothing.
            if (this._bidPriceTableInfoList.ItemList == null || this._bidPriceTableInfoList.ItemList.Count <= 0) return;
            for (int i = 0; i < this._bidPriceTableInfoList.ItemList.Count; i++)
            {
                // Compares with ==, so the match is exact and case-sensitive, unlike the
                // case-insensitive check in HasBidPriceTableItem. Only the first matching entry is
                // updated; later duplicates keep their old type.
                if (this._bidPriceTableInfoList.ItemList[i].PackId == packId)
                {
                    this._bidPriceTableInfoList.ItemList[i].PriceTableType = tableType;
                    return;
                }
            }
        }
        /// <summary>
        /// 保存最新信息到标段包报价表索引文件中
        /// <remarks>
        /// BidPriceTableInfoList数据结构发生变化时，需要重新生成BidPriceTableIndex文件，否则该文件已经存在不会重新生成 project:BidPriceLibrary.dll->class:BidPriceConvertHelper
        ///</remarks>
        /// </summary>
        public void SaveBidPriceTableIndex()
        {
            // The index file lives under Consts.EditPath, while the price files themselves are
            // built under Consts.BidOpeningEditPath or the temp edit path.
            string fileFullPath = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
            //--保存索引文件前进行修改，形成打开界面能正确显示的表
            BidPriceTableInfoList copyBPTIL = (BidPriceTableInfoList)_bidPriceTableInfoList.Clone();
            // The list in memory is written to disk only through this cloned copy, which gets
            // display adjustments before saving.
            foreach (BidPriceTableItemInfo bidPriceTableItemInfo in copyBPTIL.ItemList)
            {
                // Builds the display name from code and name. For example, PackCode "01" and
                // PackName "Pipes" give "[01]Pipes".
                bidPriceTableItemInfo.Name = string.Format("[{0}]{1}", bidPriceTableItemInfo.PackCode, bidPriceTableItemInfo.PackName);
                // Every saved entry gets IsVerify "00", whatever its current value.
                bidPriceTableItemInfo.IsVerify = "00";
            }
            // Overwrites the whole index file with the adjusted copy.
            XmlSerializerHelper.SerializerToFile(copyBPTIL, fileFullPath);
        }
        /// <summary>
        /// 在编辑路径下获取标段包报价打开时显示的xml文件文件路径
        /// </summary>
        /// <param name="bidPriceTableItemInfo"></param>
        /// <returns></returns>
        public string GetBidPriceTableXMLFilePath(BidPriceTableItemInfo bidPriceTableItemInfo)
        {
            // Only builds the path; it does not check that the file exists. Path.Combine throws if
            // PriceTableXMLFileName is null.
            string url = Path.Combine(Consts.BidOpeningEditPath, bidPriceTableItemInfo.PriceTableXMLFileName);
            return url;
        }
        /// <summary>
        /// 在编辑路径下获取标段包报价打开时显示的xhtml文件文件路径
        /// </summary>
        /// <param name="bidPriceTableItemInfo"></param>
        /// <returns></returns>
        public string GetBidPriceTableHtmlFilePath(BidPriceTableItemInfo bidPriceTableItemInfo)
        {
            // Same rule as the XML path: the file name must be non-null, and the folder is
            // BidOpeningEditPath.
            string url = Path.Combine(Consts.BidOpeningEditPath, bidPriceTableItemInfo.PriceTableHtmlFileName);
            return url;
        }
        /// <summary>
        /// 是否包含标段包报价Xml文件
        /// </summary>
        /// <param name="bidPriceTableItemInfo"></param>
        /// <returns></returns>
        public bool HasBidPriceTalbeXMlFile(BidPriceTableItemInfo bidPriceTableItemInfo)
        {
            string bidPriceTableXMLFileName = GetBidPriceTableXMLFilePath(bidPriceTableItemInfo);
            // True only when the resolved XML file exists at the moment of the call.
            return File.Exists(bidPriceTableXMLFileName);
        }
        /// <summary>
        /// Xml转换html
        /// </summary>
        /// <param name="xmlFile">明细表xml文件路径</param>
        /// <param name="xmlTotalFile">合计表xml文件路径</param>
        /// <param name="htmlFile">转换后的html文件路径</param>
        /// <param name="docFile">html转换后的word文档路径</param>
        public void ConvertMulGridFromXMLToWord(string xmlFile,string xmlTotalFile,string htmlFile,string docFile)
        {
            // All four names are resolved under the temp edit folder. The old Word file is removed
            // first, so if conversion stops early no outdated document is left behind.
            string priceMulDocPath = Path.Combine(Consts.TempBidOpeningEditPath, docFile);
            if(File.Exists(priceMulDocPath))
            {
                File.Delete(priceMulDocPath);
            }
            string priceMulXMLPath = Path.Combine(Consts.TempBidOpeningEditPath, xmlFile);
            string priceMulTotalXMLPath = Path.Combine(Consts.TempBidOpeningEditPath, xmlTotalFile);
            string priceMulHtmlPath = Path.Combine(Consts.TempBidOpeningEditPath, htmlFile);
            // The XML becomes HTML first, then the HTML becomes Word. The bool returned by
            // HtmlToWord is not checked here.
            this.XmlToHtml(priceMulXMLPath, priceMulTotalXMLPath, priceMulHtmlPath);
            this.HtmlToWord(priceMulHtmlPath, priceMulDocPath);
            
        }
        /// <summary>
        /// Xml转Html
        /// 将XML文件转化为HTML文件
        /// </summary>                      
        public void XmlToHtml(string xmlPath, string xmlTotalPath, string htmlPath)
        {
            // Matches a td start tag whose cellType attribute is "hiddenCell", up to its
            // self-closing end or the next closing td, so that hidden cells are removed.
            // Singleline lets the match span line breaks.
            string I = "<td[^<]*?cellType\\s*=\\s*(\"hiddenCell\").*?((/>)|(</td>))";
            // IgnoreCase is needed because the content is lowercased before matching, which turns
            // "hiddenCell" into "hiddencell".
            Regex NRX = new Regex(I, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            //删除隐藏列   
            StreamReader sr = new StreamReader(xmlPath, System.Text.Encoding.UTF8);
            // The whole file is lowercased, including cell text. For example, a cell reading "ABC"
            // appears as "abc" in the HTML.
            string xmlCntent = sr.ReadToEnd().ToLower();
            sr.Close();
            // Text before the first "<tr" is treated as the head. If the file starts with "<tr",
            // the head is empty and the Replace below throws ArgumentException. If there is no
            // "<tr" at all, the whole content is the head and no rows remain.
            string[] removeHeadStr = Regex.Split(xmlCntent, "<tr", RegexOptions.IgnoreCase);
            string htmlHeadStr = removeHeadStr[0];
            // Replace removes every occurrence of the head text, then every "</table>" is removed.
            // Only the row markup is left to be wrapped in the new table.
            xmlCntent = xmlCntent.Replace(htmlHeadStr, "");
            xmlCntent = xmlCntent.Replace("</table>", "");
            xmlCntent = NRX.Replace(xmlCntent, "");
            // The page opens with html, a centred div and an inline stylesheet for class
            // gridtable. The detail rows then follow this table start tag.
            string htmlStr = "<html>  <div align=center>";
            htmlStr = htmlStr + "<style type=\"text/css\">";
            htmlStr = htmlStr + "table.gridtable {    font-family: Microsoft YaHei;    font-size:14px;    color:#333333;    border-width: 1px;    border-color: #666666;    border-collapse: collapse;}";
            htmlStr = htmlStr + "table.gridtable th {    border-width: 1px;    padding: 8px;    border-style: solid;    border-color: #666666;    background-color: #dedede;}";
            htmlStr = htmlStr + "table.gridtable td {    border-width: 1px;    padding: 8px;    border-style: solid;    border-color: #666666;    background-color: #ffffff;}";
            htmlStr = htmlStr + "</style>";
            htmlStr = htmlStr + "  <table class=gridtable border=1  width=\"100%\"";
            string htmlFootStr = "   </div>    <p class=MsoNormal><span lang=EN-US><o:p>&nbsp;</o:p></span></p>  </div>  </body>  </html> ";
            // The detail table always comes first. The totals table, when present, follows it
            // within the same page.
            string xmlFile = htmlStr + xmlCntent + "</table>";

            // The totals file is optional; without it only the detail table is written. Its head
            // and "</table>" are stripped the same way, but the hidden-cell pattern is not applied
            // to it.
            if (File.Exists(xmlTotalPath))
            {
                StreamReader sr1 = new StreamReader(xmlTotalPath, System.Text.Encoding.UTF8);
                string xmlTotalCntent = sr1.ReadToEnd().ToLower();
                sr1.Close();
                string[] removeHeadStr1 = Regex.Split(xmlTotalCntent, "<tr", RegexOptions.IgnoreCase);
                string htmlHeadStr1 = removeHeadStr1[0];
                xmlTotalCntent = xmlTotalCntent.Replace(htmlHeadStr1, "");
                xmlTotalCntent = xmlTotalCntent.Replace("</table>", "");
                string htmlStr1 = "<table class=gridtable border=1 cellspacing=0 cellpadding=0 width=\"100%\" ";
                xmlFile = xmlFile + htmlStr1 + xmlTotalCntent+"</table>";
            }
            // The footer is appended after all tables, whether or not a totals table was added.
            xmlFile = xmlFile + htmlFootStr;

            // Overwrites htmlPath, since append is false, and writes UTF-8 text.
            StreamWriter sw = new StreamWriter(htmlPath, false, System.Text.Encoding.UTF8);
            sw.Write(xmlFile);
            sw.Close();
        }
        /// <summary>
        /// Html转Word文件
        /// </summary>
        /// <param name="htmlfullPath">Html文件全路径</param>
        /// <param name="wordfullPath">Word文件全路径</param>
        /// <returns></returns>
        public bool HtmlToWord(string htmlfullPath, string wordfullPath)
        {
            bool result = false;
            // Path.GetExtension keeps the dot, and Contains is case-sensitive. So ".htm" and
            // ".html" pass, while ".HTM" falls into the failure branch.
            if (Path.GetExtension(htmlfullPath).Contains("htm"))
            {
                LogHelper.WriteLog(">>>当前进度：html转换Word开始");
                // The target is deleted before saving, so a false result does not leave an older
                // document that looks current.
                if (File.Exists(wordfullPath))
                {
                    File.Delete(wordfullPath);
                }
                // The helper's result is logged and returned unchanged. Exceptions from it are not
                // caught here.
                result = Factory.Manager.CreateWordAndPdfHelper().SaveAsWord(htmlfullPath, wordfullPath);
                if (result)
                {
                    LogHelper.WriteLog(">>>当前进度：html转换Word成功");
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：html转换Word失败");
                }
            }
            else
            {
                // Non-HTML input returns false without touching wordfullPath.
                result = false;
                LogHelper.WriteLog(">>>非html文件转换失败");
            }
            return result;
        }
        /// <summary>
        /// 插入明细表（增加了模板图纸）
        /// </summary>
        /// <param name="strDocFullPath"></param>
        /// <param name="mulGridPriceDocFile"></param>
        /// <param name="mulPriceXmlFile"></param>
        /// <param name="mulTotalPriceXmlFile"></param>
        /// <param name="mulPriceHtmlFile"></param>
        public void InsertMulTableToDoc(string strDocFullPath, string mulGridPriceDocFile, string mulPriceXmlFile, string mulTotalPriceXmlFile, string mulPriceHtmlFile)
        {
            // If the main document is missing, a copy of MulPrice.doc from the template folder is
            // created first. File.Copy throws if that template is missing.
            if (!File.Exists(strDocFullPath))
            {
                string sourcePath = Path.Combine(Consts.MulPriceTemplatePath, "MulPrice.doc");
                File.Copy(sourcePath, strDocFullPath);
            } 
            // 主表明细报价文件
            string priceMulDocPath = Path.Combine(Consts.TempBidOpeningEditPath, mulGridPriceDocFile);
            // 主表明细报价的xml数据文件
            string priceMulXMLPath = Path.Combine(Consts.TempBidOpeningEditPath, mulPriceXmlFile);
            // 主表明细报价的xml数据文件-总计
            string priceMulTotalXMLPath = Path.Combine(Consts.TempBidOpeningEditPath, mulTotalPriceXmlFile);
            // 明细报价Html文件
            string priceMulHtmlPath = Path.Combine(Consts.TempBidOpeningEditPath, mulPriceHtmlFile);
            // 插入word文档中
            if (File.Exists(priceMulDocPath))
            {
                // The table is inserted only when the converted detail document exists. Otherwise
                // the main document is left as it was, apart from any template copy made above.
                Factory.Manager.CreateWordAndPdfHelper().InsertTable(priceMulDocPath, "gxebdItem_mulprice", strDocFullPath);
            }
        }
        /// <summary>
        /// 根据标段包ID删除现有的编辑文件
        /// <remarks>
        /// Windows资源管理器将文件从一个驱动器移动到另一个驱动器时，其实是基于文件的复制与删除操作；在相同驱动器移动文件时只需要修改文件路径信息即可
        /// </remarks>
        /// </summary>
        /// <param name="packId"></param>
        /// <returns></returns>
        public bool DeleteExistFilesByID(string packId)
        {
            // Works from the index file on disk, not from _bidPriceTableInfoList. When the index
            // does not exist, nothing is deleted and the method still returns true. False is
            // returned only when an exception is caught.
            try
            {
                string bidPriceTableIndexFullFile = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                if (File.Exists(bidPriceTableIndexFullFile))
                {
                    BidPriceTableInfoList bidPriceTableInfoList = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(bidPriceTableIndexFullFile);
                    // FindAll compares PackId exactly and case-sensitively, and may return several
                    // entries. Each one is handled in turn.
                    List<BidPriceTableItemInfo> deleteList = bidPriceTableInfoList.ItemList.FindAll(bidItemInfo =>
                    {
                        if (bidItemInfo.PackId == packId)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    });
                    foreach (BidPriceTableItemInfo bpti in deleteList)
                    {
                        // Entries with a null type are skipped, and none of their files are
                        // touched.
                        if (bpti.PriceTableType == null)
                        { }
                        else
                        {
                            // The original type is saved so that it can be restored once this
                            // branch's files are gone.
                            string tempPriceTableType = bpti.PriceTableType;
                            // For "02" and "03", the single-table doc, html and XML files are
                            // removed. Every other type removes doc and html plus all detail-grid
                            // files. Each delete runs only if IsFileExistOrNotUsed allows it, so a
                            // locked file is logged and left in place rather than causing an
                            // error.
                            if (bpti.PriceTableType.Equals("02") || bpti.PriceTableType.Equals("03"))
                            {
                                //修改标段编辑状态，合同阶段将没有编辑
                                bpti.PriceTableType = "01";

                                //获取报价文件的完整路径
                                string bidPriceTableDocFilePath = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableDocFileName);
                                //如果报价文件路径存在，则删除它
                                if (this.IsFileExistOrNotUsed(bidPriceTableDocFilePath))
                                    File.Delete(bidPriceTableDocFilePath);

                                //获取报价文件的完整路径
                                string bidPriceTablePdfFilePath = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableDocFileName);
                                //如果报价文件路径存在，则删除它
                                if (this.IsFileExistOrNotUsed(bidPriceTablePdfFilePath))
                                    File.Delete(bidPriceTablePdfFilePath);

                                //获取报价文件的完整路径
                                string bidPriceTableHtmlFilePath = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableHtmlFileName);
                                //如果报价文件路径存在，则删除它
                                if (this.IsFileExistOrNotUsed(bidPriceTableHtmlFilePath))
                                    File.Delete(bidPriceTableHtmlFilePath);

                                //获取Xml文件的完整路径
                                string bidPriceTableXmlFilePath = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableXMLFileName);
                                //如果xml文件路径存在，则删除它
                                if (this.IsFileExistOrNotUsed(bidPriceTableXmlFilePath))
                                    File.Delete(bidPriceTableXmlFilePath);

                                bpti.PriceTableType = tempPriceTableType;
                            }
                            else
                            {
                                //修改标段编辑状态，合同阶段将没有编辑
                                bpti.PriceTableType = "02";
                                //获取报价文件的完整路径
                                string bidPriceTableDocFilePath = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableDocFileName);
                                //如果报价文件路径存在，则删除它
                                if (this.IsFileExistOrNotUsed(bidPriceTableDocFilePath))
                                    File.Delete(bidPriceTableDocFilePath);

                                //获取报价文件的完整路径
                                string bidPriceTableHtmlFilePath = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableHtmlFileName);
                                //如果报价文件路径存在，则删除它
                                if (this.IsFileExistOrNotUsed(bidPriceTableHtmlFilePath))
                                    File.Delete(bidPriceTableHtmlFilePath);

                                //获取明细Xml文件的完整路径
                                string mulPriceGridXMLFileFullPath = Path.Combine(Consts.BidOpeningEditPath, bpti.MulPriceGridXMLFileName);
                                //如果xml文件路径存在，则删除它
                                if (this.IsFileExistOrNotUsed(mulPriceGridXMLFileFullPath))
                                    File.Delete(mulPriceGridXMLFileFullPath);

                                //获取合计Xml文件的完整路径
                                string mulTotalPriceGridXMLFileFullPath = Path.Combine(Consts.BidOpeningEditPath, bpti.MulTotalPriceGridXMLFileName);
                                //如果xml文件路径存在，则删除它
                                if (this.IsFileExistOrNotUsed(mulTotalPriceGridXMLFileFullPath))
                                    File.Delete(mulTotalPriceGridXMLFileFullPath);
                                
                                //获取明细的报价文件的完整路径
                                string mulPriceGridDocFileFullPath = Path.Combine(Consts.BidOpeningEditPath, bpti.MulPriceGridDocFileName);
                                //如果明细报价文件路径存在，则删除它
                                if (this.IsFileExistOrNotUsed(mulPriceGridDocFileFullPath))
                                    File.Delete(mulPriceGridDocFileFullPath);
                                
                                //获取明细的 htm 文件的完整路径
                                string mulPriceGridHtmFileFullPath = Path.Combine(Consts.BidOpeningEditPath, bpti.MulPriceGridHtmlFileName);
                                //如果明细的 htm 文件路径存在，则删除它
                                if (this.IsFileExistOrNotUsed(mulPriceGridHtmFileFullPath))
                                    File.Delete(mulPriceGridHtmFileFullPath);

                                //获取明细关键字Xml文件的完整路径
                                string mulPriceItemXmlFileFullPath = Path.Combine(Consts.BidOpeningEditPath, bpti.MulPriceItemXmlFileName);
                                //如果xml文件路径存在，则删除它
                                if (this.IsFileExistOrNotUsed(mulPriceItemXmlFileFullPath))
                                    File.Delete(mulPriceItemXmlFileFullPath);

                                bpti.PriceTableType = "01";
                            }
                        }
                    }
                }
                // Reached even when some files were skipped because they were missing or locked.
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("删除文件失败：" + e.ToString());
                return false;
            }
        }
        /// <summary>
        /// 判断文件是否存在，是否被打开使用
        /// </summary>
        /// <param name="fileName">需要判断的文件名</param>
        /// <returns>文件使用状态</returns>
        private bool IsFileExistOrNotUsed(string fileName)
        {
            // Returns true only when the file exists and can be opened with exclusive access. A
            // missing file and a locked file both give false, each with its own log entry.
            if (!File.Exists(fileName))
            {
                LogHelper.WriteLog(string.Format("该文件不存在，文件名为：{0}", fileName));
                return false;
            }
            else
            {
                bool result = false;//初始状态设为被占用
                FileStream fs = null;
                try
                {
                    //文件不被锁定，说明文件未被使用
                    fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                    result = true;
                }
                catch (Exception E)
                {
                    LogHelper.WriteLog("文件被占用：" + E.ToString());
                }
                finally
                {
                    // The handle is closed at once, so the check itself does not keep the file
                    // locked for the delete that follows.
                    if (fs != null)
                        fs.Close();
                }
                return result;
            }
        }
        /// <summary>
        /// 尝试删除文件
        /// </summary>
        /// <param name="filePath"></param>
        public void TryDelFile(string filePath)
        {
            try
            {
                // Every exception is swallowed. File.Delete also does nothing for a file that does
                // not exist, so a missing path is silent too.
                File.Delete(filePath);
            }
            catch
            { }
        }
        /// <summary>
        /// 检查新解析出来的标段是否原来存在，如果不存在就需要编辑
        /// </summary>
        /// <param name="bidPriceTableItemInfo"></param>
        /// <returns></returns>
        public bool HasBidPriceTableItem(BidPriceTableItemInfo bidPriceTableItemInfo, List<BidPriceTableItemInfo> packList)
        {
            // Compares PackId ignoring case under the current culture, so "ab01" matches "AB01".
            // An empty list gives false, and each list entry must have a non-null PackId.
            foreach (BidPriceTableItemInfo bpti in packList)
            {
                if (bpti.PackId.Equals(bidPriceTableItemInfo.PackId, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 是否需要编辑标识
        /// </summary>
        public bool IsNeedToEdited
        {
            // Auto-property with a default of false. Callers set and read it as a flag.
            get;
            set;
        }
        /// <summary>
        /// 删除报价文档和索引信息
        /// </summary>
        /// <param name="bpti">报价索引信息对象</param>
        /// <param name="ifDelFile">是否进行物理文件删除</param>
        public void TryDelPriceFilesByBPTI(BidPriceTableItemInfo bpti, bool ifDelFile)
        {
            // When ifDelFile is false, nothing happens. Each delete goes through TryDelFile, so
            // missing or locked files never stop the remaining deletes.
            if (ifDelFile)
            {
                //--删除原有文件--在投标编辑路径下的文件
                string fileFullPath = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableDocFileName);
                this.TryDelFile(fileFullPath);
                fileFullPath = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableHtmlFileName);
                this.TryDelFile(fileFullPath);
                // PriceItemXmlFileName is removed for every table type.
                fileFullPath = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceItemXmlFileName);
                this.TryDelFile(fileFullPath);
                // For types "02" and "03", the detail grid, totals and keyword XML files are
                // removed. Any other type, including null, removes the single-table XML instead.
                if (bpti.PriceTableType != null && (bpti.PriceTableType.Equals("02") || bpti.PriceTableType.Equals("03")))
                {
                    fileFullPath = Path.Combine(Consts.BidOpeningEditPath, bpti.MulPriceGridXMLFileName);
                    this.TryDelFile(fileFullPath);
                    fileFullPath = Path.Combine(Consts.BidOpeningEditPath, bpti.MulTotalPriceGridXMLFileName);
                    this.TryDelFile(fileFullPath);
                    fileFullPath = Path.Combine(Consts.BidOpeningEditPath, bpti.MulPriceItemXmlFileName);
                    this.TryDelFile(fileFullPath);
                }
                else
                {
                    fileFullPath = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableXMLFileName);
                    this.TryDelFile(fileFullPath);
                }
                //--删除原有文件
                string priceEditPath = Consts.BidOpeningEditPath;
                // The file set from the block above is deleted again under priceEditPath,
                // following the same type rule.
                fileFullPath = Path.Combine(priceEditPath, bpti.PriceTableDocFileName);
                this.TryDelFile(fileFullPath);
                fileFullPath = Path.Combine(priceEditPath, bpti.PriceTableHtmlFileName);
                this.TryDelFile(fileFullPath);
                fileFullPath = Path.Combine(priceEditPath, bpti.PriceItemXmlFileName);
                this.TryDelFile(fileFullPath);
                // Same type rule as the first block: a null type counts as the single-table
                // layout.
                if (bpti.PriceTableType != null && (bpti.PriceTableType.Equals("02") || bpti.PriceTableType.Equals("03")))
                {
                    fileFullPath = Path.Combine(priceEditPath, bpti.MulPriceGridXMLFileName);
                    this.TryDelFile(fileFullPath);
                    fileFullPath = Path.Combine(priceEditPath, bpti.MulTotalPriceGridXMLFileName);
                    this.TryDelFile(fileFullPath);
                    fileFullPath = Path.Combine(priceEditPath, bpti.MulPriceItemXmlFileName);
                    this.TryDelFile(fileFullPath);
                }
                else
                {
                    fileFullPath = Path.Combine(priceEditPath, bpti.PriceTableXMLFileName);
                    this.TryDelFile(fileFullPath);
                }
            }
        }
        /// <summary>
        /// 从模板文件中拷贝相关文件以供编辑
        /// </summary>
        /// <param name="bpti"></param>
        public void CopyTemplateFileByType(BidPriceTableItemInfo bpti)
        {
            // Chooses a template folder from the subject type, clears the target files in the temp
            // edit folder, and then copies in whichever template files exist.
            try
            {
                string templatedir = string.Empty;

                //--设备
                if (bpti.SubjectPriceTableType == ((int)SubjectPriceTableTypeEnum.device).ToString("00"))
                {
                    // SubjectPriceTableType is compared with the enum's integer formatted as "00",
                    // so a value of 3 compares as "03". The subfolder name is taken from
                    // SubjectItemPriceTableType.
                    templatedir = Path.Combine(Consts.MasterDetailsTemplatePath, @"deviceTemplate\" + bpti.SubjectItemPriceTableType);
                }
                //--主材
                else if (bpti.SubjectPriceTableType == ((int)SubjectPriceTableTypeEnum.Material).ToString("00"))
                {
                    templatedir = Path.Combine(Consts.MasterDetailsTemplatePath, @"materialTemplate\" + bpti.SubjectItemPriceTableType);
                }

                // The folder stays empty only when the type is neither device nor material. Those
                // tables fall back to the generic detail-price template folder.
                if (string.IsNullOrEmpty(templatedir))
                {
                    templatedir = Consts.MulPriceTemplatePath;
                }

                // All targets go to the temp edit folder, named after the fields of bpti.
                string tempdir = Consts.TempBidOpeningEditPath;
                string mulPriceItemTemplateFile = Path.Combine(tempdir, bpti.MulPriceItemXmlFileName);
                string mulPriceHtmlTemplateFile = Path.Combine(tempdir, bpti.PriceTableHtmlFileName);
                string mulPriceGridXMLTemplateFile = Path.Combine(tempdir, bpti.MulPriceGridXMLFileName);
                string mulTotalPriceGridXMLTemplateFile = Path.Combine(tempdir, bpti.MulTotalPriceGridXMLFileName);
                string mulPriceGridDocTemplateFile = Path.Combine(tempdir, bpti.MulPriceGridDocFileName);

                string templateMulPriceItemSrcFile = Path.Combine(templatedir, "MulPriceFileItem.xml");
                string templateMulPriceHtmlSrcFile = Path.Combine(templatedir, "MulPrice.htm");
                string templateMulPriceGridSrcFile = Path.Combine(templatedir, "MulPriceGrid.xml");
                string templateMulTotalPriceGridSrcFile = Path.Combine(templatedir, "MulTotalPriceGrid.xml");
                string templateMulPriceDocSrcFile = Path.Combine(templatedir, "MulPrice.doc");

                //  确保存放的目录存在
                if (!Directory.Exists(tempdir))
                {
                    // The folder is created if missing so the copies below have somewhere to go.
                    Directory.CreateDirectory(tempdir);
                }

                //--先删除，后复制
                if (File.Exists(mulPriceItemTemplateFile))
                {
                    // Old targets are deleted first because each copy below depends on its source
                    // existing. Without this, a template that lacks a file would leave the
                    // previous pack's file in place.
                    File.Delete(mulPriceItemTemplateFile);
                }
                if (File.Exists(mulPriceHtmlTemplateFile))
                {
                    File.Delete(mulPriceHtmlTemplateFile);
                }
                if (File.Exists(mulPriceGridXMLTemplateFile))
                {
                    File.Delete(mulPriceGridXMLTemplateFile);
                }
                if (File.Exists(mulTotalPriceGridXMLTemplateFile))
                {
                    File.Delete(mulTotalPriceGridXMLTemplateFile);
                }
                if (File.Exists(mulPriceGridDocTemplateFile))
                {
                    File.Delete(mulPriceGridDocTemplateFile);
                }

                if (File.Exists(templateMulPriceItemSrcFile))
                {
                    // After copying, the keyword file is read back so that bpti.TableName takes
                    // the template's Name. If the template has no keyword file, TableName keeps
                    // its current value.
                    File.Copy(templateMulPriceItemSrcFile, mulPriceItemTemplateFile, true);
                    MulPriceFileItem fileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceItemTemplateFile);
                    bpti.TableName = (string)fileItem.Name;
                }
                if (File.Exists(templateMulPriceGridSrcFile))
                {
                    File.Copy(templateMulPriceGridSrcFile, mulPriceGridXMLTemplateFile, true);
                }
                if (File.Exists(templateMulTotalPriceGridSrcFile))
                {
                    File.Copy(templateMulTotalPriceGridSrcFile, mulTotalPriceGridXMLTemplateFile, true);
                }
                if (File.Exists(templateMulPriceDocSrcFile))
                {
                    File.Copy(templateMulPriceDocSrcFile, mulPriceGridDocTemplateFile, true);
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. Files deleted before the failure stay deleted, and
                // later copies are not attempted.
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// 拷贝文件资料
        /// </summary>
        public void CopyTemplateFileByType(BidPriceTableItemInfo info, string sourceDirectory, string targetDirectory)
        {
            // Collects the files of info that exist in sourceDirectory and hands the list to
            // FileAndPathHelper.CopyFiles for targetDirectory.
            try
            {
                List<string> files = new List<string>();
                // Types "02" and "03" copy doc, html, detail grid, totals and keyword XML. Every
                // other type, including null, copies doc, html, table XML and item XML.
                if (info.PriceTableType != null && (info.PriceTableType.Equals("02") || info.PriceTableType.Equals("03")))
                {
                    //--所要拷贝的话文件为空的话就会报错
                    string priceTableDocFileFullPath = Path.Combine(sourceDirectory, info.PriceTableDocFileName);
                    // Each path is added only if the file exists, so missing files are skipped
                    // instead of making the copy fail.
                    if (File.Exists(priceTableDocFileFullPath)) files.Add(priceTableDocFileFullPath);

                    string priceTableHtmlFileFullPath = Path.Combine(sourceDirectory, info.PriceTableHtmlFileName);
                    if (File.Exists(priceTableHtmlFileFullPath)) files.Add(priceTableHtmlFileFullPath);

                    string mulPriceGridXMLFileFullPath = Path.Combine(sourceDirectory, info.MulPriceGridXMLFileName);
                    if (File.Exists(mulPriceGridXMLFileFullPath)) files.Add(mulPriceGridXMLFileFullPath);

                    string mulTotalPriceGridXMLFileFullPath = Path.Combine(sourceDirectory, info.MulTotalPriceGridXMLFileName);
                    if (File.Exists(mulTotalPriceGridXMLFileFullPath)) files.Add(mulTotalPriceGridXMLFileFullPath);

                    string mulPriceItemXmlFileFullPath = Path.Combine(sourceDirectory, info.MulPriceItemXmlFileName);
                    if (File.Exists(mulPriceItemXmlFileFullPath)) files.Add(mulPriceItemXmlFileFullPath);
                }
                else
                {
                    string priceTableDocFileFullPath = Path.Combine(sourceDirectory, info.PriceTableDocFileName);
                    if (File.Exists(priceTableDocFileFullPath)) files.Add(priceTableDocFileFullPath);

                    string priceTableHtmlFileFullPath = Path.Combine(sourceDirectory, info.PriceTableHtmlFileName);
                    if (File.Exists(priceTableHtmlFileFullPath)) files.Add(priceTableHtmlFileFullPath);

                    string priceTableXmlFileFullPath = Path.Combine(sourceDirectory, info.PriceTableXMLFileName);
                    if (File.Exists(priceTableXmlFileFullPath)) files.Add(priceTableXmlFileFullPath);

                    string priceItemXmlFileFullPath = Path.Combine(sourceDirectory, info.PriceItemXmlFileName);
                    if (File.Exists(priceItemXmlFileFullPath)) files.Add(priceItemXmlFileFullPath);
                }

                //--设备材料子项目列表
                if (info.SubjectSubItem != null && info.SubjectSubItem.Count > 0)
                {
                    foreach (BidPriceTableItemInfo bidPriceTableItemInfo in info.SubjectSubItem)
                    {
                        if (bidPriceTableItemInfo.PriceTableType != null && (bidPriceTableItemInfo.PriceTableType.Equals("02") || bidPriceTableItemInfo.PriceTableType.Equals("03")))
                        {
                            //--所要拷贝的话文件为空的话就会报错
                            string priceTableDocFileFullPath = Path.Combine(sourceDirectory, bidPriceTableItemInfo.PriceTableDocFileName);
                            if (File.Exists(priceTableDocFileFullPath)) files.Add(priceTableDocFileFullPath);

                            string priceTableHtmlFileFullPath = Path.Combine(sourceDirectory, bidPriceTableItemInfo.PriceTableHtmlFileName);
                            if (File.Exists(priceTableHtmlFileFullPath)) files.Add(priceTableHtmlFileFullPath);

                            string mulPriceGridXMLFileFullPath = Path.Combine(sourceDirectory, bidPriceTableItemInfo.MulPriceGridXMLFileName);
                            if (File.Exists(mulPriceGridXMLFileFullPath)) files.Add(mulPriceGridXMLFileFullPath);

                            string mulTotalPriceGridXMLFileFullPath = Path.Combine(sourceDirectory, bidPriceTableItemInfo.MulTotalPriceGridXMLFileName);
                            if (File.Exists(mulTotalPriceGridXMLFileFullPath)) files.Add(mulTotalPriceGridXMLFileFullPath);

                            string mulPriceItemXmlFileFullPath = Path.Combine(sourceDirectory, bidPriceTableItemInfo.MulPriceItemXmlFileName);
                            if (File.Exists(mulPriceItemXmlFileFullPath)) files.Add(mulPriceItemXmlFileFullPath);

                        }
                    }
                }

                FileAndPathHelper builder = new FileAndPathHelper();
                // The copy is done by FileAndPathHelper with the collected list, which may be
                // empty.
                builder.CopyFiles(files, targetDirectory);

            }
            catch (Exception ex)
            {
                // Only the message is logged, so the caller cannot tell whether any file was
                // copied.
                LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion

    }
}
