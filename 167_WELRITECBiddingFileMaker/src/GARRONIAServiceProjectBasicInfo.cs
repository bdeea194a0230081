/*
 * Configures global platform settings when constructed, and builds bid-opening price tables from
 * goods lists fetched through FrmMainControl.Manager. For each price-table entry not yet loaded,
 * the main method picks the matching pack detail and copies the template files into the
 * BidOpeningList folder under Consts.EditPath. It then rebuilds the grid XML's data rows from the
 * goods list and has the manager turn that XML into Word content, insert it into the entry's
 * document and refresh its data items, before converting the document to HTML. Finished entries
 * are marked and the whole table list is serialized to BidPriceTableIndex.xml. Both helpers share
 * the path properties at the end of the class, and they log and rethrow errors so that the main
 * method's catch ends the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Comm.Library;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingService.Model;
using Kingsoft.Office.Interop.Wpsapi;
using WELRITEC.BidPriceLibrary.Model;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// Platform-specific setup for GARRONIA. It builds one bid-opening price table per package from
    /// the fetched goods lists.
    /// </summary>
    public class GARRONIAServiceProjectBasicInfo : IProjectBasicInfo
    {

        /// <summary>
        /// Writes to static Consts as well as to instance flags, so creating an instance changes
        /// settings that other code reads globally.
        /// </summary>
        public GARRONIAServiceProjectBasicInfo()
        {
            Consts.PlatformFormType = PlatformType.GARRONIA;
            Consts.ApplicationName = "示例平台招标文件制作";
            // Turns off the bill, budget and bond sections for this platform; only the bid-opening
            // flag is left to the base state.
            _isShowBILL = false;
            _isShowBidBudget = false;
            _isShowBidBond = false;
            // Reads the single/multiple bid-opening switch from the application settings each time
            // an instance is created.
            Consts.IsShowSingleAndMulBidOpening = SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();


        }

        /// <summary>
        /// Runs only when bid opening is shown and pack details can be fetched. Any exception,
        /// including those the helpers rethrow, is logged and swallowed here, so the index file is
        /// saved only if the loop finishes.
        /// </summary>
        public override void AddSubjectItemPriceTable()
        {
            try
            {
                if (!this._isShowBidOpening)
                {
                    return;
                }
                List<PackDetailInfo> lstMaterialInfo = null;

                // Pack details are requested only when a token exists; without one the list stays
                // null and the method returns at the next check.
                if (!string.IsNullOrEmpty(Consts.AccessToken))
                {
                    lstMaterialInfo = FrmMainControl.Manager.GetMattersByPackIds();
                }

                if (lstMaterialInfo == null || lstMaterialInfo.Count <= 0)
                {
                    return;
                }

                // The index file sits directly under the edit path, while the generated tables go
                // into its BidOpeningList subfolder.
                string strXFilePath = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");

                //部分服务平台采用xml文件方式
                if (FrmMainControl.Manager._bidPriceTableInfoList != null && FrmMainControl.Manager._bidPriceTableInfoList.ItemList != null && FrmMainControl.Manager._bidPriceTableInfoList.ItemList.Count > 0)
                {
                    foreach (BidPriceTableItemInfo bpti in FrmMainControl.Manager._bidPriceTableInfoList.ItemList)
                    {
                       
                        // "02" marks an entry as already generated, so repeated calls process only
                        // entries that are still pending.
                        if (bpti.HasLoadingData == "02")
                        {
                            continue;
                        }
                        // The table type is set even when no matching pack is found below, and it
                        // is saved with the rest of the list.
                        bpti.PriceTableType = "02";

                        PackDetailInfo material = null;

                        bool bExist = false;

                        // A non-packaged project always uses the first pack detail, whatever
                        // PackId the entry carries.
                        if (!Consts.IsPack)
                        {
                            // 非分包工程只查找该工程的第一个分包标段
                            material = lstMaterialInfo[0];
                            bExist = true;
                        }
                        else
                        {
                            // Exists stops at the first match, so the lambda captures the first
                            // pack detail with an equal PackId; with duplicate PackIds later ones
                            // are ignored.
                            bExist = lstMaterialInfo.Exists(packDetailInfoItem =>
                                                             {
                                                                 if (bpti.PackId == packDetailInfoItem.PackId)
                                                                 {
                                                                     material = packDetailInfoItem;
                                                                     return true;
                                                                 }
                                                                 return false;
                                                             });
                        }

                        if (bExist)
                        {
                            //1.1、复制必须的文件到项目编辑目录，以保证格式
                            CopyNecessaryFilesToTemp(bpti);

                            //1.2、更新问题清单，根据物资汇总表中的货物清单生成
                            UpdateXMLFileMaterial_Summary(material,bpti);
                            // Needs the grid XML filled by the previous step; the manager renders
                            // it into the grid Word document that the insert step reads.
                            FrmMainControl.Manager.ConvertMulGridFromXMLToWord(bpti.MulPriceGridXMLFileName,bpti.MulTotalPriceGridXMLFileName, bpti.MulPriceGridHtmlFileName,bpti.MulPriceGridDocFileName);
                            // 1.3、将数据填充进对应开标一览表文件
                            string strAddMulDocPath = Path.Combine(Consts.EditPath + "\\BidOpeningList", bpti.PriceTableDocFileName);
                            FrmMainControl.Manager.InsertMulTableToDoc(strAddMulDocPath, bpti.MulPriceGridDocFileName, bpti.MulPriceGridXMLFileName, bpti.MulTotalPriceGridXMLFileName, bpti.MulPriceGridHtmlFileName);
                            // An empty DataItemList is passed, so only values the manager reads
                            // from the item XML file can reach the document.
                            DataItemList dataItems = new DataItemList();
                            FrmMainControl.Manager.UpdateMulPriceDataItemInDocFile(strAddMulDocPath, dataItems, bpti.MulPriceItemXmlFileName);

                            //生成开标一览表HTML文件(必须开标一览表生成完后才能生成此Html文件)
                            string strPriceTableDocPath = Path.Combine(Consts.EditPath + "\\BidOpeningList", bpti.PriceTableDocFileName);
                            string strPriceTableHtmlPath = Path.Combine(Consts.EditPath + "\\BidOpeningList", bpti.PriceTableHtmlFileName);
                            // Conversion reads the finished Word table, so it must follow the
                            // insert and data-item steps above.
                            Factory.Manager.CreateWordAndPdfHelper().WordToHtml(strPriceTableDocPath, strPriceTableHtmlPath);

                            //使之可生成HTML文件
                            bpti.HasLoadingData = "02";
                        }
                    }

                    // Saves every entry, including skipped and unmatched ones, so their
                    // HasLoadingData and PriceTableType survive to the next run.
                    Comm.Library.XML.XmlSerializerHelper.SerializerToFile(FrmMainControl.Manager._bidPriceTableInfoList, strXFilePath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Copies five template files into BidOpeningList under the entry's own file names and
        /// records the destination paths in the properties. A template that is missing is skipped
        /// without error; copies overwrite existing files.
        /// </summary>
        private void CopyNecessaryFilesToTemp(BidPriceTableItemInfo bpti)
        {
            try
            {
                // The later copies and the grid-XML update write into this folder, so it has to
                // exist first.
                if (!Directory.Exists(Consts.EditPath + "\\BidOpeningList"))
                {                
                    Directory.CreateDirectory(Consts.EditPath + "\\BidOpeningList");
                }

                string sourcePath = Consts.GoodsMulPriceTemplatePath;

                // These properties are overwritten for each entry, so they always describe the
                // entry handled most recently.
                this.strMulPriceItemXmlFullPath = Path.Combine(Consts.EditPath + "\\BidOpeningList", bpti.MulPriceItemXmlFileName);
                this.strMulPriceHtmlFilePath = Path.Combine(Consts.EditPath + "\\BidOpeningList", bpti.MulPriceGridHtmlFileName);
                this.strMulPriceGridXMLFilePath = Path.Combine(Consts.EditPath + "\\BidOpeningList", bpti.MulPriceGridXMLFileName);
                this.strMulTotalPriceGridXMLFilePath = Path.Combine(Consts.EditPath + "\\BidOpeningList", bpti.MulTotalPriceGridXMLFileName);
                this.strMulPriceDocFilePath = Path.Combine(Consts.EditPath + "\\BidOpeningList", bpti.MulPriceGridDocFileName);

                string sourceMulPriceItemXmlFullPath = Path.Combine(sourcePath, "MulPriceFileItem.xml");
                string sourceMulPriceHtmlFilePath = Path.Combine(sourcePath, "MulPrice.htm");
                string sourceMulPriceGridXMLFilePath = Path.Combine(sourcePath, "MulPrice.xml");
                string sourceMulTotalPriceGridXMLFilePath = Path.Combine(sourcePath, "MulTotalPriceGrid.xml");
                string sourceMulPriceDocFilePath = Path.Combine(sourcePath, "MulPrice.doc");

                if (File.Exists(sourceMulPriceDocFilePath))
                {
                    File.Copy(sourceMulPriceDocFilePath, strMulPriceDocFilePath, true);
                }

                if (File.Exists(sourceMulPriceGridXMLFilePath))
                {
                    File.Copy(sourceMulPriceGridXMLFilePath, strMulPriceGridXMLFilePath, true);
                }

                if (File.Exists(sourceMulPriceHtmlFilePath))
                {
                    File.Copy(sourceMulPriceHtmlFilePath, strMulPriceHtmlFilePath, true);
                }

                if (File.Exists(sourceMulTotalPriceGridXMLFilePath))
                {
                    File.Copy(sourceMulTotalPriceGridXMLFilePath, strMulTotalPriceGridXMLFilePath, true);
                }

                if (File.Exists(sourceMulPriceItemXmlFullPath))
                {
                    File.Copy(sourceMulPriceItemXmlFullPath, strMulPriceItemXmlFullPath, true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // Rethrown so that AddSubjectItemPriceTable stops processing and does not mark the
                // entry as loaded.
                throw;
            }
        }
        /// <param name="material">标段最新基本信息</param>
        /// <param name="bpti">已有开标一览表XML格式</param>
        private void UpdateXMLFileMaterial_Summary(PackDetailInfo material, BidPriceTableItemInfo bpti)
        {
            // Replaces every non-title row of the grid XML with one generated row per goods item
            // and updates the table's rowCount. Nothing happens when the material has no goods or
            // the grid file does not exist.
            try
            {
                if (material == null || !(material.goodsInfoList.Count > 0))
                {
                    return;
                }
             
                // Recomputed here so the method does not depend on CopyNecessaryFilesToTemp having
                // set the property.
                this.strMulPriceGridXMLFilePath = Path.Combine(Consts.EditPath + "\\BidOpeningList", bpti.MulPriceGridXMLFileName);
                if (File.Exists(strMulPriceGridXMLFilePath))
                {
                    XmlDocument myXmlDoc = new XmlDocument();
                    myXmlDoc.Load(strMulPriceGridXMLFilePath);
                    XmlNode xnRow = myXmlDoc.DocumentElement.FirstChild;
                    XmlNode xnRowPrevious = myXmlDoc.DocumentElement.FirstChild;
                    XmlNode rootNode = null;
                    XmlElement rowElement = null;
                    XmlElement tdElement = null;
                    int rowCount = 0;//实际数据过行数
                    int colIndex = 1;//序号列的值
                    int columnCount = int.Parse(myXmlDoc.DocumentElement.Attributes["columnCount"].Value.ToString());
                    // 1 删除模版中非title的行  
                    while (xnRow != null)
                    {
                        // Every row element must carry an isTitle attribute; rows whose value is
                        // exactly "False" after trimming are removed, and all others count as
                        // title rows.
                        if (xnRow.Attributes["isTitle"].Value.ToString().Trim() == "False")
                        {
                            // A removed node loses its NextSibling, so the walk remembers the node
                            // before it and continues from that node's new next sibling.
                            xnRowPrevious = xnRow.PreviousSibling;
                            xnRow.ParentNode.RemoveChild(xnRow);
                        }
                        else
                        {
                            rowCount++;
                        }
                        // After a removal this resumes at the node that followed the removed row;
                        // after a title row xnRowPrevious is still the current row, so it simply
                        // advances.
                        xnRow = xnRowPrevious.NextSibling;
                        xnRowPrevious = xnRow;

                    }

                    //2、插入数据行
                    if (material != null)
                    {
                        // Rows are appended in the goods list's order, and colIndex numbers them
                        // 1, 2, 3 in the first cell.
                        foreach (GoodsInfo goodsInfo in material.goodsInfoList)
                        {
                            // The new row is appended to the parent of the current last child,
                            // which places it after the rows already present.
                            rootNode = myXmlDoc.DocumentElement.LastChild;

                            rowElement = myXmlDoc.CreateElement("tr");
                            rowElement.SetAttribute("height", "27");
                            rowElement.SetAttribute("isTitle", "False");
                            rowElement.SetAttribute("rowType", "data");

                            tdElement = myXmlDoc.CreateElement("td");
                            tdElement.SetAttribute("rowspan", "1");
                            tdElement.SetAttribute("colspan", "1");
                            tdElement.SetAttribute("realCol", "1");
                            tdElement.SetAttribute("cellType", "defaultCell");
                            tdElement.SetAttribute("style", "text-align:center");
                            tdElement.InnerText = (colIndex++).ToString();
                            rowElement.AppendChild(tdElement);

                            tdElement = myXmlDoc.CreateElement("td");
                            tdElement.SetAttribute("rowspan", "1");
                            tdElement.SetAttribute("colspan", "1");
                            tdElement.SetAttribute("realCol", "2");
                            tdElement.SetAttribute("cellType", "defaultCell");
                            tdElement.SetAttribute("style", "text-align:center");
                            tdElement.InnerText = goodsInfo.productName;
                            rowElement.AppendChild(tdElement);

                            tdElement = myXmlDoc.CreateElement("td");
                            tdElement.SetAttribute("rowspan", "1");
                            tdElement.SetAttribute("colspan", "1");
                            tdElement.SetAttribute("realCol", "3");
                            tdElement.SetAttribute("cellType", "defaultCell");
                            tdElement.SetAttribute("style", "text-align:center");
                            tdElement.InnerText = goodsInfo.productNo;
                            rowElement.AppendChild(tdElement);

                            // realCol jumps from 3 to 6 here and later from 12 to 14, so data rows
                            // have no cells for columns 4, 5 and 13.
                            tdElement = myXmlDoc.CreateElement("td");
                            tdElement.SetAttribute("rowspan", "1");
                            tdElement.SetAttribute("colspan", "1");
                            tdElement.SetAttribute("realCol", "6");
                            tdElement.SetAttribute("cellType", "defaultCell");
                            tdElement.SetAttribute("style", "text-align:center");
                            tdElement.InnerText = goodsInfo.unit;
                            rowElement.AppendChild(tdElement);

                            tdElement = myXmlDoc.CreateElement("td");
                            tdElement.SetAttribute("rowspan", "1");
                            tdElement.SetAttribute("colspan", "1");
                            tdElement.SetAttribute("realCol", "7");
                            tdElement.SetAttribute("cellType", "defaultCell");
                            tdElement.SetAttribute("style", "text-align:center");
                            tdElement.InnerText = goodsInfo.tenderQutity;
                            rowElement.AppendChild(tdElement);

                            tdElement = myXmlDoc.CreateElement("td");
                            tdElement.SetAttribute("rowspan", "1");
                            tdElement.SetAttribute("colspan", "1");
                            tdElement.SetAttribute("realCol", "8");
                            tdElement.SetAttribute("cellType", "defaultCell");
                            tdElement.SetAttribute("style", "text-align:center");
                            // The six trailing cells are created empty for the bidder to fill in.
                            tdElement.InnerText = string.Empty;
                            rowElement.AppendChild(tdElement);

                            tdElement = myXmlDoc.CreateElement("td");
                            tdElement.SetAttribute("rowspan", "1");
                            tdElement.SetAttribute("colspan", "1");
                            tdElement.SetAttribute("realCol", "9");
                            tdElement.SetAttribute("cellType", "defaultCell");
                            tdElement.SetAttribute("style", "text-align:center");
                            tdElement.InnerText = string.Empty;
                            rowElement.AppendChild(tdElement);

                            tdElement = myXmlDoc.CreateElement("td");
                            tdElement.SetAttribute("rowspan", "1");
                            tdElement.SetAttribute("colspan", "1");
                            tdElement.SetAttribute("realCol", "10");
                            tdElement.SetAttribute("cellType", "defaultCell");
                            tdElement.SetAttribute("style", "text-align:center");
                            tdElement.InnerText = string.Empty;
                            rowElement.AppendChild(tdElement);


                            tdElement = myXmlDoc.CreateElement("td");
                            tdElement.SetAttribute("rowspan", "1");
                            tdElement.SetAttribute("colspan", "1");
                            tdElement.SetAttribute("realCol", "11");
                            tdElement.SetAttribute("cellType", "defaultCell");
                            tdElement.SetAttribute("style", "text-align:center");
                            tdElement.InnerText = string.Empty;
                            rowElement.AppendChild(tdElement);

                            tdElement = myXmlDoc.CreateElement("td");
                            tdElement.SetAttribute("rowspan", "1");
                            tdElement.SetAttribute("colspan", "1");
                            tdElement.SetAttribute("realCol", "12");
                            tdElement.SetAttribute("cellType", "defaultCell");
                            tdElement.SetAttribute("style", "text-align:center");
                            tdElement.InnerText = string.Empty;
                            rowElement.AppendChild(tdElement);

                            tdElement = myXmlDoc.CreateElement("td");
                            tdElement.SetAttribute("rowspan", "1");
                            tdElement.SetAttribute("colspan", "1");
                            tdElement.SetAttribute("realCol", "14");
                            tdElement.SetAttribute("cellType", "defaultCell");
                            tdElement.SetAttribute("style", "text-align:center");
                            tdElement.InnerText = string.Empty;
                            rowElement.AppendChild(tdElement);

                            rootNode.ParentNode.AppendChild(rowElement);

                        }
                    }
                    // colIndex ends one past the number of goods. Example: 2 title rows and 3
                    // goods leave colIndex at 4, giving rowCount 2 + 4 - 1 = 5.
                    rowCount = rowCount + colIndex - 1;
                    // The root element must already have a rowCount attribute, since only its
                    // value is replaced here.
                    myXmlDoc.DocumentElement.Attributes["rowCount"].Value = rowCount.ToString();
                    ((XmlElement)myXmlDoc.DocumentElement.ChildNodes[0]).SetAttribute("isCanFillRow", "false");
                    myXmlDoc.Save(strMulPriceGridXMLFilePath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // Rethrown so that the caller skips the Word and HTML steps for this entry.
                throw;
            }
        }

        /// <summary>
        /// Full path of the item XML copy under BidOpeningList, set by CopyNecessaryFilesToTemp.
        /// </summary>
        public string strMulPriceItemXmlFullPath { get; set; }

        public string strMulPriceHtmlFilePath { get; set; }

        /// <summary>
        /// Full path of the grid XML that both helpers set and that UpdateXMLFileMaterial_Summary
        /// loads and saves.
        /// </summary>
        public string strMulPriceGridXMLFilePath { get; set; }

        public string strMulTotalPriceGridXMLFilePath { get; set; }

        public string strMulPriceDocFilePath { get; set; }
    }
}
