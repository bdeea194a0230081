/*
 * Saves and restores a master-detail bid price table, which is one top item plus its
 * SubjectSubItem children, as a template folder, and spreads it to other packages. SaveAsTemplate
 * writes a one-item BidPriceTableIndex.xml into the template folder and copies the edit-folder
 * files of the item and its children into its BidOpeningList subfolder. ApplyTemplate reads that
 * index back and copies the files into Consts.BidOpeningEditPath. CopyTemplate gives other
 * packages the current item's type fields and files. Each item owns five files named by its doc,
 * HTML, price grid XML, total grid XML and price item XML properties, and every public method
 * catches and logs its own exceptions, leaving anything already copied in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// Works on the item held in _bpti, which is passed to the base constructor; ApplyTemplate
    /// changes its type fields and replaces its sub-items, the other methods read it.
    /// </summary>
    public class MasterDetailTemplateMethod : PriceTableMethodBase
    {
        public MasterDetailTemplateMethod(BidPriceTableItemInfo bpti)
            : base(bpti)
        {}

        /// <summary>
        /// Exports _bpti and its sub-items into templatesPath. The BidOpeningList subfolder is
        /// created when missing, but templatesPath itself is not.
        /// </summary>
        public override void SaveAsTemplate(string templatesPath)
        {
            try
            {
                FileAndPathHelper fileAndPathHelper = new FileAndPathHelper();
                string sourcePath = Path.Combine(Consts.EditPath,"BidPriceTableIndex.xml");
                string tPath = Path.Combine(templatesPath,"BidPriceTableIndex.xml");

                // The edit folder's index is copied only when it exists; a missing index is not
                // treated as an error here.
                if (File.Exists(sourcePath))
                {
                    File.Copy(sourcePath, tPath, true);
                }

                //保存当前的BPTI
                BidPriceTableInfoList bptiList = new BidPriceTableInfoList();
                bptiList.ItemList = new List<BidPriceTableItemInfo>();
                bptiList.ItemList.Add(_bpti);
                // This overwrites the index just copied to tPath, so the template index ends up
                // listing only _bpti as its single entry, which ApplyTemplate reads as entry 0.
                XmlSerializerHelper.SerializerToFile<BidPriceTableInfoList>(bptiList, tPath);

                //读取XML中原有的BPTI
                BidPriceTableInfoList list = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(sourcePath);

                List<string> fileNames = new List<string>();
                BidPriceTableItemInfo bpti = _bpti;
                // Only files that exist in the edit folder are collected; a missing one is skipped
                // without notice, so a template may hold fewer than five files per item.
                string peiceDocFileName = Path.Combine(Consts.BidOpeningEditPath,bpti.PriceTableDocFileName);
                if (System.IO.File.Exists(peiceDocFileName)) { fileNames.Add(peiceDocFileName); }

                string htmlFileName = Path.Combine(Consts.BidOpeningEditPath,bpti.PriceTableHtmlFileName);
                // The top item's HTML is also copied under the fixed name MulPrice.htm at the
                // template root, and that copy is added to fileNames too, so CopyFiles places
                // another copy in BidOpeningList; sub-items get no MulPrice.htm copy.
                if (System.IO.File.Exists(htmlFileName)) { 
                    fileNames.Add(htmlFileName);

                    //复制相应文件到Templates中来
                    string tFileName = Path.Combine(templatesPath, "MulPrice.htm");
                    System.IO.File.Copy(htmlFileName, tFileName, true);
                    fileNames.Add(tFileName);
                }
                
                string mulPriceGridXML = Path.Combine(Consts.BidOpeningEditPath,bpti.MulPriceGridXMLFileName);
                if (System.IO.File.Exists(mulPriceGridXML)) { fileNames.Add(mulPriceGridXML);}

                string mulTotalPriceGridXML = Path.Combine(Consts.BidOpeningEditPath,bpti.MulTotalPriceGridXMLFileName);
                if (System.IO.File.Exists(mulTotalPriceGridXML)) { fileNames.Add(mulTotalPriceGridXML); }

                string priceTableXML = Path.Combine(Consts.BidOpeningEditPath,bpti.MulPriceItemXmlFileName);
                if (System.IO.File.Exists(priceTableXML)) { fileNames.Add(priceTableXML); }

                // Sub-items are gathered with the same five name properties; a null or empty list
                // adds nothing.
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

                // The subfolder is built with a backslash, the same form ApplyTemplate uses when
                // reading the files back.
                if (!System.IO.Directory.Exists(templatesPath+"\\BidOpeningList"))
                {
                    System.IO.Directory.CreateDirectory(templatesPath + "\\BidOpeningList");
                }
                fileAndPathHelper.CopyFiles(fileNames, templatesPath + "\\BidOpeningList");
            }
            catch (Exception ex)
            {
                // Only the message is logged; the caller gets no sign that the export failed or
                // stopped halfway.
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Loads a template saved by SaveAsTemplate, using only the first entry of its index. The
        /// three type fields are copied onto _bpti, the top files are copied from the template's
        /// BidOpeningList subfolder, then _bpti's sub-items are replaced by the template's.
        /// </summary>
        public override void ApplyTemplate(string templatesPath)
        {
            try
            {
                String sourcePath = Path.Combine(templatesPath,"BidPriceTableIndex.xml");
                BidPriceTableInfoList list = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(sourcePath);

                //复制相应文件到编辑目录中来
                if (list != null && list.ItemList != null && list.ItemList.Count > 0)
                {
                    BidPriceTableItemInfo bpti = list.ItemList[0];
                    _bpti.PriceTableType = list.ItemList[0].PriceTableType;
                    _bpti.SubjectItemPriceTableType = list.ItemList[0].SubjectItemPriceTableType;
                    _bpti.SubjectPriceTableType = list.ItemList[0].SubjectPriceTableType;
                    
                    // Source names come from the template entry and target names from _bpti, so
                    // the top files land under this item's own names.
                    CopyTemplatesFromBPTI(templatesPath + "\\BidOpeningList" ,bpti, _bpti);
                    // From here _bpti refers to the template's sub-item objects, so each is copied
                    // with the same source and target names.
                    _bpti.SubjectSubItem = bpti.SubjectSubItem;
                    // If the template entry's SubjectSubItem is null this loop throws; the catch
                    // logs it and HasLoadingData is not set.
                    foreach(BidPriceTableItemInfo spti in _bpti.SubjectSubItem)
                    {
                        CopyTemplatesFromBPTI(templatesPath + "\\BidOpeningList",spti,spti);
                    }
                }
                // Set even when the index is empty or holds no items, as long as nothing threw
                // before this line.
                _bpti.HasLoadingData = "01";
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 将BPTI对应的模板拷贝到编辑目录下
        /// </summary>
        /// <param name="templatesPath"></param>
        /// <param name="sourceBPTI"></param>
        /// <param name="targetBPTI"></param>
        private void CopyTemplatesFromBPTI(string templatesPath,BidPriceTableItemInfo sourceBPTI, BidPriceTableItemInfo targetBPTI)
        {
            try
            {
                // The edit folder is created first so the copies below have a destination.
                if (!System.IO.Directory.Exists(Consts.BidOpeningEditPath))
                {
                    System.IO.Directory.CreateDirectory(Consts.BidOpeningEditPath);
                }

                String priceTableXMLFileName = Path.Combine(Consts.BidOpeningEditPath, targetBPTI.MulPriceItemXmlFileName);
                String htmlFileName = Path.Combine(Consts.BidOpeningEditPath, targetBPTI.PriceTableHtmlFileName);
                String mulPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, targetBPTI.MulPriceGridXMLFileName);
                String mulTotalPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, targetBPTI.MulTotalPriceGridXMLFileName);
                String pricetableDockFileName = Path.Combine(Consts.BidOpeningEditPath, targetBPTI.PriceTableDocFileName);

                String sPriceTableXMLFileName = Path.Combine(templatesPath, sourceBPTI.MulPriceItemXmlFileName);
                String sPriceTableXMLHtmlFileName = Path.Combine(templatesPath, sourceBPTI.PriceTableHtmlFileName);
                String sMulPriceGridXML = Path.Combine(templatesPath, sourceBPTI.MulPriceGridXMLFileName);
                String sMulTotalPriceGridXML = Path.Combine(templatesPath, sourceBPTI.MulTotalPriceGridXMLFileName);
                String sPricetableDockFileName = Path.Combine(templatesPath, sourceBPTI.PriceTableDocFileName);

                // Each of the five files is copied only when its source exists, replacing any file
                // already at the target; a missing source is skipped.
                if (File.Exists(sPricetableDockFileName) )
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
            catch (Exception ex)
            {
                // Because this method catches on its own, a failure ends only this item's
                // remaining copies, and the caller's loop goes on with the next item.
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 选中的标包拷贝相应的模板
        /// </summary>
        /// <param name="checkedlist"></param>
        public override string CopyTemplate(List<BidPriceTableItemInfo> checkedlist, string templatesPath)
        {
            // Source files are looked up directly in templatesPath, not in its BidOpeningList
            // subfolder as in ApplyTemplate. For checked packages P1 and P2 the result is " P1
            // P2", each name with a leading space.
            try
            {
                if (checkedlist == null || checkedlist.Count <= 0)
                {
                    return string.Empty;
                }
                string messageinfo = string.Empty;
                foreach (BidPriceTableItemInfo bpti in checkedlist)
                {
                    messageinfo = messageinfo + " " + bpti.PackCodeAndPackName;
                    // Each package takes all three of _bpti's type fields before its files are
                    // copied.
                    bpti.PriceTableType = _bpti.PriceTableType;
                    bpti.SubjectItemPriceTableType = _bpti.SubjectItemPriceTableType;
                    bpti.SubjectPriceTableType = _bpti.SubjectPriceTableType;
                    CopyTemplatesFromBPTI(templatesPath,_bpti, bpti);
                    // Whatever sub-items the package had are dropped and rebuilt from _bpti's.
                    bpti.SubjectSubItem = new List<BidPriceTableItemInfo>();

                    // If _bpti.SubjectSubItem is null this throws, the catch returns an empty
                    // string, and packages already changed stay changed.
                    foreach (BidPriceTableItemInfo originbpti in _bpti.SubjectSubItem)
                    {
                        BidPriceTableItemInfo newbpti = (BidPriceTableItemInfo)originbpti.Clone();
                        // Each cloned sub-item gets a new PackId, a GUID written as 32 hex digits
                        // without hyphens (format "N"), and its files are copied from the original
                        // child's names to the clone's names.
                        newbpti.PackId = Guid.NewGuid().ToString("N");
                        CopyTemplatesFromBPTI(templatesPath, originbpti, newbpti);
                        bpti.SubjectSubItem.Add(newbpti);
                    }
                }
                return messageinfo;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // On any error the result is empty, even if some packages were already updated.
                return string.Empty;
            }
        }
    
        /// <summary>
        /// Lists the existing edit-folder files of _bpti and then of each sub-item, in the order
        /// doc, HTML, price grid, total grid, price item XML. An error returns an empty list, not a
        /// partial one.
        /// </summary>
        public override List<string> AddBidPriceFile()
        {
            try
            {
                List<string> fileNames = new List<string>();
                String pricetableDockFileName = Path.Combine(Consts.BidOpeningEditPath,_bpti.PriceTableDocFileName);
                if (File.Exists(pricetableDockFileName)) fileNames.Add(pricetableDockFileName);
                String pricetableHtmlFileName = Path.Combine(Consts.BidOpeningEditPath,_bpti.PriceTableHtmlFileName);
                if (File.Exists(pricetableHtmlFileName)) fileNames.Add(pricetableHtmlFileName);
                String mulPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, _bpti.MulPriceGridXMLFileName);
                if (File.Exists(mulPriceGridXML)) fileNames.Add(mulPriceGridXML);
                String mulTotalPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, _bpti.MulTotalPriceGridXMLFileName);
                if (File.Exists(mulTotalPriceGridXML)) fileNames.Add(mulTotalPriceGridXML);
                String priceTableXMLFileName = Path.Combine(Consts.BidOpeningEditPath,_bpti.MulPriceItemXmlFileName);
                if (File.Exists(priceTableXMLFileName)) fileNames.Add(priceTableXMLFileName);

                if (_bpti.SubjectSubItem != null && _bpti.SubjectSubItem.Count > 0)
                {
                    foreach (BidPriceTableItemInfo spti in _bpti.SubjectSubItem)
                    {
                        pricetableDockFileName = Path.Combine(Consts.BidOpeningEditPath, spti.PriceTableDocFileName);
                        if (File.Exists(pricetableDockFileName)) fileNames.Add(pricetableDockFileName);
                        pricetableHtmlFileName = Path.Combine(Consts.BidOpeningEditPath, spti.PriceTableHtmlFileName);
                        if (File.Exists(pricetableHtmlFileName)) fileNames.Add(pricetableHtmlFileName);
                        mulPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, spti.MulPriceGridXMLFileName);
                        if (File.Exists(mulPriceGridXML)) fileNames.Add(mulPriceGridXML);
                        mulTotalPriceGridXML = Path.Combine(Consts.BidOpeningEditPath, spti.MulTotalPriceGridXMLFileName);
                        if (File.Exists(mulTotalPriceGridXML)) fileNames.Add(mulTotalPriceGridXML);
                        priceTableXMLFileName = Path.Combine(Consts.BidOpeningEditPath, spti.MulPriceItemXmlFileName);
                        if (File.Exists(priceTableXMLFileName)) fileNames.Add(priceTableXMLFileName);
                    }
                }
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
                // Consts.EditPath is shared state: changing it here also changes where
                // SaveAsTemplate later reads BidPriceTableIndex.xml.
                Consts.EditPath = editPath;
                // The template is applied from the Chapters folder under the new edit path, whose
                // BidOpeningList subfolder must hold the files.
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
