/*
 * Produces price tables for the PRIVITO platform from bid price table entries already held by
 * FrmMainControl.Manager. For each entry not yet marked "02", AddSubjectItemPriceTable copies the
 * grid, document and HTML templates into EditPath\BidOpeningList and fills the grid XML with one
 * row per goods item. The manager then converts the grid to Word and inserts it into the entry's
 * price table document, which is converted to HTML. The updated entry list is saved to
 * BidPriceTableIndex.xml. File paths pass between the steps through five shared properties set by
 * CopyNecessaryFilesToTemp, and AddIntelligentEval separately saves evaluation factors to
 * EvaluationFactors.xml.
 */
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.Bill.HB;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.BiddingService.Model;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.Res.Language;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// Price-table handling for the PRIVITO platform. It fills grids in EditPath\BidOpeningList
    /// and turns them into Word and HTML price documents.
    /// </summary>
    internal class PRIVITOServiceProjectBasicInfo : IProjectBasicInfo
    {
        /// <summary>
        /// The platform values go into static Consts, so they apply to every reader of Consts once
        /// this object is built.
        /// </summary>
        public PRIVITOServiceProjectBasicInfo()
        {
            Consts.PlatformFormType = PlatformType.PRIVITO;
            Consts.ApplicationName = "示例企业文件制作";
            _isShowBILL = false;
            Consts.IsShowSingleAndMulBidOpening = SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
        }
        /// <summary>
        /// Three early exits write nothing: bid opening is not shown, there is no access token or
        /// no pack details, or there are no price table entries. Exceptions from any step are
        /// logged and swallowed here.
        /// </summary>
        public override void AddSubjectItemPriceTable()
        {
            try
            {
                if (!_isShowBidOpening)
                {
                    return;
                }
                List<PackDetailInfo> packDetailInfoList = null;
                if (!string.IsNullOrEmpty(Consts.AccessToken))
                {
                    packDetailInfoList = FrmMainControl.Manager.GetMattersByPackIds();
                }
                if (packDetailInfoList == null || packDetailInfoList.Count <= 0)
                {
                    return;
                }
                string bidPriceTableIndexFilePath = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                // The entries come from the manager's in-memory list, not from
                // BidPriceTableIndex.xml; that file is only written at the end.
                if (FrmMainControl.Manager._bidPriceTableInfoList == null || FrmMainControl.Manager._bidPriceTableInfoList.ItemList == null || FrmMainControl.Manager._bidPriceTableInfoList.ItemList.Count <= 0)
                {
                    return;
                }
                //  新生成文件：
                foreach (var bpti in FrmMainControl.Manager._bidPriceTableInfoList.ItemList)
                {
                    // Entries already at "02" were finished on an earlier run and are skipped, so
                    // a rerun processes only pending ones.
                    if (bpti.HasLoadingData == "02")
                    {
                        continue;
                    }
                    bpti.PriceTableType = "02";//01：保存，02：提交
                    #region
                    PackDetailInfo packItem = null;
                    bool isExist = false;
                    // Without pack mode, every entry is paired with the first pack detail,
                    // regardless of its PackId.
                    if (!Consts.IsPack)
                    {
                        packItem = packDetailInfoList[0];
                        isExist = true;
                    }
                    else
                    {
                        // Exists stops at the first detail with the same PackId, and the lambda
                        // captures that detail in packItem. An entry with no match is left as it
                        // is and keeps its HasLoadingData.
                        isExist = packDetailInfoList.Exists(packDetailInfoItem =>
                        {
                            if (bpti.PackId == packDetailInfoItem.PackId)
                            {
                                packItem = packDetailInfoItem;
                                return true;
                            }
                            return false;
                        });
                    }

                    if (isExist)
                    {
                        // The order matters. Templates are copied first, because the fill step
                        // edits the grid file only if it exists, and the manager calls that follow
                        // take the copied files by name.
                        CopyNecessaryFilesToTemp(bpti);
                        UpdateXMLFileMaterial_Summary(packItem, bpti);
                        FrmMainControl.Manager.ConvertMulGridFromXMLToWord(bpti.MulPriceGridXMLFileName, bpti.MulTotalPriceGridXMLFileName, bpti.MulPriceGridHtmlFileName, bpti.MulPriceGridDocFileName);
                        // The price table document and its HTML sit in EditPath\BidOpeningList
                        // beside the copied templates.
                        string strPriceTableDocFilePath = Path.Combine(Consts.EditPath + "\\BidOpeningList", bpti.PriceTableDocFileName);
                        FrmMainControl.Manager.InsertMulTableToDoc(strPriceTableDocFilePath, bpti.MulPriceGridDocFileName, bpti.MulPriceGridXMLFileName, bpti.MulTotalPriceGridXMLFileName, bpti.MulPriceGridHtmlFileName);
                        DataItemList itemsPrice = new DataItemList();
                        // Called with an empty DataItemList.
                        FrmMainControl.Manager.UpdateMulPriceDataItemInDocFile(strPriceTableDocFilePath, itemsPrice, bpti.MulPriceItemXmlFileName);
                        string strPriceTableHtmlFilePath = Path.Combine(Consts.EditPath + "\\BidOpeningList", bpti.PriceTableHtmlFileName);
                        // The HTML is regenerated from the updated document each time an entry is
                        // processed.
                        Factory.Manager.CreateWordAndPdfHelper().WordToHtml(strPriceTableDocFilePath, strPriceTableHtmlFilePath);
                        // The entry is marked done only when the copy and grid steps did not
                        // throw.
                        bpti.HasLoadingData = "02";
                    }
                    #endregion
                }
                // A throw from any entry jumps to the catch and skips this save; entries finished
                // before it stay marked "02" only in memory.
                XmlSerializerHelper.SerializerToFile(FrmMainControl.Manager._bidPriceTableInfoList, bidPriceTableIndexFilePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// Fetches evaluation factors for the current packs and saves them to
        /// EditPath\EvaluationFactors.xml. A null result writes nothing, and errors are only
        /// logged.
        /// </summary>
        public override void AddIntelligentEval()
        {
            try
            {
                WELRITEC.BaseModel.EvaluationFactors.PrjEvalFactors prjEvalFactors = FrmMainControl.Manager.GetIntelligentEvalByPackIds();
                if (prjEvalFactors != null)
                {
                    string intelligentEvalFilePath = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                    // 评标因素内容保存为XML文件
                    XmlSerializerHelper.SerializerToFile(prjEvalFactors, intelligentEvalFilePath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// Copies five templates from GoodsMulPriceTemplatePath into EditPath\BidOpeningList under
        /// the entry's own file names and stores the target paths in the shared properties. A
        /// missing template is skipped without error. Copy errors are logged and rethrown, so the
        /// caller stops before filling or converting that entry.
        /// </summary>
        private void CopyNecessaryFilesToTemp(BidPriceTableItemInfo bpti)
        {
            try
            {
                if (!Directory.Exists(Consts.EditPath + "\\BidOpeningList"))
                {
                    Directory.CreateDirectory(Consts.EditPath + "\\BidOpeningList");
                }
                string TemplateDir = Consts.GoodsMulPriceTemplatePath;
                // These property values persist after the call and are overwritten for each entry,
                // so they describe the last entry processed.
                strMulPriceItemXmlFullPath = Path.Combine(Consts.EditPath + "\\BidOpeningList",
                                              bpti.MulPriceItemXmlFileName);
                strMulPriceHtmlFilePath = Path.Combine(Consts.EditPath + "\\BidOpeningList",
                                              bpti.MulPriceGridHtmlFileName);
                strMulPriceGridXMLFilePath = Path.Combine(Consts.EditPath + "\\BidOpeningList",
                                             bpti.MulPriceGridXMLFileName);
                strMulTotalPriceGridXMLFilePath = Path.Combine(Consts.EditPath + "\\BidOpeningList",
                                             bpti.MulTotalPriceGridXMLFileName);
                strMulPriceDocFilePath = Path.Combine(Consts.EditPath + "\\BidOpeningList",
                                              bpti.MulPriceGridDocFileName);

                string DefaultMulPriceItemXmlFileName = Path.Combine(TemplateDir,
                                               "MulPriceFileItem.xml");
                string DefaultHtmlFilePath = Path.Combine(TemplateDir, "MulPrice.htm");
                string DefaultGridXMLFilePath = Path.Combine(TemplateDir, "MulPrice.xml");
                string DefaultMulTotalPriceGridXMLFilePath = Path.Combine(TemplateDir, "MulTotalPriceGrid.xml");
                string DefaultDocFilePath = Path.Combine(TemplateDir, "MulPrice.doc");
                if (File.Exists(DefaultDocFilePath))
                {
                    // Overwrite is true, so a rerun replaces files left by an earlier run.
                    File.Copy(DefaultDocFilePath, strMulPriceDocFilePath, true);
                }
                if (File.Exists(DefaultGridXMLFilePath))
                {
                    File.Copy(DefaultGridXMLFilePath, strMulPriceGridXMLFilePath, true);
                }
                if (File.Exists(DefaultHtmlFilePath))
                {
                    File.Copy(DefaultHtmlFilePath, strMulPriceHtmlFilePath, true);
                }
                if (File.Exists(DefaultMulTotalPriceGridXMLFilePath))
                {
                    File.Copy(DefaultMulTotalPriceGridXMLFilePath, strMulTotalPriceGridXMLFilePath, true);
                }
                if (File.Exists(DefaultMulPriceItemXmlFileName))
                {
                    File.Copy(DefaultMulPriceItemXmlFileName, strMulPriceItemXmlFullPath, true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                throw;
            }
        }
        //生成物资清单的汇总xml 文件和 html 文件
        private void UpdateXMLFileMaterial_Summary(PackDetailInfo packDetailInfo, BidPriceTableItemInfo bpti)
        {
            // Title rows are kept, other rows are removed, and one 11-cell data row (realCol 1 to
            // 11) is appended per goods item. When the grid file is absent, which happens if
            // MulPrice.xml was missing from the templates, the method does nothing and does not
            // throw.
            try
            {
                // goodsInfoList must not be null. An empty list returns before the grid is
                // touched, leaving the template copy's rows as they are.
                if (packDetailInfo == null || packDetailInfo.goodsInfoList.Count <= 0)
                {
                    return;
                }
                //物资清单模板路径
                string TemplateDir = Consts.GoodsMulPriceTemplatePath;
                //文件输出目录

                #region

                //价格清单xml文件
                strMulPriceGridXMLFilePath = Path.Combine(
                              Consts.EditPath + "\\BidOpeningList", bpti.MulPriceGridXMLFileName);
                //更新费用明细xml文件
                if (File.Exists(strMulPriceGridXMLFilePath))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(strMulPriceGridXMLFilePath);

                    // node walks the rows and node1 is the row to step from. After a removal,
                    // node1 is the removed row's previous sibling, so the walk continues right
                    // after it.
                    XmlNode node = xmlDoc.DocumentElement.FirstChild;

                    XmlNode node1 = xmlDoc.DocumentElement.FirstChild;

                    XmlNode node2 = null;
                    //tr元素
                    XmlElement tr = null;
                    //td元素
                    XmlElement td = null;

                    int rowCount = 0;
                    int nSerialNo = 1;
                    int columnCount = Int32.Parse(xmlDoc.DocumentElement.Attributes["columnCount"].Value.ToString());
                    while (node != null)
                    {
                        // Rows whose trimmed isTitle value is "False" are removed and the rest are
                        // counted. Every row needs the attribute, and the first row must be a
                        // title row, or node1 is null when stepping on.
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
                            // New rows go to the end of the root, in goods order.
                            node2 = xmlDoc.DocumentElement.LastChild;

                            //添加行节点
                            tr = xmlDoc.CreateElement("tr");
                            tr.SetAttribute("height", "27");
                            tr.SetAttribute("isTitle", "False");
                            tr.SetAttribute("rowType", "data");

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "1");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            // realCol numbering starts at 1 here, so the serial number, starting
                            // at 1, occupies column 1.
                            td.InnerText = nSerialNo++.ToString();
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "2");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = row.tenderNo;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "3");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = row.tenderName;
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
                            td.InnerText = row.productName;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "6");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            // Columns 6 to 11 are created empty.
                            td.InnerText = string.Empty;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "7");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = string.Empty;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "8");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = string.Empty;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "9");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = string.Empty;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "10");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = string.Empty;
                            tr.AppendChild(td);

                            td = xmlDoc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "11");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = string.Empty;
                            tr.AppendChild(td);

                            node2.ParentNode.AppendChild(tr);
                        }
                    }
                    // Example: 1 title row and 4 goods leave nSerialNo = 5, so rowCount = 1 + 5 -
                    // 1 = 5.
                    rowCount = rowCount + nSerialNo - 1;
                    xmlDoc.DocumentElement.Attributes["rowCount"].Value = rowCount.ToString();
                    ((XmlElement)xmlDoc.DocumentElement.ChildNodes[0]).SetAttribute("isCanFillRow", "false");
                    xmlDoc.Save(strMulPriceGridXMLFilePath);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are logged and passed on, so the caller does not convert the grid file
                // or mark the table done.
                LogHelper.WriteLog(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Set by CopyNecessaryFilesToTemp for each entry, with the grid path set again by
        /// UpdateXMLFileMaterial_Summary; after a run they hold the last entry's paths.
        /// </summary>
        public string strMulPriceItemXmlFullPath { get; set; }
        public string strMulPriceHtmlFilePath { get; set; }
        public string strMulPriceGridXMLFilePath { get; set; }
        public string strMulTotalPriceGridXMLFilePath { get; set; }
        public string strMulPriceDocFilePath { get; set; }
    }
}
