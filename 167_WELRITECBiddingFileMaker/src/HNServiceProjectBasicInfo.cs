/*
 * Builds the itemized price table for the HN platform. For each pack it fills a copy of the
 * MulPrice.xml grid template with one data row per goods item, records in
 * ItemizedPriceTableIndex.xml whether each pack got a grid, and makes sure the tender structure
 * has an itemized price table chapter. AddSubjectItemPriceTable drives the flow and calls
 * UpdateXMLFileMaterial_Summary for each matching pack detail that has goods. The grid path is
 * kept in a shared property, and the constructor writes process-wide Consts values before any of
 * this runs.
 */
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.Bill.HB;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.BiddingService.Model;
using WELRITEC.BidOpeningList;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.Res.Language;
using WELRITEC.TenderStructure.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// Consts is written through its type name, so the constructor's settings are shared by all
    /// code that reads Consts and are not held per instance.
    /// </summary>
    public class HNServiceProjectBasicInfo : IProjectBasicInfo
    {
        /// <summary>
        /// Creating an instance is what selects the HN platform type and application name for the
        /// rest of the program.
        /// </summary>
        public HNServiceProjectBasicInfo()
        {
            Consts.PlatformFormType = PlatformType.HN;
            Consts.ApplicationName = "示例集团招标文件";
            // Read from the application settings at construction time.
            Consts.IsShowSingleAndMulBidOpening = SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
            _isShowBILL = false;
        }
        /// <summary>
        /// Runs only with an access token; without one, packDetailInfoList stays null and the
        /// method returns before writing anything. Every exception inside is logged and swallowed,
        /// so callers never see a failure. A failure partway through can leave the index written
        /// while the chapter list is unchanged.
        /// </summary>
        public override void AddSubjectItemPriceTable()
        {
            try
            {
                List<PackDetailInfo> packDetailInfoList = null;
                BidPriceTableInfoList itemList = new BidPriceTableInfoList();
                if (!string.IsNullOrEmpty(Consts.AccessToken))
                {
                    // Pack details, each carrying its goods list, for the current packs; a null
                    // result also ends the method with nothing written.
                    packDetailInfoList = FrmMainControl.Manager.GetMattersByPackIds();
                }
                if (packDetailInfoList == null)
                {
                    return;
                }
                //  新生成文件：
                foreach (var packInfo in FrmMainControl.Manager.PackList)
                {
                    // One index entry is made for each pack in PackList, whether or not it has
                    // goods. HasLoadingData starts at "00" and changes only after a grid is
                    // written.
                    var item = new BidPriceTableItemInfo()
                    {
                        PackId = packInfo.PackId,
                        //增加替换字符串，：金额单位
                        PriceUnit = "01",
                        PriceTableType = "02",
                        IsContainsTotal = "false",
                        SubjectItemPriceTableType = null,
                        SubjectPriceTableType = null,
                        HasLoadingData = "00",
                        Name = null,
                        PackCode = null,
                        PackName = null,
                        SubjectSubItem = null,
                        TableName = null
                    };
                    // Every detail is checked against the pack. If two details share a PackId, the
                    // grid file is rebuilt for each, and the last one's outcome stands.
                    foreach (PackDetailInfo packDetailInfoItem in packDetailInfoList)
                    {
                        // A detail without a PackId cannot match any pack, so it is skipped.
                        if (string.IsNullOrEmpty(packDetailInfoItem.PackId))
                        {
                            continue;
                        }
                        if (packInfo.PackId == packDetailInfoItem.PackId)
                        {
                            // A pack with no goods gets no grid file and keeps "00".
                            if (packDetailInfoItem.goodsInfoList != null && packDetailInfoItem.goodsInfoList.Count > 0)
                            {
                                // HasLoadingData becomes "01" only when the grid was written; the
                                // callee logs and rethrows its errors.
                                try
                                {
                                    UpdateXMLFileMaterial_Summary(packDetailInfoItem);//生成分项报价表 xml 文件
                                    item.HasLoadingData = "01";
                                }
                                catch (Exception)
                                {
                                    item.HasLoadingData = "00";
                                }
                            }
                        }
                    }
                    itemList.ItemList.Add(item);
                }
                // The list is non-empty only when PackList had at least one pack; with none,
                // neither the index nor the chapter list is touched.
                if (itemList.ItemList != null && itemList.ItemList.Count > 0)
                {
                    string bidPriceTableIndexFilePath = Path.Combine(Consts.EditPath, "ItemizedPriceTableIndex.xml");
                    // Overwrites the index with entries for the current packs only.
                    XmlSerializerHelper.SerializerToFile(itemList, bidPriceTableIndexFilePath);
                    //  更新目录，增加分项报价表
                    //  结构文件：
                    string tenderFilePath = Path.Combine(Consts.EditPath, @"Chapters\TenderStruct.xml");
                    // When the structure file is missing, the index written above stays, but no
                    // chapter is added.
                    if (!File.Exists(tenderFilePath))
                    {
                        LogHelper.WriteLog("投标文档结构文件不存在");
                        return;
                    }
                    ChapterList chapterList = XmlSerializerHelper.DeserializerFromFile<ChapterList>(tenderFilePath, ChapterList.XMlListRootName);
                    if (chapterList == null || chapterList.ChapterItems == null || chapterList.ChapterItems.Count <= 0)
                    {
                        LogHelper.WriteLog("投标文档结构数据项不存在");
                        return;
                    }
                    // The deserialized list is written straight back before the chapter search, so
                    // the file is re-saved in the serializer's format even if no chapter change
                    // follows.
                    XmlSerializerHelper.SerializerToFile(chapterList, ChapterList.XMlListRootName, tenderFilePath);

                    List<ChapterItem> ChapterItemList = new List<ChapterItem>();
                    // 3.ToString("00") yields "03", so this selects chapters whose ChapterType is
                    // "03"; only the first of them receives the sub-item.
                    ChapterItemList = chapterList.ChapterItems.FindAll(x => x.ChapterType == 3.ToString("00"));
                    if (ChapterItemList != null && ChapterItemList.Count > 0)
                    {
                        // The match ignores case, so an existing "itemizedpricetable" entry is
                        // updated rather than duplicated.
                        ChapterItem child = ChapterItemList[0].SubItemList.Find(x => x.RelChapterType.ToLower() == "ItemizedPriceTable".ToLower());
                        if (child == null)
                        {
                            child = new ChapterItem()
                            {
                                RelChapterType = "ItemizedPriceTable",
                                Title = "分项报价表",
                                Name = "分项报价表",
                                IsNeedResponse = "Y",
                                id = Guid.NewGuid().ToString("N"),
                                ChapterType = "03",
                                CanEditor = "Y",
                                Level = "2"
                            };
                            // Appended after the existing sub-items, then the whole list is saved.
                            ChapterItemList[0].SubItemList.Add(child);
                            XmlSerializerHelper.SerializerToFile(chapterList, ChapterList.XMlListRootName, tenderFilePath);
                        }
                        else
                        {
                            //修改

                            child.RelChapterType = "ItemizedPriceTable";
                            child.Title = "分项报价表";
                            child.IsNeedResponse = "Y";
                            // A new id is generated even when the entry already exists, so its id
                            // changes on every run.
                            child.id = Guid.NewGuid().ToString("N");
                            child.ChapterType = "03";
                            child.CanEditor = "Y";
                            child.Level = "2";
                            XmlSerializerHelper.SerializerToFile(chapterList, ChapterList.XMlListRootName, tenderFilePath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; the exception type and stack trace are not.
                LogHelper.WriteLog(ex.Message);
            }
        }
        //生成物资清单的汇总xml 文件和 html 文件
        private void UpdateXMLFileMaterial_Summary(PackDetailInfo packDetailInfo)
        {
            // Writes EditPath\ItemPrice_<PackId>.xml from the MulPrice.xml template. Title rows
            // are kept, all other rows are dropped, and one 18-cell data row is appended per goods
            // item. As a side effect it sets strMulPriceGridXMLFilePath.
            try
            {
                // goodsInfoList must be non-null here; the caller checks that before calling.
                if (packDetailInfo == null || packDetailInfo.goodsInfoList.Count <= 0)
                {
                    return;
                }
                //物资清单模板路径
                string TemplateDir = Consts.GoodsMulPriceTemplatePath;
                //文件输出目录

                //价格清单xml文件
                strMulPriceGridXMLFilePath = Path.Combine(
                             Consts.EditPath, "ItemPrice_" + packDetailInfo.PackId + ".xml");

                //物资清单模板xml文件
                string xmlTemplateFilePath = Path.Combine(TemplateDir,
                            "MulPrice.xml");
                //删除临时文件目录下已存在的xml文件
                if (File.Exists(strMulPriceGridXMLFilePath))
                {
                    // File.Copy below is called without overwrite, so a grid from an earlier run
                    // has to be removed first or the copy would throw.
                    File.Delete(strMulPriceGridXMLFilePath);
                }
                //将物资清单模板xml文件拷贝到临时文件目录
                File.Copy(xmlTemplateFilePath, strMulPriceGridXMLFilePath);
                //更新费用明细xml文件
                if (File.Exists(strMulPriceGridXMLFilePath))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(strMulPriceGridXMLFilePath);

                    // node walks the rows and node1 is the row to step from. After a removal,
                    // node1 is the removed row's previous sibling, so the walk resumes right after
                    // the deleted row.
                    XmlNode node = xmlDoc.DocumentElement.FirstChild;

                    XmlNode node1 = xmlDoc.DocumentElement.FirstChild;

                    XmlNode node2 = null;
                    //tr元素
                    XmlElement tr = null;
                    //td元素
                    XmlElement td = null;

                    int rowCount = 0;
                    int nSerialNo = 1;
                    // The root must carry a numeric columnCount attribute or this throws.
                    int columnCount = Int32.Parse(xmlDoc.DocumentElement.Attributes["columnCount"].Value.ToString());
                    while (node != null)
                    {
                        // Every row needs an isTitle attribute. Only rows whose trimmed value is
                        // exactly "False" are removed; all others are counted as title rows. The
                        // first row must be a title row, since removing it would leave node1 null
                        // when stepping on.
                        if (node.Attributes["isTitle"].Value.ToString().Trim() == "False")
                        {
                            node1 = node.PreviousSibling;
                            node.ParentNode.RemoveChild(node);
                        }
                        else
                        {
                            rowCount++;
                        }
                        node = node1.NextSibling;
                        node1 = node;
                    }
                    if (packDetailInfo != null)
                    {
                        foreach (GoodsInfo row in packDetailInfo.goodsInfoList)
                        {
                            // LastChild's parent is the root, so each new row goes after the last
                            // existing row and the rows keep goods order.
                            node2 = xmlDoc.DocumentElement.LastChild;

                            //添加行节点
                            tr = xmlDoc.CreateElement("tr");
                            tr.SetAttribute("height", "27");
                            tr.SetAttribute("isTitle", "False");
                            tr.SetAttribute("rowType", "data");

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "0");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            // Serial numbers run 1, 2, 3 in goods order, and nSerialNo ends one
                            // past the number of goods rows.
                            td.InnerText = nSerialNo++.ToString();
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "1");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:left");
                            td.InnerText = row.biddingPlanLineNo;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "2");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:left");
                            td.InnerText = row.biddingBaseComName;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "3");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = row.productName;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "4");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = row.productNo;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "5");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = row.biddingMaterialGroupId;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "6");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = row.biddingMaterialGroupInfo;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "7");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = row.deliveryDate;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "8");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = row.quantity;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "9");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            // Column 9 holds a fixed currency-unit text rather than goods data.
                            td.InnerText = "元";
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "10");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = row.unit;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "11");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = row.tenderQutity;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "12");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            // Columns 12 to 17 are created empty, giving each data row 18 cells,
                            // realCol 0 to 17.
                            td.InnerText = string.Empty;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "13");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = string.Empty;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "14");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = string.Empty;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "15");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = string.Empty;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "16");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = string.Empty;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "17");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = string.Empty;
                            tr.AppendChild(td);

                            node2.ParentNode.AppendChild(tr);
                        }
                    }
                    // Example: a template with 2 title rows and 3 goods gives nSerialNo = 4, so
                    // rowCount = 2 + 4 - 1 = 5.
                    rowCount = rowCount + nSerialNo - 1;
                    xmlDoc.DocumentElement.Attributes["rowCount"].Value = rowCount.ToString();
                    ((XmlElement)xmlDoc.DocumentElement.ChildNodes[0]).SetAttribute("isCanFillRow", "false");
                    xmlDoc.Save(strMulPriceGridXMLFilePath);
                }
            }
            catch (Exception ex)
            {
                // A failure after the copy leaves the fresh template, or a partly filled file, in
                // place, so the error is passed on and the caller does not mark the pack as loaded.
                LogHelper.WriteLog(ex.Message);
                throw;
            }
        }

        public string strMulPriceItemXmlFullPath { get; set; }
        public string strMulPriceHtmlFilePath { get; set; }
        /// <summary>
        /// Set by UpdateXMLFileMaterial_Summary on each call, so after AddSubjectItemPriceTable it
        /// holds the path of the last grid written.
        /// </summary>
        public string strMulPriceGridXMLFilePath { get; set; }
        public string strMulTotalPriceGridXMLFilePath { get; set; }
        public string strMulPriceDocFilePath { get; set; }
    }
}
