/*
 * Builds the edit workspace from a locally imported package instead of a download. Both
 * PreProducessData overloads copy BiddingFile.zip from ImportEzbFilePath into EditPath, unpack it
 * there, set IsImprotEzbFile and then call the callback synchronously. The online overload also
 * reads DocProps.xml and initialises the single-file base info. Online pack lists come from the
 * platform call using the stored credentials and codes. Offline lists come from the unpacked
 * files, and an empty result makes the project non-pack, taking the tender name and number from
 * the data items. CopyBidPriceTableIndexAndBidPriceFile places bid price table files under
 * Chapters\BidOpeningList according to the first index entry's type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BiddingFileMaker.Model;
using Comm.Library;
using WELRITEC.BaseLibrary;
using System.IO;
using WELRITEC.BiddingFileMaker.Common;
using Comm.Library.Zip;
using WELRITEC.BiddingFileMaker.Views.Template;
using Comm.Library.Security;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BiddingFileMaker.Views.Shared;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.StartType
{
    /// <summary>
    /// 导入模板文件
    /// </summary>
    public class ImportTemplateFile : TemplateFileSourceBase
    {
        /// <summary>
        /// 显示模板测试界面(范本库)
        /// </summary>
        public override FrmFrame Start()
        {
            // Application.Run returns only after the form has closed, so the frame returned here
            // is a closed form.
            var frmMainControl = (FrmFrame)InitMainForm();
            Application.Run(frmMainControl);
            return frmMainControl;
        }

        /// <summary>
        /// 获取分包信息
        /// </summary>
        /// <param name="startTypeOnline"></param>
        public override void GetPackList(StartTypeOnline startTypeOnline)
        {
            // All arguments are read from Consts, which must already be filled; a null result
            // leaves Manager.PackList as it was.
            List<PackInfo> packInfos = FrmMainControl.Manager.GetPackInfoListByStageId(Consts.UserName, Consts.AccessToken, Consts.Password,
                   Consts.TenderNo, Consts.TenderNoNumber, Consts.PackCodes, Consts.StageIds);
            if (packInfos != null)
            {
                FrmMainControl.Manager.PackList = packInfos;
                LogHelper.WriteLog(">>>当前进度：成功从平台获取分包信息");
            }

            FrmMainControl.Manager.IsNeedToEdited = true;
            //清除所以包评价因素信息
            FrmMainControl.Manager.ClearEvaluationFactors();
            FrmMainControl.Manager.ClearBidPriceTableInfos();
            //重新根据返回的数据更新包评价因素的文件结构信息
            foreach (PackInfo pack in packInfos ?? new List<PackInfo>())
            {
                FrmMainControl.Manager
                    .AddPackEvaluationFactors(pack.PackId, pack.PackCode, pack.PackName);
                //重新根据返回的数据更新包开标一览表的文件结构信息
                FrmMainControl.Manager
                    .AddPackBidPriceTableInfo(pack.PackId, pack.PackCode, pack.PackName);

            }
        }

        /// <summary>
        /// 离线获取分包信息
        /// </summary>
        /// <param name="startTypeOffline"></param>
        public override void GetPackList(StartTypeOffline startTypeOffline)
        {
            List<PackInfo> packInfos = null;
            // A null result keeps the existing PackList, so the pack decision below may rest on an
            // earlier list.
            packInfos = FrmMainControl.Manager.GetPackListFromFile();
            if (packInfos != null)
            {
                FrmMainControl.Manager.PackList = packInfos;
                LogHelper.WriteLog(">>>当前进度：成功从导入的包文件中获取分包信息");
            }
            //判断是否为分包项目

            if (FrmMainControl.Manager.PackList != null
                    && FrmMainControl.Manager.PackList.Count > 0)
            {
                // Any non-empty PackList marks the project as packaged; null or zero entries fall
                // through to the project-level branch.
                Consts.IsPack = true;
            }
            else
            {
                Consts.IsPack = false;
                //将招标名称与招标编号保存到全局常量中
                foreach (DataItem item in FrmMainControl.Manager
                    .DataItemList.ItemList)
                {
                    if (item.DataItemId == "tenderName")
                    {
                        Consts.TenderName = item.DataItemValue;
                    }
                    if (item.DataItemId == "tenderNo")
                    {
                        Consts.TenderNo = item.DataItemValue;
                    }
                }
            }
        }

        /// <summary>
        /// 数据预处理流程
        /// </summary>
        /// <param name="preProducessDataDone"></param>
        public override void PreProducessData(StartTypeOnline startType, EventHandler preProducessDataDone)
        {
            //复制模板数据包到标准编辑路径本地
            var templZipPath = Consts.ImportEzbFilePath + "BiddingFile.zip";
            // The paths are joined by plain concatenation, so ImportEzbFilePath and EditPath must
            // each end with a separator, e.g. "C:\imp\" gives "C:\imp\BiddingFile.zip". With no
            // zip present, nothing is copied and IsImprotEzbFile is left unchanged.
            if (File.Exists(templZipPath))
            {
                var destFileName = Consts.EditPath + "BiddingFile.zip";
                // Overwrite is on, so a copy from an earlier run is replaced.
                File.Copy(templZipPath, destFileName, true);
                if (File.Exists(destFileName))
                {
                    var unZipFile = new UnZipFile();
                    // UnZip takes an array of the archive path followed by the output folder.
                    unZipFile.UnZip(new[] { destFileName, Consts.EditPath + "\\" });
                    LogHelper.WriteLog("将导入的文件导入到temp路径");
                    Consts.IsImprotEzbFile = true;
                }
            }
            try
            {
                //判断是否为范本文件
                DocProps docProps = null;
                var docPropsPath = Path.Combine(Consts.EditPath, "DocProps.xml");
                if (File.Exists(docPropsPath))
                {
                    docProps = XmlSerializerHelper
                        .DeserializerFromFile<DocProps>(docPropsPath);
                    // Only the exact lower-case "true" marks the document as a template.
                    Consts.IsTemplateDocument = (docProps.IsTemplate == "true" ? true : false);
                }

                FrmMainControl.Manager.IsNeedToEdited = true;

                FrmMainControl.Manager.InitSingleFileBaseInfo();
                // Set again after InitSingleFileBaseInfo, so the flag is true whatever that call
                // leaves.
                FrmMainControl.Manager.IsNeedToEdited = true;

                // The online import clears both flags, while the offline overload below sets them
                // to true.
                Consts.IsHadDownloadEvalFile = false;
                Consts.IsHadDownloadPriceFile = false;


            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("文件传输完成后,执行其他操作失败,原因:", ex);
            }
            // Runs after the try block whatever happened inside it; an exception from the copy or
            // unzip above is not caught in this method, and the callback is then skipped.
            if (preProducessDataDone != null)
            {
                preProducessDataDone(null, null);
            }
        }


        /// <summary>
        /// 拷贝开标一览表索引信息和开标一览表文件
        /// </summary>
        protected void CopyBidPriceTableIndexAndBidPriceFile()
        {
            // Copies the index from the edit root into Chapters, reads it back and uses only its
            // first entry. The finally block saves the bid price index even after an early return
            // or an error.
            try
            {
                //将开标一览表索引信息拷贝到ebp里面
                var bidPriceTableIndexFilePath = Path.Combine(
                    Consts.EditPath, "BidPriceTableIndex.xml");
                var fileIndexFilePath = Path.Combine(
                    Consts.EditPath, @"Chapters\BidPriceTableIndex.xml");

                try
                {
                    if (File.Exists(bidPriceTableIndexFilePath))
                    {
                        // A failed copy is logged and the method goes on with whatever index file
                        // already sits in Chapters.
                        File.Copy(bidPriceTableIndexFilePath,
                            fileIndexFilePath, true);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }

                //拷贝开标一览表XML文件
                if (File.Exists(fileIndexFilePath))
                {
                    // The list is read from a root element named "BidPriceTableInfoList".
                    List<BidPriceTableItemInfo> bidPriceTableInfos
                        = XmlSerializerHelper
                        .DeserializerFromFile<List<BidPriceTableItemInfo>>(
                        fileIndexFilePath, "BidPriceTableInfoList");
                    // A null or empty index logs and returns; the finally block still saves the
                    // index.
                    if (bidPriceTableInfos == null || bidPriceTableInfos.Count <= 0)
                    {
                        LogHelper.WriteLog("招标文件范本中不存在开标一览表索引信息");
                        return;
                    }
                    // Only the first entry decides the table type and the source file names; later
                    // entries are ignored.
                    BidPriceTableItemInfo bidPriceTableInfo = bidPriceTableInfos[0];
                    //判断是否为欣值开标一览表
                    if (string.Equals(bidPriceTableInfo.PriceTableType, "01"))
                    {
                        var pricePackHtmlFileName = bidPriceTableInfo.PriceTableHtmlFileName;
                        var pricePackXMLFileName = bidPriceTableInfo.PriceTableXMLFileName;
                        var pricePackDocFileName = bidPriceTableInfo.PriceTableDocFileName;
                        //生成开标一览表htm
                        var cxFilePath = Path.Combine(
                            Consts.EditPath, pricePackXMLFileName);
                        var cxFilePathHtm = Path.Combine(
                            Consts.EditPath, pricePackHtmlFileName);
                        var cxFilePathDoc = Path.Combine(
                            Consts.EditPath, pricePackDocFileName);
                        var dirPath = Path.Combine(
                            Consts.EditPath + @"\Chapters\BidOpeningList",
                        "BidPrice.xml");
                        var dirPathHtm = Path.Combine(
                            Consts.EditPath + @"\Chapters\BidOpeningList",
                        "BidPrice.htm");
                        var dirPathDoc = Path.Combine(
                            Consts.EditPath + @"\Chapters\BidOpeningList",
                        "BidPrice.doc");
                        // Each source is copied only if it exists, and File.Copy needs
                        // Chapters\BidOpeningList to exist already; the first copy that throws
                        // skips the rest of this block, and the failure is only logged.
                        try
                        {
                            if (File.Exists(cxFilePath))
                            {
                                File.Copy(cxFilePath,
                                    dirPath, true);
                            }
                            if (File.Exists(cxFilePathHtm))
                            {
                                File.Copy(cxFilePathHtm,
                                    dirPathHtm, true);
                            }
                            if (File.Exists(cxFilePathDoc))
                            {
                                File.Copy(cxFilePathDoc,
                                    dirPathDoc, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message);
                        }
                    }
                    else if (string.Equals(bidPriceTableInfo.PriceTableType, "02"))
                    {
                        //确定每个文件
                        var mulPriceItemsXmlFilePath = Path.Combine(Consts.EditPath
                           , bidPriceTableInfo.MulPriceItemXmlFileName);
                        var mulPricePackHtmlFilePath = Path.Combine(Consts.EditPath
                        , bidPriceTableInfo.PriceTableHtmlFileName);
                        var mulPricePackGridFilePath = Path.Combine(Consts.EditPath,
                            bidPriceTableInfo.MulPriceGridXMLFileName);
                        var mulPricePackPriceGridFilePath = Path.Combine(Consts.EditPath,
                            bidPriceTableInfo.MulTotalPriceGridXMLFileName);

                        var mulPricePackDocFilePath = Path.Combine(Consts.EditPath,
                            bidPriceTableInfo.PriceTableDocFileName);

                        //在编辑目录下生成xml
                        var dirPath = Path.Combine(Consts.EditPath + @"\Chapters", "BidOpeningList");
                        var dirMulPriceItemsFilePath = Path.Combine(dirPath, "MulPriceFileItem.xml");
                        var dirPricePackFilePathHtm = Path.Combine(dirPath, "MulPrice.htm");
                        var dirPricePackGridFilePath = Path.Combine(dirPath, "MulPrice.xml");
                        var dirPricePackPriceGridFilePath = Path.Combine(dirPath,
                            "MulTotalPriceGrid.xml");
                        var dirPricePackFIlePathDoc = Path.Combine(dirPath, "MulPrice.doc");
                        // As above, a missing source is skipped, and the first copy that throws
                        // stops the remaining copies.
                        try
                        {
                            if (File.Exists(mulPriceItemsXmlFilePath))
                            {
                                File.Copy(mulPriceItemsXmlFilePath,
                                    dirMulPriceItemsFilePath, true);
                            }
                            if (File.Exists(mulPricePackHtmlFilePath))
                            {
                                File.Copy(mulPricePackHtmlFilePath,
                                    dirPricePackFilePathHtm, true);
                            }
                            if (File.Exists(mulPricePackGridFilePath))
                            {
                                File.Copy(mulPricePackGridFilePath,
                                    dirPricePackGridFilePath, true);
                            }
                            if (File.Exists(mulPricePackPriceGridFilePath))
                            {
                                File.Copy(mulPricePackPriceGridFilePath,
                                    dirPricePackPriceGridFilePath, true);
                            }
                            if (File.Exists(mulPricePackDocFilePath))
                            {
                                File.Copy(mulPricePackDocFilePath,
                                    dirPricePackFIlePathDoc, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                // Runs on every path, including the early return for an empty index.
                FrmMainControl.Manager.SaveBidPriceTableIndex();
            }

        }


        /// <summary>
        /// 离线数据预处理流程
        /// </summary>
        /// <param name="preProducessDataDone"></param>
        public override void PreProducessData(StartTypeOffline startType, EventHandler preProducessDataDone)
        {
            //复制模板数据包到标准编辑路径本地
            var templZipPath = Consts.ImportEzbFilePath + "BiddingFile.zip";
            if (File.Exists(templZipPath))
            {
                var destFileName = Consts.EditPath + "BiddingFile.zip";
                File.Copy(templZipPath, destFileName, true);
                if (File.Exists(destFileName))
                {
                    var unZipFile = new UnZipFile();
                    unZipFile.UnZip(new[] { destFileName, Consts.EditPath + "\\" });
                    LogHelper.WriteLog("将导入的文件导入到temp路径");
                    Consts.IsImprotEzbFile = true;
                }
            }
            // Unlike the online overload, offline import marks evaluation and price data as
            // already present, and nothing reads DocProps here.
            Consts.IsHadDownloadEvalFile = true;
            Consts.IsHadDownloadPriceFile = true;

            if (preProducessDataDone != null)
            {
                // Called synchronously, even when no zip was found.
                preProducessDataDone(null, null);
            }
        }

        public override void GenerateFileByStatus(StartTypeOnline startTypeOnline)
        {
            // Defers entirely to the base implementation.
            base.GenerateFileByStatus(startTypeOnline);
        }

        public override void GenerateFileByStatus(StartTypeOffline startTypeOffline)
        {
            base.GenerateFileByStatus(startTypeOffline);
        }
    }
}
