/*
 * Sets up the application for this platform's own service and builds the goods price tables used
 * at bid opening. AddSubjectItemPriceTable fetches each pack's goods from the remote manager when
 * an access token is present. It then takes each price table not yet marked "02", picks that
 * table's pack, copies the goods templates into the edit folder's BidOpeningList directory and
 * rebuilds the grid XML rows from the pack's goods. After that it has the manager convert the grid
 * to Word, insert it into the table's document and update that document's data items, and exports
 * the document to HTML. The two private helpers log and rethrow, so one failing table ends the
 * whole run, and the table index is written to BidPriceTableIndex.xml only when the loop finishes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Xml;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingService;
using WELRITEC.BiddingService.Model; 
using WELRITEC.Res;
using PDF.Helper;
using PDF.Interface;
using WELRITEC.BidPriceLibrary.Model;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 本平台服务的项目实体对象
    /// </summary>
    public class WELRITECServiceProjectBasicInfo : IProjectBasicInfo
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public WELRITECServiceProjectBasicInfo()
        {
            // Only budget and bond display are hidden; this constructor does not set
            // Consts.PlatformFormType, so the global keeps whatever value it held before.
            this._isShowBidBudget = false;
            this._isShowBidBond = false;

            // Read from the app settings each time an instance is built.
            Consts.IsShowSingleAndMulBidOpening = SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
        }

        #endregion

        #region 显示子项目报价明细表
        /// <summary>
        /// Builds the goods detail table into every price table that has not been processed yet,
        /// using the goods that the manager returns for the packs.
        /// </summary>
        public override void AddSubjectItemPriceTable()
        {
            try
            {
                // Returns at once when bid opening display is off; no remote call is made and no
                // file is written.
                if (_isShowBidOpening == false)
                {
                    return;
                }
                // The list stays null when no access token is set, which makes the next check
                // return.
                List<PackDetailInfo> packDetailInfoList = null;
                //获取远程物资信息
                if (!string.IsNullOrEmpty(Consts.AccessToken))
                {
                    packDetailInfoList = FrmMainControl.Manager.GetMattersByPackIds();
                }

                // A null or empty result from the service ends the method before any file or the
                // index is touched.
                if (packDetailInfoList == null || packDetailInfoList.Count <= 0)  //为空表示服务有问题，可直接返回
                {
                    return;
                }

                //报价表索引文件
                string xmlFileName = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                // packItem receives its value from the lambda below and is read after the lambda
                // returns.
                PackDetailInfo packItem = null;

                //没有报价表时直接返回
                if (FrmMainControl.Manager._bidPriceTableInfoList == null || FrmMainControl.Manager._bidPriceTableInfoList.ItemList == null || FrmMainControl.Manager._bidPriceTableInfoList.ItemList.Count <= 0)
                {
                    // Without price tables there is nothing to build, and the index file is not
                    // rewritten.
                    return;
                }

                // The items are changed in place on the manager's shared list, and that same list
                // is serialized after the loop.
                foreach (BidPriceTableItemInfo bpti in FrmMainControl.Manager._bidPriceTableInfoList.ItemList)
                {
                    // Reset on each pass, so a table with no matching pack never reuses the
                    // previous table's pack.
                    packItem = null;
                    // Tables already marked "02" are skipped, so a rerun only works on tables that
                    // did not finish before.
                    if (bpti.HasLoadingData == "02")
                    {
                        continue;
                    }
                    // Set for every unprocessed table before the pack match, so even a table with
                    // no matching pack gets this value.
                    bpti.PriceTableType = "02";

                    bool isExitPackItem = false;

                    // Outside pack mode every table uses the first pack; for example, three tables
                    // and packs [A, B] all use A.
                    if (Consts.IsPack == false)
                    {
                        isExitPackItem = true;
                        packItem = packDetailInfoList[0];
                    }
                    else
                    {
                        // Exists stops at the first match and the lambda records it in packItem,
                        // so with duplicate PackIds the first pack wins; when nothing matches the
                        // table keeps its flag and is tried again on the next run.
                        isExitPackItem = packDetailInfoList.Exists(packDetailInfoItem =>
                            {
                                if (bpti.PackId == packDetailInfoItem.PackId)
                                {
                                    packItem = packDetailInfoItem;
                                    return true;
                                }
                                return false;
                            });
                    }

                    // The steps depend on their order: the row rewrite loads the grid file that
                    // the copy wrote, and the manager calls then receive the same file names for
                    // conversion, insertion and data update.
                    if (isExitPackItem)
                    {
                        //1、加物资的明细表文件（用于生成相关的XML线格表）
                        this.CopyNecessaryFilesToTemp(bpti);
                        //1.1修改物资明细表XML文件
                        this.UpdateXMLFileMaterial_Summary(packItem, bpti);

                        //2 处理转换为表格
                        FrmMainControl.Manager.ConvertMulGridFromXMLToWord(bpti.MulPriceGridXMLFileName, bpti.MulTotalPriceGridXMLFileName, bpti.MulPriceGridHtmlFileName, bpti.MulPriceGridDocFileName);
                        //2.2物资Word表
                        string matterPriceDoc = Path.Combine(Consts.EditPath + "\\BidOpeningList", bpti.PriceTableDocFileName);

                        //2.3插入物资明细
                        FrmMainControl.Manager.InsertMulTableToDoc(matterPriceDoc, bpti.MulPriceGridDocFileName, bpti.MulPriceGridXMLFileName, bpti.MulTotalPriceGridXMLFileName, bpti.MulPriceGridHtmlFileName);
                        //2.4更新物资价格明细表  
                        DataItemList dataItemList = new DataItemList();
                        // An empty new DataItemList is passed on each table, so no data items from
                        // earlier tables are carried over.
                        FrmMainControl.Manager.UpdateMulPriceDataItemInDocFile(matterPriceDoc, dataItemList, bpti.MulPriceItemXmlFileName);

                        //3 投标价格表转为Html

                        string pricedTablePdfPath = Path.Combine(Consts.EditPath + "\\BidOpeningList", bpti.PriceTableDocFileName);

                        // The HTML file goes in the same BidOpeningList folder under the table's
                        // HTML file name.
                        string pricedHtmlPath = Path.Combine(Consts.EditPath + "\\BidOpeningList", bpti.PriceTableHtmlFileName);
                        // pricedTablePdfPath holds the same .doc path as matterPriceDoc, so the
                        // document that just received the goods table is what gets exported to
                        // HTML.
                        Factory.Manager.CreateWordAndPdfHelper().WordToHtml(pricedTablePdfPath, pricedHtmlPath);
                        // Reached only when the copy and grid steps did not throw.
                        bpti.HasLoadingData = "02";
                    }
                }

                //保存文件
                XmlSerializerHelper.SerializerToFile<BidPriceTableInfoList>(FrmMainControl.Manager._bidPriceTableInfoList, xmlFileName);
            }
            catch (Exception ex)
            {
                // Any failure ends the loop here and the index file is not written, but tables
                // finished earlier already carry "02" on the shared in-memory list.
                LogHelper.WriteLog(ex.Message);
            }
        }

        #endregion

        #region 自定义方法

        /// <summary>
        /// 复制文件到临时目录
        /// </summary>
        /// <param name="bpti"></param>
        private void CopyNecessaryFilesToTemp(BidPriceTableItemInfo bpti)
        {
            // Resets one price table's working files from the goods templates. Each copy
            // overwrites, so every run starts from the template. A missing template is skipped and
            // any file already at the target stays. Failures are logged and rethrown, so the
            // caller stops.
            try
            {
                //关联投标清单支持多标段
                string bidPriceTableDir = Consts.EditPath + @"\BidOpeningList";          //编辑文件夹下保存投标报价表的文件
                // The copies below need the folder to exist, so it is created first when missing.
                if (!Directory.Exists(bidPriceTableDir))
                {
                    Directory.CreateDirectory(bidPriceTableDir);
                }

                //1、加物资的明细表文件（用于生成相关的XML线格表）
                string strModuleFileFolder = Consts.GoodsMulPriceTemplatePath; //物资比例表路径

                // These properties are overwritten on each call, so after the loop they hold the
                // paths of the last table that reached this step.
                this.strMulPriceItemXmlFullPath = Path.Combine(bidPriceTableDir, bpti.MulPriceItemXmlFileName);
                this.strMulPriceHtmlFilePath = Path.Combine(bidPriceTableDir, bpti.MulPriceGridHtmlFileName);
                this.strMulPriceGridXMLFilePath = Path.Combine(bidPriceTableDir, bpti.MulPriceGridXMLFileName);
                this.strMulTotalPriceGridXMLFilePath = Path.Combine(bidPriceTableDir, bpti.MulTotalPriceGridXMLFileName);
                this.strMulPriceDocFilePath = Path.Combine(bidPriceTableDir, bpti.MulPriceGridDocFileName);

                // The source names are fixed, so every price table starts from the same five
                // templates whatever its own target names are.
                string strXMLFile1 = Path.Combine(strModuleFileFolder, "MulPriceFileItem.xml");  //物资明细表的XML文件
                string strXMLFile2 = Path.Combine(strModuleFileFolder, "MulPrice.htm");  //物资明细表的Html文件
                string strXMLFile3 = Path.Combine(strModuleFileFolder, "MulPrice.xml"); //物资线格表的xml文件
                string strXMLFile4 = Path.Combine(strModuleFileFolder, "MulTotalPriceGrid.xml");  //物资线格表的总计文件
                string strXMLFile5 = Path.Combine(strModuleFileFolder, "MulPrice.doc");  //物资线格表的Word文件
                //保存Word文件
                if (File.Exists(strXMLFile5))
                {
                    System.IO.File.Copy(strXMLFile5, this.strMulPriceDocFilePath, true);
                }

                //保存XML文件里相应数据
                if (File.Exists(strXMLFile3))
                {
                    // This is the copy that UpdateXMLFileMaterial_Summary loads and rewrites next.
                    System.IO.File.Copy(strXMLFile3, this.strMulPriceGridXMLFilePath, true);
                }

                //保存到Html里
                if (File.Exists(strXMLFile2))
                {
                    System.IO.File.Copy(strXMLFile2, this.strMulPriceHtmlFilePath, true);
                }

                if (File.Exists(strXMLFile4))
                {
                    // The total-row grid is copied as it is; nothing in this file edits it later.
                    System.IO.File.Copy(strXMLFile4, this.strMulTotalPriceGridXMLFilePath, true);
                }

                //保存XML文件里相应数据
                if (File.Exists(strXMLFile1))
                {
                    System.IO.File.Copy(strXMLFile1, this.strMulPriceItemXmlFullPath, true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // A bare throw passes on the original exception and its stack trace, so the catch
                // in AddSubjectItemPriceTable logs it a second time.
                throw;
            }
        }

        /// <summary>
        /// 更新XML文件的物资列表行
        /// </summary>
        /// <param name="packDetailInfo"></param>
        private void UpdateXMLFileMaterial_Summary(PackDetailInfo packDetailInfo, BidPriceTableItemInfo bpti)
        {
            // Rebuilds the data rows of the copied grid XML from the pack's goods, in list order.
            // With a null pack or no goods, nothing is done and the copied template stays as it
            // is. A null goodsInfoList throws.
            try
            {
                if (packDetailInfo == null || packDetailInfo.goodsInfoList.Count <= 0)
                {
                    return;
                }

                //获取XML文件模板路径
                string strModuleFileFolder = Consts.GoodsMulPriceTemplatePath; //物资明细表路径

                // Built the same way as the copy step's target, so it points at the file that step
                // just wrote for this table.
                this.strMulPriceGridXMLFilePath = Path.Combine(Consts.EditPath + @"\BidOpeningList", bpti.MulPriceGridXMLFileName);
                // With no copied grid file nothing is saved and no exception is raised, so the
                // caller goes on to the conversion steps.
                if (File.Exists(this.strMulPriceGridXMLFilePath))
                {
                    //对物资比例表的操作
                    XmlDocument xmlGridDoc = new XmlDocument();
                    xmlGridDoc.Load(this.strMulPriceGridXMLFilePath);
                    // The walk starts at the first row element under the root; both cursors begin
                    // on it.
                    XmlNode xmlCurrentNode = xmlGridDoc.DocumentElement.FirstChild;
                    XmlNode xmlNextNode = xmlGridDoc.DocumentElement.FirstChild;
                    XmlNode parentNode = null;
                    XmlElement xmlElmnt = null;
                    XmlElement childElmt = null;

                    //定义序号j为1，并递增
                    int rowCount = 0;
                    // rowCount counts the title rows that stay; j is the serial number given to
                    // the next goods row.
                    int j = 1;

                    // Parsing throws if columnCount is missing or not an integer, which sends the
                    // error to the catch and on to the caller.
                    int columnCount = int.Parse(xmlGridDoc.DocumentElement.Attributes["columnCount"].Value.ToString());

                    // A row is removed only when its isTitle attribute, trimmed, is exactly False;
                    // any other value keeps the row and counts it, and a row without isTitle
                    // throws.
                    while (xmlCurrentNode != null)
                    {
                        //删除不是表头的行
                        if (xmlCurrentNode.Attributes["isTitle"].Value.ToString().Trim() == "False")
                        {
                            // The previous sibling is saved before removal, so reading its
                            // NextSibling afterwards gives the node that followed the removed row.
                            xmlNextNode = xmlCurrentNode.PreviousSibling;

                            xmlCurrentNode.ParentNode.RemoveChild(xmlCurrentNode);
                        }
                        else
                        {
                            rowCount++;
                        }

                        // For a kept row xmlNextNode is the row itself, so this moves on to its
                        // next sibling; the loop ends once that is null.
                        xmlCurrentNode = xmlNextNode.NextSibling;
                        xmlNextNode = xmlCurrentNode;
                    }

                    //根据整体包的情况补充
                    if (packDetailInfo != null)
                    {

                        //插入物资列表 
                        foreach (GoodsInfo goodsInfoItem in packDetailInfo.goodsInfoList)
                        {
                            // The new row is appended to the parent of the root's last child,
                            // which is the root itself, so goods rows go after the remaining title
                            // rows.
                            parentNode = xmlGridDoc.DocumentElement.LastChild;
                            xmlElmnt = xmlGridDoc.CreateElement("tr");
                            xmlElmnt.SetAttribute("height", "27");
                            // Marked as a non-title row, so the next rebuild removes it again
                            // before it adds fresh rows.
                            xmlElmnt.SetAttribute("isTitle", "False");
                            xmlElmnt.SetAttribute("rowType", "data");

                            //序号
                            childElmt = xmlGridDoc.CreateElement("td");
                            // Each row gets twelve 1x1 centered cells, realCol 1 through 12 in
                            // order; unit price, manufacturer, discount and total price stay
                            // empty, and the other cells take the serial number or a goods field.
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "1");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            // Post-increment numbers the rows 1, 2, 3 in goods-list order and
                            // leaves j one past the last number used.
                            childElmt.InnerText = j++.ToString();
                            xmlElmnt.AppendChild(childElmt);

                            //物资名称
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "2");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            childElmt.InnerText = goodsInfoItem.productName;
                            xmlElmnt.AppendChild(childElmt);

                            //物资编码
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "3");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            // The product number goes in column 3, between name and quantity.
                            childElmt.InnerText = goodsInfoItem.productNo;
                            xmlElmnt.AppendChild(childElmt);

                            //数量
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "4");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            childElmt.InnerText = goodsInfoItem.quantity;
                            xmlElmnt.AppendChild(childElmt);

                            //单位
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "5");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            childElmt.InnerText = goodsInfoItem.unit;
                            xmlElmnt.AppendChild(childElmt);

                            //招标量
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "6");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            childElmt.InnerText = goodsInfoItem.tenderQutity;
                            xmlElmnt.AppendChild(childElmt);

                            //单价
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "7");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            childElmt.InnerText = string.Empty;
                            xmlElmnt.AppendChild(childElmt);

                            //生产厂家
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "8");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");

                            childElmt.InnerText = string.Empty;
                            xmlElmnt.AppendChild(childElmt);

                            //税率
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "9");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            // The tax rate comes from the goods item as a string and is written as
                            // it is.
                            childElmt.InnerText = goodsInfoItem.taxRate;
                            xmlElmnt.AppendChild(childElmt);

                            //折扣
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "10");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            childElmt.InnerText = string.Empty;
                            xmlElmnt.AppendChild(childElmt);

                            //合价			 
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "11");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            childElmt.InnerText = string.Empty;
                            xmlElmnt.AppendChild(childElmt);


                            //备注
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "12");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            // The goods remark fills the last cell of the row.
                            childElmt.InnerText = goodsInfoItem.remark;
                            xmlElmnt.AppendChild(childElmt);

                            // The row is appended only after all twelve cells are in place.
                            parentNode.ParentNode.AppendChild(xmlElmnt);
                        }
                        //物资列表结束
                    }

                    // For example, 1 title row and 4 goods leave j at 5, so rowCount becomes 1 + 5
                    // - 1 = 5, the number of rows now in the grid.
                    rowCount = rowCount + j - 1;
                    // The root must already have a rowCount attribute; if it is missing this line
                    // throws before the save.
                    xmlGridDoc.DocumentElement.Attributes["rowCount"].Value = rowCount.ToString();

                    ((System.Xml.XmlElement)xmlGridDoc.DocumentElement.ChildNodes[0]).SetAttribute("isCanFillRow", "false");

                    // Only the working copy in the edit folder is overwritten; the template file
                    // is never changed.
                    xmlGridDoc.Save(this.strMulPriceGridXMLFilePath);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and passed on, so the caller does not convert or mark the
                // table.
                LogHelper.WriteLog(ex.Message);
                // A bare throw keeps the original exception and its stack trace.
                throw;
            }
        }

        #endregion

        /// <summary>
        /// 物资XMLItem文件的绝对路径
        /// </summary>
        public string strMulPriceItemXmlFullPath { get; set; }

        /// <summary>
        /// 物资Html的绝对路径
        /// </summary>
        public string strMulPriceHtmlFilePath { get; set; }

        /// <summary>
        /// 物资Grid的绝对路径
        /// </summary>
        public string strMulPriceGridXMLFilePath { get; set; }

        /// <summary>
        /// 物资总计行的绝对路径
        /// </summary>
        public string strMulTotalPriceGridXMLFilePath { get; set; }

        /// <summary>
        /// 生成指定物资Doc的绝对路径
        /// </summary>
        public string strMulPriceDocFilePath { get; set; }

    }
}
