/*
 * Saves, restores and spreads a multi-price bid table for a single item. SaveAsTemplate writes a
 * one-item BidPriceTableIndex.xml and copies the edit-folder files of _bpti and its sub-items into
 * the template's BidOpeningList subfolder. ApplyTemplate reads the first index entry back and
 * copies only that entry's five files into Consts.BidOpeningEditPath under _bpti's names.
 * CopyTemplate copies _bpti's edit-folder files to each checked package after asking the user,
 * then reports the new type through FrmMainControl.Manager. Sub-items are saved, but
 * ApplyTemplate, CopyTemplate and AddBidPriceFile do not touch them.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BidPriceLibrary.Model;
using System.IO;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BidPriceLibrary.FileHelper;
using Comm.Library.XML;
using Comm.Library;
using WELRITEC.BaseLibrary;


namespace WELRITEC.BiddingFileMaker.BidOpeningList.BusinessLogic.BidPriceTableType
{
    /// <summary>
    /// Works on the item held in _bpti, passed to the base constructor; only ApplyTemplate changes
    /// it, and only its PriceTableType and HasLoadingData.
    /// </summary>
    public class MulPriceTemplateMethod : PriceTableMethodBase
    {
        public MulPriceTemplateMethod(BidPriceTableItemInfo bpti)
            : base(bpti)
        { }

        /// <summary>
        /// Exports _bpti and its sub-items into templatesPath. Unlike the master-detail variant,
        /// the edit folder's index is not copied first; the template index is written straight from
        /// _bpti.
        /// </summary>
        public override void SaveAsTemplate(string templatesPath)
        {
            try
            {
                FileAndPathHelper fileAndPathHelper = new FileAndPathHelper();
                string sourcePath = Path.Combine(Consts.EditPath,"BidPriceTableIndex.xml");
                string tPath = Path.Combine(templatesPath,"BidPriceTableIndex.xml");

                //保存当前的BPTI
                BidPriceTableInfoList bptiList = new BidPriceTableInfoList();
                bptiList.ItemList = new List<BidPriceTableItemInfo>();
                bptiList.ItemList.Add(_bpti);
                // The template index lists only _bpti, so ApplyTemplate finds it as entry 0.
                XmlSerializerHelper.SerializerToFile<BidPriceTableInfoList>(bptiList, tPath);

                //读取XML中原有的BPTI
                BidPriceTableInfoList list = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(sourcePath);

                List<string> fileNames = new List<string>();
                BidPriceTableItemInfo bpti = _bpti;
                // Each file is collected only if it exists in the edit folder; missing ones are
                // skipped without notice.
                string peiceDocFileName = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableDocFileName);
                if (System.IO.File.Exists(peiceDocFileName)) { fileNames.Add(peiceDocFileName); }

                string htmlFileName = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableHtmlFileName);
                // The top item's HTML is also copied to MulPrice.htm at the template root, and
                // that copy is added to the list, so CopyFiles puts another copy into
                // BidOpeningList.
                if (System.IO.File.Exists(htmlFileName)) {
                    fileNames.Add(htmlFileName);
                    //复制相应文件到Templates中来
                    string tFileName = Path.Combine(templatesPath, "MulPrice.htm");
                    System.IO.File.Copy(htmlFileName, tFileName, true);
                    fileNames.Add(tFileName);
                }

                string mulPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, bpti.MulPriceGridXMLFileName);
                if (System.IO.File.Exists(mulPriceGridXML)) { fileNames.Add(mulPriceGridXML); }

                string mulTotalPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, bpti.MulTotalPriceGridXMLFileName);
                if (System.IO.File.Exists(mulTotalPriceGridXML)) { fileNames.Add(mulTotalPriceGridXML); }

                string priceTableXML = Path.Combine(Consts.BidOpeningEditPath, bpti.MulPriceItemXmlFileName);
                if (System.IO.File.Exists(priceTableXML)) { fileNames.Add(priceTableXML); }

                // Sub-items are collected with the same five names, though ApplyTemplate here
                // restores only the top item.
                if (bpti.SubjectSubItem != null && bpti.SubjectSubItem.Count > 0)
                {
                    foreach (BidPriceTableItemInfo sbpti in bpti.SubjectSubItem)
                    {
                        peiceDocFileName = Path.Combine(Consts.BidOpeningEditPath, sbpti.PriceTableDocFileName);
                        if (System.IO.File.Exists(peiceDocFileName)) { fileNames.Add(peiceDocFileName); }

                        htmlFileName = Path.Combine(Consts.BidOpeningEditPath, sbpti.PriceTableHtmlFileName);
                        if (System.IO.File.Exists(htmlFileName)) { fileNames.Add(htmlFileName); }

                        mulPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, sbpti.MulPriceGridXMLFileName);
                        if (System.IO.File.Exists(mulPriceGridXML)) { fileNames.Add(mulPriceGridXML); }

                        mulTotalPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, sbpti.MulTotalPriceGridXMLFileName);
                        if (System.IO.File.Exists(mulTotalPriceGridXML)) { fileNames.Add(mulTotalPriceGridXML); }

                        priceTableXML = Path.Combine(Consts.BidOpeningEditPath, sbpti.MulPriceItemXmlFileName);
                        if (System.IO.File.Exists(priceTableXML)) { fileNames.Add(priceTableXML); }
                    }
                }

                // The backslash-built subfolder matches the path ApplyTemplate reads from.
                if (!System.IO.Directory.Exists(templatesPath + "\\BidOpeningList"))
                {
                    System.IO.Directory.CreateDirectory(templatesPath + "\\BidOpeningList");
                }
                fileAndPathHelper.CopyFiles(fileNames, templatesPath + "\\BidOpeningList");
            }
            catch (Exception ex)
            {
                // Only the message is logged, so a partial export is not reported to the caller.
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Target names are taken from _bpti before its type changes below; each of the template's
        /// five files is copied over them only when the source exists.
        /// </summary>
        public override void ApplyTemplate(string templatesPath)
        {
            try
            {
                String priceTableXMLFileName = Path.Combine(Consts.BidOpeningEditPath, _bpti.MulPriceItemXmlFileName);
                String htmlFileName = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableHtmlFileName);
                String mulPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, _bpti.MulPriceGridXMLFileName);
                String mulTotalPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, _bpti.MulTotalPriceGridXMLFileName);
                String pricetableDockFileName = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableDocFileName);

                String sourcePath = Path.Combine(templatesPath,"BidPriceTableIndex.xml");
                BidPriceTableInfoList list = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(sourcePath);

                //复制相应文件到编辑目录中来
                if (list != null && list.ItemList != null && list.ItemList.Count > 0)
                {
                    // Only PriceTableType comes from the template; _bpti's subject type fields and
                    // sub-items are left as they were.
                    BidPriceTableItemInfo bpti = list.ItemList[0];
                    _bpti.PriceTableType = list.ItemList[0].PriceTableType;

                    // Source files are read from the template's BidOpeningList subfolder under the
                    // saved entry's names, so they are renamed to _bpti's names on copy.
                    String sPriceTableXMLFileName = Path.Combine(templatesPath + "\\BidOpeningList", bpti.MulPriceItemXmlFileName);
                    String sPriceTableXMLHtmlFileName = Path.Combine(templatesPath + "\\BidOpeningList", bpti.PriceTableHtmlFileName);
                    String sMulPriceGridXML = Path.Combine(templatesPath + "\\BidOpeningList", bpti.MulPriceGridXMLFileName);
                    String sMulTotalPriceGridXML = Path.Combine(templatesPath + "\\BidOpeningList", bpti.MulTotalPriceGridXMLFileName);
                    String sPricetableDockFileName = Path.Combine(templatesPath + "\\BidOpeningList", bpti.PriceTableDocFileName);

                    if (File.Exists(sPricetableDockFileName))
                    {
                        System.IO.File.Copy(sPricetableDockFileName, pricetableDockFileName, true);
                    }
                    if (File.Exists(sMulPriceGridXML))
                    {
                        System.IO.File.Copy(sMulPriceGridXML, mulPriceGridXML, true);
                    }
                    if (File.Exists(sPriceTableXMLHtmlFileName))
                    {
                        System.IO.File.Copy(sPriceTableXMLHtmlFileName, htmlFileName, true);
                    }
                    if (File.Exists(sMulTotalPriceGridXML))
                    {
                        System.IO.File.Copy(sMulTotalPriceGridXML, mulTotalPriceGridXML, true);
                    }
                    if (File.Exists(sPriceTableXMLFileName))
                    {
                        System.IO.File.Copy(sPriceTableXMLFileName, priceTableXMLFileName, true);
                    }
                }
                // Set even when the index holds no entries, provided nothing threw before this
                // line.
                _bpti.HasLoadingData = "01";
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Copies this item's files from the edit folder to each checked package, asking before
        /// replacing a package that already has a table. It returns the handled package names, each
        /// preceded by a space, e.g. " P1 P2". The result is empty for a null or empty list. On an
        /// error it holds the packages handled so far.
        /// </summary>
        public override string CopyTemplate(List<BidPriceTableItemInfo> checkedlist, string templatesPath)
        {
            string messageinfo = "";
            try
            {
                if (checkedlist != null && checkedlist.Count > 0)
                {
                    String sPricetableDockFileName = "";
                    String sPricetableHtmlFileName = ""; 
                    String sMulPriceGridXML = "";
                    String sMulTotalPriceGridXML = "";
                    String sPriceTableXMLFileName = "";

                    // Source paths are built once from _bpti's names and reused for every checked
                    // package.
                    sPricetableDockFileName = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableDocFileName);
                    sPricetableHtmlFileName = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableHtmlFileName);
                    sMulPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, _bpti.MulPriceGridXMLFileName);
                    sMulTotalPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, _bpti.MulTotalPriceGridXMLFileName);
                    sPriceTableXMLFileName = Path.Combine(Consts.BidOpeningEditPath, _bpti.MulPriceItemXmlFileName);

                    foreach (BidPriceTableItemInfo bpti in checkedlist)
                    {
                        string priceTableHtmlFileName = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableHtmlFileName);
                        string priceTableDocFileName = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableDocFileName);
                        string priceTableXMLFileName = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableXMLFileName);
                        string priceItemXmlFileName = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceItemXmlFileName);
                        string mulPriceGridXMLFileName = Path.Combine(Consts.BidOpeningEditPath, bpti.MulPriceGridXMLFileName);
                        string mulTotalPriceGridXMLFileName = Path.Combine(Consts.BidOpeningEditPath, bpti.MulTotalPriceGridXMLFileName);
                        string mulPriceItemXmlFileName = Path.Combine(Consts.BidOpeningEditPath, bpti.MulPriceItemXmlFileName);

                        // When the manager reports an existing table, the user is asked whether to
                        // overwrite it; No skips the package entirely, and Yes deletes five of its
                        // files first.
                        bool hasFile = FrmMainControl.Manager.HasBidPriceTalbeXMlFile(bpti);
                        if (hasFile)
                        {
                            if (FrmMessage.Show(bpti.PackCodeAndPackName + " 已存在报价表，是否覆盖？", FrmMessageType.YesNo) == System.Windows.Forms.DialogResult.No)
                            {
                                continue;
                            }
                            // The deleted set is the HTML, the doc, both grid XMLs and the
                            // multi-price item XML.
                            if (File.Exists(priceTableHtmlFileName)) { File.Delete(priceTableHtmlFileName); }
                            if (File.Exists(priceTableDocFileName)) { File.Delete(priceTableDocFileName); }
                            if (File.Exists(mulPriceGridXMLFileName)) { File.Delete(mulPriceGridXMLFileName); }
                            if (File.Exists(mulTotalPriceGridXMLFileName)) { File.Delete(mulTotalPriceGridXMLFileName); }
                            if (File.Exists(mulPriceItemXmlFileName)) { File.Delete(mulPriceItemXmlFileName); }
                        }
                        // The name is added only after the prompt, so a declined package is left
                        // out: with P1 declined and P2 accepted, the result is " P2".
                        messageinfo = messageinfo + " " + bpti.PackCodeAndPackName;
                        // Only PriceTableType is copied; the subject type fields and sub-items of
                        // the package are not touched.
                        bpti.PriceTableType = _bpti.PriceTableType;
                        priceTableHtmlFileName = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableHtmlFileName);
                        priceTableDocFileName = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableDocFileName);
                        priceTableXMLFileName = Path.Combine(Consts.BidOpeningEditPath, bpti.PriceTableXMLFileName);
                        // These copies do not check that the source exists. A missing file throws,
                        // which ends the loop for all remaining packages, and the method returns
                        // the packages handled so far.
                        System.IO.File.Copy(sPricetableHtmlFileName, priceTableHtmlFileName, true);
                        System.IO.File.Copy(sPricetableDockFileName, priceTableDocFileName, true);

                        System.IO.File.Copy(sMulPriceGridXML, mulPriceGridXMLFileName, true);
                        System.IO.File.Copy(sMulTotalPriceGridXML, mulTotalPriceGridXMLFileName, true);

                        // _bpti's price item XML is written under the package's
                        // MulPriceItemXmlFileName, the same name ApplyTemplate and AddBidPriceFile
                        // use.
                        System.IO.File.Copy(sPriceTableXMLFileName, mulPriceItemXmlFileName, true);
                        // Runs only after all five copies succeed, so a package whose copy throws
                        // is not reported to the manager.
                        FrmMainControl.Manager.UpdatePackBidPriceTableTypeInfo(bpti.PackId, _bpti.PriceTableType);
                    }
                }
                return messageinfo;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return messageinfo;
            }
        }

        /// <summary>
        /// Lists only _bpti's own existing files, in the order doc, HTML, price grid, total grid,
        /// price item XML; sub-items are not included. An error returns an empty list.
        /// </summary>
        public override List<string> AddBidPriceFile()
        {
            try
            {
                List<string> fileNames = new List<string>();
                String pricetableDockFileName = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableDocFileName);
                if (File.Exists(pricetableDockFileName)) fileNames.Add(pricetableDockFileName);
                String pricetableHtmlFileName = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableHtmlFileName);
                if (File.Exists(pricetableHtmlFileName)) fileNames.Add(pricetableHtmlFileName);
                String mulPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, _bpti.MulPriceGridXMLFileName);
                if (File.Exists(mulPriceGridXML)) fileNames.Add(mulPriceGridXML);
                String mulTotalPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, _bpti.MulTotalPriceGridXMLFileName);
                if (File.Exists(mulTotalPriceGridXML)) fileNames.Add(mulTotalPriceGridXML);
                String priceTableXMLFileName = Path.Combine(Consts.BidOpeningEditPath, _bpti.MulPriceItemXmlFileName);
                if (File.Exists(priceTableXMLFileName)) fileNames.Add(priceTableXMLFileName);
                return fileNames;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return new List<string>();
            }
        }

        public override void UpdateBidPriceTableIndex(string editPath)
        {
            try
            {
                // Consts.EditPath is shared state: setting it here also moves where SaveAsTemplate
                // reads BidPriceTableIndex.xml from.
                Consts.EditPath = editPath;
                // The template is applied from the Chapters folder under the new edit path, whose
                // index and BidOpeningList subfolder ApplyTemplate reads.
                string newtemplatesPath = Path.Combine(Consts.EditPath,"Chapters");
                ApplyTemplate(newtemplatesPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
    }
}
