/*
 * Moves one price table's four files (HTML, XML, Word document and price-item XML) between the
 * edit folder Consts.BidOpeningEditPath and a template folder. SaveAsTemplate writes a one-entry
 * index plus copies of the files. ApplyTemplate reads entry 0 of that index, copies its files back
 * under the current table's names, stamps the pack name into the price-item XML, and rebuilds the
 * HTML and the Word document. CopyTemplate repeats the copy-and-rebuild for other packs.
 * UpdateBidPriceTableIndex changes the static Consts.EditPath and then calls ApplyTemplate.
 * ApplyTemplate and CopyTemplate change the shared _bpti or the caller's items (PriceTableType,
 * HasLoadingData).
 */
using System;
using System.Collections.Generic;

using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidOpeningList.FileHelper;
using System.IO;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BiddingFileMaker.BidOpeningList.BusinessLogic.BidPriceTableType
{
    /// <summary>
    /// Works on the single table passed to the constructor, which the base class keeps as _bpti;
    /// every method builds its file paths from that object's file-name properties.
    /// </summary>
    public class SinglePriceTemplateMethod : PriceTableMethodBase
    {
        public SinglePriceTemplateMethod(BidPriceTableItemInfo bpti)
            : base(bpti)
        { }

        /// <summary>
        /// Lays out a template folder: the index XML at its root, the four table files under a
        /// BidOpeningList subfolder, and a second copy of the HTML named BidPrice.htm at the root.
        /// Any exception is logged and not rethrown.
        /// </summary>
        public override void SaveAsTemplate(string templatesPath)
        {
            try
            {
                //copy报价表索引文件
                string oldindexfile = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                string destindexfile = Path.Combine(templatesPath, "BidPriceTableIndex.xml");
                if (File.Exists(oldindexfile))
                {
                    File.Copy(oldindexfile, destindexfile, true);
                }

                //实例化报价表对象列表,将当前报价表对象保存到序列化文件中
                BidPriceTableInfoList bplist = new BidPriceTableInfoList();
                bplist.ItemList = new List<BidPriceTableItemInfo>();
                bplist.ItemList.Add(_bpti);
                XmlSerializerHelper.SerializerToFile<BidPriceTableInfoList>(bplist, destindexfile);

               
                // Sources are the current table's files in the bid-opening edit folder, while the
                // index above is copied from Consts.EditPath.
                string curhtmlfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableHtmlFileName);
                string curxmlfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableXMLFileName);
                string curdocfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableDocFileName);
                string curpriceitemxmlfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceItemXmlFileName);

                // File.Copy does not create folders, so the subfolder must exist before the copies
                // below or they throw DirectoryNotFoundException.
                if (!Directory.Exists(templatesPath + "\\BidOpeningList"))
                {
                    Directory.CreateDirectory(templatesPath + "\\BidOpeningList");
                }

                string destHtmlFile = Path.Combine(templatesPath + "\\BidOpeningList", _bpti.PriceTableHtmlFileName);
                // The HTML is copied twice. For example, an HTML name of P.htm gives
                // templatesPath\BidOpeningList\P.htm and also templatesPath\BidPrice.htm.
                string destHtmlFile1 = Path.Combine(templatesPath, "BidPrice.htm");
                string destxmlfile = Path.Combine(templatesPath + "\\BidOpeningList", _bpti.PriceTableXMLFileName);
                string destdocfile = Path.Combine(templatesPath + "\\BidOpeningList", _bpti.PriceTableDocFileName);
                string destpriceitemxmlfile = Path.Combine(templatesPath + "\\BidOpeningList", _bpti.PriceItemXmlFileName);
                // These copies overwrite an existing destination file. Any other failure is only
                // logged by the catch, and the remaining copies in this list are skipped.
                File.Copy(curxmlfile, destxmlfile, true);
                File.Copy(curhtmlfile, destHtmlFile, true);
                File.Copy(curhtmlfile, destHtmlFile1, true);
                File.Copy(curdocfile, destdocfile, true);
                File.Copy(curpriceitemxmlfile, destpriceitemxmlfile, true);

            }
            catch (Exception e)
            {
                // Only the message is logged; the stack trace and the exception type are lost.
                LogHelper.WriteLog(e.Message);
            }
        }

        /// <summary>
        /// 单报价表处理根据模板文件类型，使用模板文件
        /// </summary>
        /// <param name="templatesPath"></param>
        public override void ApplyTemplate(string templatesPath)
        {
            try
            {
                // Created first so that the File.Copy calls into the edit folder do not fail on a
                // missing directory.
                if (!Directory.Exists(Consts.BidOpeningEditPath))
                {
                    Directory.CreateDirectory(Consts.BidOpeningEditPath);
                }
                //报价表所有文件生成文件夹路径,应用模板改变编辑状态下的文件名变量存储的路径
                string htmlfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableHtmlFileName);
                string xmlfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableXMLFileName);
                string priceitemxmlfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceItemXmlFileName);
                string docfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableDocFileName);

                //读取报价表索引文件
                string indexfile = Path.Combine(templatesPath, "BidPriceTableIndex.xml");
                BidPriceTableInfoList bidPriceTableInfoModel = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(indexfile);
                // A null index, a null item list or an empty list skips all copying. The method
                // then goes on with whatever files already sit in the edit folder.
                if (bidPriceTableInfoModel != null)
                {
                    if (bidPriceTableInfoModel.ItemList != null)
                    {
                        if (bidPriceTableInfoModel.ItemList.Count > 0)
                        {
                            //获取报价表索引中的第一条报价表
                            BidPriceTableItemInfo bpti = bidPriceTableInfoModel.ItemList[0];
                            //更新报价表类型
                            _bpti.PriceTableType = bidPriceTableInfoModel.ItemList[0].PriceTableType;

                            //模板文件中报价表文件文件路径
                            string tpht = Path.Combine(templatesPath + "\\BidOpeningList", bidPriceTableInfoModel.ItemList[0].PriceTableHtmlFileName);
                            string tpxt = Path.Combine(templatesPath + "\\BidOpeningList", bidPriceTableInfoModel.ItemList[0].PriceTableXMLFileName);
                            string tppiml = Path.Combine(templatesPath + "\\BidOpeningList", bidPriceTableInfoModel.ItemList[0].PriceItemXmlFileName);
                            string tpwordt = Path.Combine(templatesPath + "\\BidOpeningList", bidPriceTableInfoModel.ItemList[0].PriceTableDocFileName);

                            // Each template file is copied only if it exists, overwriting the edit
                            // copy. A missing one leaves the edit folder's earlier version in
                            // place.
                            if (File.Exists(tpht))
                            {
                                File.Copy(tpht, htmlfile, true);

                            }
                            if (File.Exists(tpxt))
                            {
                                File.Copy(tpxt, xmlfile, true);
                            }
                            if (File.Exists(tppiml))
                            {
                                File.Copy(tppiml, priceitemxmlfile, true);
                            }
                            if (File.Exists(tpwordt))
                            {
                                File.Copy(tpwordt, docfile, true);
                            }
                        }
                    }
                }

                // This is the same path as priceitemxmlfile. If neither the template nor an
                // earlier edit supplied it, the default BidPriceFileItem.xml is copied in. That
                // copy has no overwrite flag, which the File.Exists check makes safe to omit.
                string priceitemmlfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceItemXmlFileName);
                if (!File.Exists(priceitemmlfile))
                {
                    string copyFormPath = Path.Combine(Consts.PriceTemplatePath, "BidPriceFileItem.xml");
                    File.Copy(copyFormPath, priceitemmlfile);
                }

                //更新报价文件相关信息
                PriceFileItem priceFileItem = XmlSerializerHelper.DeserializerFromFile<PriceFileItem>(priceitemmlfile);
                // Value gets the bare pack name and ContentValue gets it with a fixed label. For
                // example, pack name P gives Value "P" and ContentValue "项目(标段)名称: P".
                // CopyTemplate instead builds the label from LeftHeader.Name.
                priceFileItem.LeftHeader.Value = (CData)_bpti.PackName;
                priceFileItem.LeftHeader.ContentValue = (CData)("项目(标段)名称: " + _bpti.PackName);
                priceFileItem.SaveXML(priceitemmlfile);

                //将标书xml文件转换为Html文件
                TurnPriceXmlToHtml tpxth = new TurnPriceXmlToHtml(xmlfile, htmlfile);
                // The XML-to-HTML transform runs before ConvertPriceHtml, which is given htmlfile
                // and docfile. The right and left header values read from the price-item file are
                // passed as its last two arguments.
                tpxth.ExecuteTransform();

                Factory.Manager.CreateWordAndPdfHelper().ConvertPriceHtml(Consts.BidOpeningEditPath, docfile, htmlfile, false, (string)priceFileItem.RightHeader.Value, (string)priceFileItem.LeftHeader.Value);
                //更新报价表类型
                FrmMainControl.Manager.UpdatePackBidPriceTableTypeInfo(_bpti.PackId, _bpti.PriceTableType);
                //已确认导入数据为是
                _bpti.HasLoadingData = "01";
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                // Unlike the other methods, this one rethrows after logging, so callers see the
                // failure and the steps after it are skipped.
                throw;
            }
        }

        /// <summary>
        /// 复制当前报价表到选中的标段
        /// </summary>
        /// <returns></returns>
        public override string CopyTemplate(List<BidPriceTableItemInfo> checkedlist,string templatesPath)
        {
            // Copies this table's four edit files onto each checked pack's file names, then
            // rebuilds that pack's HTML and Word document. It returns the names of the packs
            // written, each preceded by a space, so packs A and B give " A B". Any exception
            // returns an empty string, even if some packs were already written.
            try
            {
                string curhtmlfile = "";
                string curwordfile = "";
                string curxmlfile = "";
                string curpriceitemxmlfile = "";
                curhtmlfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableHtmlFileName);
                curwordfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableDocFileName);
                curxmlfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableXMLFileName);
                curpriceitemxmlfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceItemXmlFileName);
                string htmlfile = "";
                string worddocfile = "";
                string xmlfile = "";
                string priceitemxmlfile = "";
                string names = "";

                foreach (var item in checkedlist)
                {
                    //当前标段中报价表文件路径
                    htmlfile = Path.Combine(Consts.BidOpeningEditPath, item.PriceTableHtmlFileName);
                    worddocfile = Path.Combine(Consts.BidOpeningEditPath, item.PriceTableDocFileName);
                    xmlfile = Path.Combine(Consts.BidOpeningEditPath, item.PriceTableXMLFileName);
                    priceitemxmlfile = Path.Combine(Consts.BidOpeningEditPath, item.PriceItemXmlFileName);
                    string mulpriceitemxmlfile = Path.Combine(Consts.BidOpeningEditPath, item.MulPriceGridXMLFileName);
                    string multotalpriceitemxmlfile = Path.Combine(Consts.BidOpeningEditPath, item.MulTotalPriceGridXMLFileName);
                    string mulpriceitenfile = Path.Combine(Consts.BidOpeningEditPath, item.MulPriceItemXmlFileName);
                    //当前标段中是否已存在报价表文件
                    bool isHave = FrmMainControl.Manager.HasBidPriceTalbeXMlFile(item);
                    //如果存在询问是否覆盖
                    if (isHave)
                    {
                        // Answering No skips the pack completely: its files stay untouched and its
                        // name is left out of the result.
                        if (FrmMessage.Show(item.PackCodeAndPackName + " 已存在报价表，是否覆盖？", FrmMessageType.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            continue;
                        }
                        //删除当前标段已存在的报价表文件
                        if (File.Exists(htmlfile))
                        {
                            File.Delete(htmlfile);
                        }
                        if (File.Exists(worddocfile))
                        {
                            File.Delete(worddocfile);
                        }
                        if (File.Exists(xmlfile))
                        {
                            File.Delete(xmlfile);
                        }
                        if (File.Exists(priceitemxmlfile))
                        {
                            File.Delete(priceitemxmlfile);
                        }

                    }
                    // Only packs that were accepted or had no table yet are added. The separator
                    // comes before each name, so the result starts with a space.
                    names = names + " " + item.PackCodeAndPackName;
                    //当前报价表文件类型
                    item.PriceTableType = _bpti.PriceTableType;

                    htmlfile = Path.Combine(Consts.BidOpeningEditPath, item.PriceTableHtmlFileName);
                    worddocfile = Path.Combine(Consts.BidOpeningEditPath, item.PriceTableDocFileName);
                    xmlfile = Path.Combine(Consts.BidOpeningEditPath, item.PriceTableXMLFileName);

                    File.Copy(curhtmlfile, htmlfile, true);
                    File.Copy(curwordfile, worddocfile, true);
                    File.Copy(curxmlfile, xmlfile, true);
                    // priceitemxmlfile still holds the path built from this item at the top of the
                    // loop.
                    File.Copy(curpriceitemxmlfile, priceitemxmlfile, true);
                    // The HTML is regenerated from the copied XML for this pack before its Word
                    // document is built.
                    TurnPriceXmlToHtml tpxth = new TurnPriceXmlToHtml(xmlfile, htmlfile);
                    tpxth.ExecuteTransform();
                    PriceFileItem itemModel = new PriceFileItem();
                    itemModel = XmlSerializerHelper.DeserializerFromFile<PriceFileItem>(priceitemxmlfile);
                    itemModel.LeftHeader.Value = (CData)item.PackName;
                    // Name and Value are joined with no separator. For example, Name "N: " and
                    // Value "P" give "N: P".
                    itemModel.LeftHeader.ContentValue = (CData)((string)itemModel.LeftHeader.Name + (string)itemModel.LeftHeader.Value);
                    itemModel.SaveXML(priceitemxmlfile);

                    Factory.Manager.CreateWordAndPdfHelper().ConvertPriceHtml(Consts.BidOpeningEditPath, worddocfile, htmlfile, false, (string)itemModel.RightHeader.Value, (string)itemModel.LeftHeader.Value);

                    // Records the source table's type against the target pack's id.
                    FrmMainControl.Manager.UpdatePackBidPriceTableTypeInfo(item.PackId, _bpti.PriceTableType);

                }
                return names;

            }
            catch (Exception e)
            {
                // Packs handled before the failure keep their new files, but the caller receives
                // an empty string.
                LogHelper.WriteLog(e.Message);
                return string.Empty;
            }


        }

        /// <summary>
        /// 添加报价表文件
        /// </summary>
        public override List<string> AddBidPriceFile()
        {
            // Collects the paths of this table's files that exist in the edit folder, in the order
            // Word document, HTML, XML, price-item XML. Missing files are left out, so the list
            // holds zero to four paths. The single variable is reused for all four paths.
            try
            {
                //准备待添加的文件
                List<string> sourceFiles = new List<string>();
                string sourcepriceitemxmlfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableDocFileName);
                if (File.Exists(sourcepriceitemxmlfile))
                {
                    sourceFiles.Add(sourcepriceitemxmlfile);
                }

                sourcepriceitemxmlfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableHtmlFileName);
                if (File.Exists(sourcepriceitemxmlfile))
                {
                    sourceFiles.Add(sourcepriceitemxmlfile);
                }

                sourcepriceitemxmlfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableXMLFileName);
                if (File.Exists(sourcepriceitemxmlfile))
                {
                    sourceFiles.Add(sourcepriceitemxmlfile);
                }

                sourcepriceitemxmlfile = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceItemXmlFileName);
                if (File.Exists(sourcepriceitemxmlfile))
                {
                    sourceFiles.Add(sourcepriceitemxmlfile);
                }
                return sourceFiles;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // Any exception yields an empty list, the same result as when none of the files
                // exist.
                return new List<string>();
            }

        }

        public override void UpdateBidPriceTableIndex(string editPath)
        {
            //更新草稿编号文件路径
            try
            {
                // Consts.EditPath is static and is also read by SaveAsTemplate's index copy. It
                // keeps the new value even if applying the template fails below.
                Consts.EditPath = editPath;
                //采用应用模板文件到编辑状态路径
                string templatesPath = Path.Combine(Consts.EditPath, "Chapters");
                ApplyTemplate(templatesPath);
                // ApplyTemplate logs and rethrows its exceptions, so this flag is set to "01" only
                // when applying the template succeeded.
                _bpti.HasLoadingData = "01";
            }
            catch (Exception e)
            {
                // A failure in ApplyTemplate is logged twice, once there and once here, and is not
                // passed on to the caller.
                LogHelper.WriteLog(e.Message);
            }
        }

    }
}
