/*
 * Supplies platform-specific setup and data-item loading for the bidding file maker, with shared
 * state held in the static Consts settings and the FrmMainControl.Manager object. One class builds
 * per-pack bid-opening price tables: for each table entry not yet flagged "02", it copies template
 * files, rewrites the grid XML with one data row per goods item of the matching pack, and converts
 * the grid into a Word table. It then fills data items, exports HTML and serializes the table
 * index back to BidPriceTableIndex.xml. Another class only sets platform flags in its constructor.
 * Two builders produce data item lists: one merges items bookmarked in the template's chapter
 * documents into the platform list, the other reads or seeds a local DataItems.xml for offline
 * work.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingService.Model;
using WELRITEC.StructuralIndicators.Model;
using WELRITEC.TenderStructure.Model;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// Platform setup whose main work is building the multi-pack subject list tables. The five path
    /// properties below are written by CopyNecessaryFilesToTemp, and the grid XML path is written
    /// again by UpdateXMLFileMaterial_Summary, so they hold the paths of the last table processed.
    /// </summary>
    class SOLVORIOServiceProjectBasicInfo : IProjectBasicInfo
    {

        /// <summary>
        /// Destination of the copied MulPriceFileItem.xml for the current table, under
        /// Consts.BidOpeningEditPath.
        /// </summary>
        public string strMulPriceItemXmlFullPath { get; set; }

        /// <summary>
        /// Destination of the copied MulPrice.htm for the current table.
        /// </summary>
        public string strMulPriceHtmlFilePath { get; set; }

        /// <summary>
        /// Destination of the grid XML template. The copy step sets it under BidOpeningEditPath,
        /// and UpdateXMLFileMaterial_Summary then points it at the file under
        /// EditPath\BidOpeningList.
        /// </summary>
        public string strMulPriceGridXMLFilePath { get; set; }

        /// <summary>
        /// Destination of the copied MulTotalPriceGrid.xml for the current table.
        /// </summary>
        public string strMulTotalPriceGridXMLFilePath { get; set; }

        /// <summary>
        /// Destination of the copied MulPrice.doc for the current table.
        /// </summary>
        public string strMulPriceDocFilePath { get; set; }

        /// <summary>
        /// Writes the platform type and application name into static Consts, so every later reader
        /// of those settings sees this platform. It also turns the bill section off.
        /// </summary>
        public SOLVORIOServiceProjectBasicInfo()
        {
            Consts.PlatformFormType = PlatformType.SOLVORIO;
            Consts.ApplicationName = "海岳文件制作";
            _isShowBILL = false;
        }

        /// <summary>
        /// 添加标的清单一览
        /// </summary>
        public override void AddSubjectItemPriceTable()
        {
            // Any exception from the steps below, including those rethrown by the copy and XML
            // helpers, is logged here and ends the method. The index file is then not saved, and
            // tables already flagged "02" in this call keep that flag only in memory.
            try
            {
                // Nothing is built unless the bid opening section is enabled.
                if (!_isShowBidOpening)
                {
                    return;
                }
                List<PackDetailInfo> packDetailInfoList = null;
                // Pack details are fetched from the platform only when an access token is set.
                // Without one, the list stays null and the check below returns.
                if (!string.IsNullOrEmpty(Consts.AccessToken))
                {
                    packDetailInfoList = FrmMainControl.Manager.GetMattersByPackIds();
                }


                // With no pack details there are no goods rows to build, so nothing is written,
                // not even the index file.
                if (packDetailInfoList == null || !(packDetailInfoList.Count > 0))
                {

                    return;
                }

                // The index path is built here but used only at the end, when the updated table
                // list is serialized back.
                string bidPriceTableIndexPath = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");

                // Without any table entries in the manager's index there is nothing to fill.
                if (!(FrmMainControl.Manager._bidPriceTableInfoList != null
                    && FrmMainControl.Manager._bidPriceTableInfoList.ItemList != null
                    && FrmMainControl.Manager._bidPriceTableInfoList.ItemList.Count > 0))
                {
                    return;
                }

                #region 按model里的栏号顺序插入多标段标的清单一览表

                // Entries are processed in list order, and each one that matches a pack gets its
                // own document under BidOpeningList.
                foreach (var bpti in FrmMainControl.Manager._bidPriceTableInfoList.ItemList)
                {
                    // "02" marks a table that has already been built, so a rerun skips it and does
                    // not overwrite its filled document.
                    if (bpti.HasLoadingData == "02")
                    {
                        continue;
                    }
                    // Every processed entry is forced to the multi-pack table type, whatever it
                    // held before, and that type is saved with the index.
                    bpti.PriceTableType = "02";//多标段，固定展示多标段类型的标的清单一览表
                    PackDetailInfo existsPacdetailInfo = null;

                    bool existBidPriceTable = false;

                    // Without packs, the first pack detail serves every entry, so each table is
                    // built from the same goods list. With packs, an entry is built only if a pack
                    // with an equal PackId exists, and the lambda records that pack while testing.
                    // Example: entries A and C with packs A and B build A only, and C stays
                    // unflagged.
                    if (!Consts.IsPack)
                    {
                        existsPacdetailInfo = packDetailInfoList[0];

                        existBidPriceTable = true;

                    }
                    else
                    {
                        existBidPriceTable = packDetailInfoList.Exists(packDetailInfoItem =>
                        {
                            if (bpti.PackId == packDetailInfoItem.PackId)
                            {
                                existsPacdetailInfo = packDetailInfoItem;
                                return true;
                            }

                            return false;
                        });
                    }

                    // The steps must run in this order: copy the templates, fill the grid XML with
                    // goods rows, turn the grid into a Word table, insert it into the destination
                    // document, apply data items, then export HTML from the finished document.
                    if (existBidPriceTable)
                    {
                        CopyNecessaryFilesToTemp(bpti);
                        UpdateXMLFileMaterial_Summary(existsPacdetailInfo, bpti);
                        FrmMainControl.Manager.ConvertMulGridFromXMLToWord(bpti.MulPriceGridXMLFileName,
                                                                           bpti.MulTotalPriceGridXMLFileName,
                                                                           bpti.MulPriceGridHtmlFileName,
                                                                           bpti.MulPriceGridDocFileName);
                        // The destination document is named by the entry's PriceTableDocFileName
                        // inside EditPath\BidOpeningList.
                        string destFile = Path.Combine(Consts.EditPath + @"\BidOpeningList",
                                                       bpti.PriceTableDocFileName);


                        FrmMainControl.Manager.InsertMulTableToDoc(destFile,
                                                                   bpti.MulPriceGridDocFileName,
                                                                   bpti.MulPriceGridXMLFileName,
                                                                   bpti.MulTotalPriceGridXMLFileName,
                                                                   bpti.MulPriceGridHtmlFileName);
                        // A new, empty list is handed over along with the entry's item XML file
                        // name.
                        DataItemList dataItemList = new DataItemList();

                        FrmMainControl.Manager.UpdateMulPriceDataItemInDocFile(destFile,
                                                                               dataItemList,
                                                                               bpti.MulPriceItemXmlFileName);
                        // docPath is the same document that was just filled, and the HTML export
                        // is written beside it in the same folder.
                        string docPath = Path.Combine(Consts.EditPath + @"\BidOpeningList", bpti.PriceTableDocFileName);
                        string htmlPath = Path.Combine(Consts.EditPath + @"\BidOpeningList", bpti.PriceTableHtmlFileName);
                        // The HTML is generated from the finished Word file, so it must come after
                        // the insert and data-item steps.
                        Factory.Manager.CreateWordAndPdfHelper().WordToHtml(docPath, htmlPath);
                        // The flag is set only after every step above has returned. A throw on the
                        // way leaves the entry unflagged, so a later call tries it again.
                        bpti.HasLoadingData = "02";//标记
                    }
                }
                #endregion

                // Saving the whole list persists the "02" flags and table types, which is what
                // lets a later call skip tables already built.
                XmlSerializerHelper.SerializerToFile(FrmMainControl.Manager._bidPriceTableInfoList,
                                                     bidPriceTableIndexPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// 复制多标段报价模板文件到开标一览表目录
        /// </summary>
        /// <param name="bpti"></param>
        private void CopyNecessaryFilesToTemp(BidPriceTableItemInfo bpti)
        {
            // Ensures EditPath\BidOpeningList exists, then copies each template file for this
            // entry into BidOpeningEditPath. Each copy runs only if its template exists and
            // overwrites any earlier copy. A missing template is skipped silently and leaves the
            // destination as it was.
            try
            {
                if (!Directory.Exists(Consts.EditPath + @"\BidOpeningList"))
                {
                    Directory.CreateDirectory(Consts.EditPath + @"\BidOpeningList");
                }

                // All templates come from one folder, Consts.GoodsMulPriceTemplatePath.
                string sourceDirectory = Consts.GoodsMulPriceTemplatePath;

                // These properties are reassigned for every table, so after the loop they describe
                // the last table built.
                strMulPriceItemXmlFullPath = Path.Combine(Consts.BidOpeningEditPath, bpti.MulPriceItemXmlFileName);

                strMulPriceHtmlFilePath = Path.Combine(Consts.BidOpeningEditPath, bpti.MulPriceGridHtmlFileName);

                strMulPriceGridXMLFilePath = Path.Combine(Consts.BidOpeningEditPath, bpti.MulPriceGridXMLFileName);

                strMulTotalPriceGridXMLFilePath = Path.Combine(Consts.BidOpeningEditPath, bpti.MulTotalPriceGridXMLFileName);

                strMulPriceDocFilePath = Path.Combine(Consts.BidOpeningEditPath, bpti.MulPriceGridDocFileName);


                string strMulPriceItemXmlPath = Path.Combine(sourceDirectory, "MulPriceFileItem.xml");

                string strMulPriceHtmlFilePathTemp = Path.Combine(sourceDirectory, "MulPrice.htm");

                string strMulPriceGridXMLFilePathTemp = string.Empty;

                // FocusType "00" picks MulPrice.xml, and any other value picks MulPriceNew.xml.
                // UpdateXMLFileMaterial_Summary branches on the same test, writing 13 cells per
                // row for "00" and 14 otherwise, so the two choices belong together.
                if (Consts.FocusType == "00")
                {
                    //铁路集采
                    strMulPriceGridXMLFilePathTemp = Path.Combine(sourceDirectory, @"MulPrice.xml");
                }
                else
                {
                    strMulPriceGridXMLFilePathTemp = Path.Combine(sourceDirectory, @"MulPriceNew.xml");
                }

                string strMulTotalPriceGridXMLFilePathTemp = Path.Combine(sourceDirectory, @"MulTotalPriceGrid.xml");

                string strMulPriceDocFilePathTemp = Path.Combine(sourceDirectory, @"MulPrice.doc");

                // The document, grid XML, HTML, total grid and item XML are copied in that order.
                // A failure part way leaves the earlier copies in place.
                if (File.Exists(strMulPriceDocFilePathTemp))
                {
                    File.Copy(strMulPriceDocFilePathTemp, strMulPriceDocFilePath, true);
                }

                if (File.Exists(strMulPriceGridXMLFilePathTemp))
                {
                    File.Copy(strMulPriceGridXMLFilePathTemp, strMulPriceGridXMLFilePath, true);
                }


                if (File.Exists(strMulPriceHtmlFilePathTemp))
                {
                    File.Copy(strMulPriceHtmlFilePathTemp, strMulPriceHtmlFilePath, true);
                }

                if (File.Exists(strMulTotalPriceGridXMLFilePathTemp))
                {
                    File.Copy(strMulTotalPriceGridXMLFilePathTemp, strMulTotalPriceGridXMLFilePath, true);
                }


                if (File.Exists(strMulPriceItemXmlPath))
                {
                    File.Copy(strMulPriceItemXmlPath, strMulPriceItemXmlFullPath, true);
                }
            }
            catch (Exception ex)
            {
                // A copy error stops the remaining copies for this table. It is logged and passed
                // on, so the caller does not fill or convert the files.
                LogHelper.WriteLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the grid XML for one pack. It deletes every row whose isTitle is "False",
        /// appends one data row per goods item, updates rowCount and saves. It returns without
        /// touching anything when the pack is null or has no goods, and does nothing when the grid
        /// file is absent.
        /// </summary>
        private void UpdateXMLFileMaterial_Summary(PackDetailInfo packDetailInfo, BidPriceTableItemInfo bpti)
        {
            try
            {
                if (packDetailInfo == null
                    || !(packDetailInfo.goodsInfoList.Count > 0))
                {
                    return;
                }

                string sourceDirectory = Consts.GoodsMulPriceTemplatePath;

                // Points the shared property at the grid file under EditPath\BidOpeningList, which
                // is the file loaded and saved below.
                strMulPriceGridXMLFilePath = Path.Combine(Consts.EditPath + @"\BidOpeningList", bpti.MulPriceGridXMLFileName);

                if (File.Exists(strMulPriceGridXMLFilePath))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With XmlResolver set to null, Load does not fetch external resources the
                    // file refers to.
                    xmlDoc.XmlResolver = null;

                    xmlDoc.Load(strMulPriceGridXMLFilePath);

                    // xmlNode walks the root's rows. xmlPrevious keeps the node from which the
                    // walk resumes after a removal.
                    XmlNode xmlNode = xmlDoc.DocumentElement.FirstChild;

                    XmlNode xmlPrevious = xmlDoc.DocumentElement.FirstChild;

                    XmlNode xmlR = null;

                    XmlElement xmle = null;
                    XmlElement xmlD = null;
                    // rowIndex counts the title rows the loop keeps. The serial number sn starts
                    // at 1 and is advanced once per appended row, so sn - 1 ends up equal to the
                    // goods count.
                    int rowIndex = 0;

                    //序号
                    int sn = 1;

                    //总的列数
                    int total = int.Parse(xmlDoc.DocumentElement.Attributes["columnCount"].Value.ToString());

                    // Removes data rows in place. After a removal it resumes from the previous
                    // sibling, whose NextSibling is now the node after the removed one. Otherwise
                    // it continues from the current node's own next sibling. Each row must carry
                    // an isTitle attribute, or the lookup throws. Example: title, data, data,
                    // title leaves two titles and rowIndex 2.
                    while (xmlNode != null)
                    {
                        if (xmlNode.Attributes["isTitle"].Value.ToString().Trim() == "False")
                        {
                            xmlPrevious = xmlNode.PreviousSibling;

                            xmlNode.ParentNode.RemoveChild(xmlNode);
                        }
                        else
                        {
                            ++rowIndex;
                        }
                        xmlNode = xmlPrevious.NextSibling;

                        xmlPrevious = xmlNode;

                    }


                    if (packDetailInfo != null)
                    {
                        // "00" rows have 13 cells: serial number, product name, product number,
                        // quantity, unit, tender quantity, six empty cells, then subjectMatterId
                        // in a hidden 13th cell.
                        if (Consts.FocusType == "00")
                        {
                            //铁路集采
                            foreach (GoodsInfo goodsInfoItem in packDetailInfo.goodsInfoList)
                            {
                                // Appending to the parent of the current last child adds each new
                                // row after all earlier ones, so the rows follow the goods list
                                // order.
                                xmlR = xmlDoc.DocumentElement.LastChild;
                                xmlD = xmlDoc.CreateElement("tr");
                                xmlD.SetAttribute("height", "27");
                                xmlD.SetAttribute("isTitle", "False");
                                xmlD.SetAttribute("rowType", "data");

                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "1");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                // sn++ writes the current number and then advances it, giving 1,
                                // 2, 3 down the goods list.
                                xmle.InnerText = sn++.ToString();
                                xmlD.AppendChild(xmle);

                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "2");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = goodsInfoItem.productName;
                                xmlD.AppendChild(xmle);


                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "3");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = goodsInfoItem.productNo;
                                xmlD.AppendChild(xmle);


                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "4");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = goodsInfoItem.quantity;
                                xmlD.AppendChild(xmle);

                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "5");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = goodsInfoItem.unit;
                                xmlD.AppendChild(xmle);


                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "6");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = goodsInfoItem.tenderQutity;
                                xmlD.AppendChild(xmle);

                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "7");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                // Cells 7 to 12 start empty for "00" rows.
                                xmle.InnerText = string.Empty;
                                xmlD.AppendChild(xmle);

                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "8");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = string.Empty;
                                xmlD.AppendChild(xmle);

                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "9");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = string.Empty;
                                xmlD.AppendChild(xmle);

                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "10");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = string.Empty;
                                xmlD.AppendChild(xmle);


                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "11");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = string.Empty;
                                xmlD.AppendChild(xmle);


                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "12");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = string.Empty;
                                xmlD.AppendChild(xmle);


                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "13");
                                // The hidden cell carries the goods item's subjectMatterId in the
                                // row without showing it as a visible column.
                                xmle.SetAttribute("cellType", "hiddenCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = goodsInfoItem.subjectMatterId;
                                xmlD.AppendChild(xmle);

                                xmlR.ParentNode.AppendChild(xmlD);
                            }
                        }
                        else
                        {
                            //集采二期
                            foreach (GoodsInfo goodsInfoItem in packDetailInfo.goodsInfoList)
                            {
                                // Rows for any other FocusType have 14 cells: serial number,
                                // purchase department, water factory, delivery address, product
                                // name, specs, quantity, once-receive amount, five empty cells,
                                // then subjectMatterId hidden in cell 14.
                                xmlR = xmlDoc.DocumentElement.LastChild;
                                xmlD = xmlDoc.CreateElement("tr");
                                xmlD.SetAttribute("height", "27");
                                xmlD.SetAttribute("isTitle", "False");
                                xmlD.SetAttribute("rowType", "data");

                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "1");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                // Numbering shares the same sn counter as the other branch,
                                // starting at 1.
                                xmle.InnerText = sn++.ToString();
                                xmlD.AppendChild(xmle);

                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "2");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = goodsInfoItem.purchaseDepartName;
                                xmlD.AppendChild(xmle);


                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "3");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = goodsInfoItem.waterFactoryName;
                                xmlD.AppendChild(xmle);


                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "4");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = goodsInfoItem.deliveryAddress;
                                xmlD.AppendChild(xmle);

                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "5");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = goodsInfoItem.productName;
                                xmlD.AppendChild(xmle);


                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "6");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = goodsInfoItem.productSpecs;
                                xmlD.AppendChild(xmle);

                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "7");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = goodsInfoItem.quantity;
                                xmlD.AppendChild(xmle);


                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "8");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = goodsInfoItem.onceReceiveAmount;
                                xmlD.AppendChild(xmle);


                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "9");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                // Cells 9 to 13 start empty in this layout.
                                xmle.InnerText = string.Empty;
                                xmlD.AppendChild(xmle);


                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "10");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = string.Empty;
                                xmlD.AppendChild(xmle);


                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "11");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = string.Empty;
                                xmlD.AppendChild(xmle);


                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "12");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = string.Empty;
                                xmlD.AppendChild(xmle);


                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "13");
                                xmle.SetAttribute("cellType", "defaultCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = string.Empty;
                                xmlD.AppendChild(xmle);

                                xmle = xmlDoc.CreateElement("td");
                                xmle.SetAttribute("rowspan", "1");
                                xmle.SetAttribute("colspan", "1");
                                xmle.SetAttribute("realCol", "14");
                                // The hidden cell sits at realCol 14 here, one column later than
                                // in the "00" layout.
                                xmle.SetAttribute("cellType", "hiddenCell");
                                xmle.SetAttribute("style", "text-align:center");
                                xmle.InnerText = goodsInfoItem.subjectMatterId;
                                xmlD.AppendChild(xmle);

                                // Each row is appended after the current last row, preserving
                                // goods order.
                                xmlR.ParentNode.AppendChild(xmlD);
                            }
                        }
                    }

                    // Example: two title rows kept and three goods appended give sn = 4, so
                    // rowCount = 2 + 4 - 1 = 5.
                    rowIndex = rowIndex + sn - 1;
                    xmlDoc.DocumentElement.Attributes["rowCount"].Value = rowIndex.ToString();
                    ((XmlElement)xmlDoc.DocumentElement.ChildNodes[0]).SetAttribute("isCanFillRow", "false");
                    // The save writes the new rows, the rowCount value and the isCanFillRow
                    // "false" flag on the first row over the file that was loaded.
                    xmlDoc.Save(strMulPriceGridXMLFilePath);
                }
            }
            catch (Exception ex)
            {
                // A parse or save error leaves the grid file as copied from the template. The
                // error is logged and passed on, so the table is not flagged as built.
                LogHelper.WriteLog(ex.Message);
                throw;
            }
        }
    }

    /// <summary>
    /// Platform setup that only sets flags: budget, bid bond and evaluation point sections are off,
    /// and the single and multi-pack bid opening setting is read from app settings.
    /// </summary>
    public class MELNEVIKServiceProjectBasicInfo : IProjectBasicInfo
    {
        public MELNEVIKServiceProjectBasicInfo()
        {
            Consts.PlatformFormType = PlatformType.MELNEVIK;
            _isShowBidBudget = false;
            _isShowBidBond = false;
            _isShowEvalPoint = false;
            // The value is read once, when the object is constructed, and stored in static Consts
            // for later readers.
            Consts.IsShowSingleAndMulBidOpening = BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
        }
    }

    /// <summary>
    /// 从范本读取数据项的构造器
    /// </summary>
    public class GetDataItemListByBiddingTemplate : ProjectInfoBuilderBase
    {

        /// <summary>
        /// Matches the literal date placeholder text. IgnoreCase lets the letter case of the year,
        /// month and day letters vary.
        /// </summary>
        private System.Text.RegularExpressions.Regex dateFormatRegex = new System.Text.RegularExpressions.Regex(@"YYYY年MM月DD日", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        /// <summary>
        /// Matches the literal date-and-time placeholder text. Because of IgnoreCase, the month and
        /// minute letters match in either case.
        /// </summary>
        private System.Text.RegularExpressions.Regex datetimeFormatRegex = new System.Text.RegularExpressions.Regex(@"YYYY年MM月DD日 HH时mm分", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        /// <summary>
        /// Holds the schema text of the most recent chapter document read, and is overwritten for
        /// each document.
        /// </summary>
        private string schema = string.Empty;

        /// <summary>
        /// Builds SchemaDataItemList from scratch. For each Word chapter whose file exists and
        /// carries the "gxe" bookmark, it reads the schema, deserializes it into items, and keeps
        /// each item whose id is also a bookmark in that document, skipping packName and ids
        /// already collected. The first document to supply an id wins, so chapter order decides
        /// which definition is kept.
        /// </summary>
        public override void GetDateItemStructure()
        {
            try
            {
                // A fresh list each call keeps repeated calls from accumulating items.
                SchemaDataItemList = new DataItemList();
                ChapterList chapterList = FrmMainControl.Manager.GetChapterDataFromNavigationFile();

                if (!(chapterList != null
                   && chapterList.ChapterItems != null
                    && chapterList.ChapterItems.Count > 0))
                {
                    // A missing chapter list leaves SchemaDataItemList empty, so GetDataItemValues
                    // adds no template items.
                    LogHelper.WriteLog(string.Format("获取该范本数据项失败，失败原因：获取章节信息失败"));

                    return;
                }

                foreach (ChapterItem chapterItem in chapterList.ChapterItems)
                {
                    // Any chapter type containing "doc" in any letter case, docx included, is
                    // treated as a Word file.
                    if (chapterItem.ChapterType.ToLower().Contains("doc")
                        || chapterItem.ChapterType.ToLower().Contains("docx"))
                    {
                        string filePath = Path.Combine(Consts.EditPath, chapterItem.FilePath);

                        if (!File.Exists(filePath))
                        {
                            continue;
                        }
                        string schema = string.Empty;

                        // A document without the "gxe" bookmark holds no schema, and one whose
                        // schema comes back empty is skipped too.
                        if (AsposeWordEx.IsExistBookMarkById(filePath, ("gxe")))
                        {
                            // Assigns the field, not the local declared above, so the field
                            // carries the schema to the deserialize call.
                            this.schema = FrmMainControl.Manager.GetDataItemSchema(filePath);

                            if (string.IsNullOrEmpty(this.schema))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }

                        // A schema that yields no items moves on to the next chapter.
                        DataItemList tmplDataItemList = FrmMainControl.Manager.XmlSerializer(this.schema);

                        if (tmplDataItemList == null
                            || !(tmplDataItemList.ItemList.Count > 0))
                        {
                            continue;
                        }

                        // The document is opened once and reused for every bookmark check in the
                        // loop below.
                        Aspose.Words.Document document = new Aspose.Words.Document(filePath);

                        foreach (DataItem fileItem in tmplDataItemList.ItemList)
                        {
                            // packName is never collected from templates, even when it is
                            // bookmarked.
                            if (fileItem.DataItemId == "packName")
                            {
                                continue;
                            }

                            // Items declared in the schema but not bookmarked in this document are
                            // left out.
                            if (!AsposeWordEx.IsExistBookMarkById(document, fileItem.DataItemId))
                            {
                                continue;
                            }

                            // Linear search by id keeps ids unique across all chapters.
                            bool existItem = SchemaDataItemList.ItemList.Exists(delegate (DataItem findObject)
                            {
                                if (findObject.DataItemId == fileItem.DataItemId)
                                {
                                    return true;
                                }
                                return false;
                            });

                            if (!existItem)
                            {
                                SchemaDataItemList.ItemList.Add(fileItem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and SchemaDataItemList keeps whatever was collected before
                // the failure.
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Merges template items into the platform list taken from
        /// FrmMainControl.Manager.DataItemList. It relies on GetDateItemStructure having filled
        /// SchemaDataItemList first. It logs and returns null when the platform list is null or
        /// empty.
        /// </summary>
        public override DataItemList GetDataItemValues()
        {
            _dataItemList = FrmMainControl.Manager.DataItemList;

            if (!(_dataItemList != null
                && _dataItemList.ItemList.Count > 0))
            {
                LogHelper.WriteLog(">>>当前进度：异常，从平台获取数据项失败");
                return null;
            }

            // 更新可见和不可见数据项
            for (int i = 0; i < _dataItemList.ItemList.Count; i++)
            {
                // tenderNo takes Consts.TenderNo when that is set and keeps its value otherwise.
                // tenderName is left untouched. Every other item is hidden first, so only items
                // named by the template are shown again below.
                if (_dataItemList.ItemList[i].DataItemId == "tenderNo")
                {
                    if (!string.IsNullOrEmpty(Consts.TenderNo))
                    {
                        _dataItemList.ItemList[i].DataItemValue = Consts.TenderNo;
                    }
                }
                else if (_dataItemList.ItemList[i].DataItemId == "tenderName")
                {
                    continue;
                }
                else
                {
                    _dataItemList.ItemList[i].DataItemIsVisible = "N";
                }
            }
            //增加范本数据项
            for (int i = 0; i < SchemaDataItemList.ItemList.Count; i++)
            {
                // Matching platform items become visible and take the template's type. Template
                // items not on the platform list are added visible and editable. Example: template
                // ids tenderNo and bidDate with platform ids tenderNo and bidder leave tenderNo
                // visible, bidder hidden, and bidDate added.
                bool exsit = _dataItemList.ItemList.Exists(delegate (DataItem Item)
                {
                    if (Item.DataItemId == SchemaDataItemList.ItemList[i].DataItemId)
                    {
                        Item.DataItemIsVisible = "Y";

                        Item.DataItemType = SchemaDataItemList.ItemList[i].DataItemType;

                        // A value that is empty or only whitespace unlocks the item for editing. A
                        // filled value keeps its read-only setting.
                        if (string.IsNullOrEmpty(Item.DataItemValue.Trim()))
                        {
                            Item.DataItemReadOnly = "false";
                        }

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                });

                if (!exsit)
                {
                    SchemaDataItemList.ItemList[i].DataItemIsVisible = "Y";
                    SchemaDataItemList.ItemList[i].DataItemReadOnly = "false";
                    // The added object is the same instance held in SchemaDataItemList, so the
                    // visibility and read-only changes show in both lists.
                    _dataItemList.ItemList.Add(SchemaDataItemList.ItemList[i]);
                }
            }

            return _dataItemList;
        }
    }

    /// <summary>
    /// 离线制作时的构造器
    /// </summary>
    public class ProjectInfoBuilderByOffLine : ProjectInfoBuilderBase
    {
        /// <summary>
        /// Set by GetDateItemStructure and read by GetDataItemValues, so GetDateItemStructure must
        /// run first.
        /// </summary>
        private string dataItemFileFullNameTmp = string.Empty;

        public override void GetDateItemStructure()
        {
            // Offline values live in DataItems.xml under EditPath. On first use that file is
            // seeded from BaseDataItems_WELRITEC.xml in the template Data folder. A failed copy or
            // load is not caught here.
            dataItemFileFullNameTmp = Path.Combine(Consts.EditPath, "DataItems.xml");
            //文件不存在
            if (!File.Exists(dataItemFileFullNameTmp))
            {
                string baseDataItemFileFullNameTmp = Path.Combine(Path.Combine(BaseLibrary.Application.GetZBGJTemplatePath(), "Data"),
                                                                  "BaseDataItems_WELRITEC.xml");
                LogHelper.WriteLog(baseDataItemFileFullNameTmp);
                // The copy overwrites, and any failure here or in the load below propagates to the
                // caller.
                File.Copy(baseDataItemFileFullNameTmp, dataItemFileFullNameTmp, true);
                _dataItemList = GetDateItem(dataItemFileFullNameTmp);
                // 显示默认的数据项
                foreach (var dataItemModel in _dataItemList.ItemList)
                {
                    if (dataItemModel.DataItemId == "tenderNo" || dataItemModel.DataItemId == "tenderName")
                    {
                        dataItemModel.DataItemIsVisible = "Y";
                    }
                    else
                    {
                        dataItemModel.DataItemIsVisible = "Y";
                    }
                }
            }
            else
            {
                // An existing file is read as it is, keeping the visibility flags stored in it.
                _dataItemList = GetDateItem(dataItemFileFullNameTmp);
            }
        }

        /// <summary>
        /// Rereads DataItems.xml on each call, so values saved to it since the last read are picked
        /// up, and makes every item visible. If the file is gone, it returns the list already held
        /// from the earlier call.
        /// </summary>
        public override DataItemList GetDataItemValues()
        {
            LogHelper.WriteLog(">>>当前进度：开始处理离线项目数据信息");
            //文件存在
            if (File.Exists(dataItemFileFullNameTmp))
            {
                _dataItemList = GetDateItem(dataItemFileFullNameTmp);
                // 显示默认的数据项
                foreach (var dataItemModel in _dataItemList.ItemList)
                {
                    if (dataItemModel.DataItemId == "tenderNo" || dataItemModel.DataItemId == "tenderName")
                    {
                        dataItemModel.DataItemIsVisible = "Y";
                    }
                    else
                    {
                        dataItemModel.DataItemIsVisible = "Y";
                    }
                }
            }
            // The success message is logged whether or not the file existed.
            LogHelper.WriteLog(">>>>当前进度：读取本地数据项成功");
            return _dataItemList;
        }
    }
}
