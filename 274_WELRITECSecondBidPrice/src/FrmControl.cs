/*
 * Connects the multi-round quoting screens to the quoting service, the local XML files and the
 * upload component. The two service calls pass the caller's tender keys along with the user name,
 * access token and password from Common.Consts, and return error text through lInfo. The local
 * price data goes to BidPrice.xml and is read back. The attached PDFs are listed in
 * BidFileIndex.xml. ZipFileList refuses to build an archive unless every indexed PDF and both XML
 * files are already in the folder, so those files must be saved first. GetUploadBidFileInf builds
 * an uploader and re-raises its progress, completion and error events as this class's own events.
 */
using WELRITEC.SecondBidPrice.Model;
using WELRITEC.SecondBidPriceService;
using WELRITEC.SecondBidPriceService.Model;
using WELRITEC.BaseModel;
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Library.XML;
using Comm.Library.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using ValueAlign = System.Drawing.ContentAlignment;

namespace WELRITEC.SecondBidPrice
{
    /// <summary>
    /// 投送标程序控制层类
    /// </summary>
    public class FrmControl
    {
        ////报价服务
        private ISecondBidPriceService _secondBidPriceService = SecondBidPriceServiceFactory.GetSweepCodeService();
        #region 短 轮 报 价
       
       
        #region 获取用户多轮报价数据集

        /// <summary>
        /// 获取用户多轮报价数据集
        /// </summary>
        /// <param name="tenderNoNumber">招标编号</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packCode">标段代码号</param>
        /// <param name="stageType">分阶段代码值</param>
        /// <param name="stageId">分组别代码值</param>
        /// <param name="lInfo">错误信息</param>
        /// <returns>获取用户多轮报价数据集</returns> 
        public List<SecondBidPriceItem> GetUserSecondBidPriceList(string tenderNoNumber, string tenderNo, string packCode, string stageType, string stageId, ref string lInfo)
        {
            // Uses the shared credentials from Common.Consts instead of parameters; the service
            // puts any error message into lInfo.
            return _secondBidPriceService.GetUserSecondBidPriceList(tenderNoNumber, tenderNo, packCode, stageType, stageId, Common.Consts.UserName, Common.Consts.AccessToken, Common.Consts.Password, ref lInfo);
        }
        #endregion

        #region 确认开启多轮报价

        /// <summary>
        /// 确认开启多轮报价
        /// </summary>
        /// <param name="tenderNoNumber">招标编号</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="packCode">标段代码号</param>
        /// <param name="stageType">分阶段代码值</param>
        /// <param name="stageId">分组别代码值</param>
        /// <param name="offerTimes">多轮报价次数</param>
        /// <param name="lInfo">错误信息</param>
        /// <returns>确认开启多轮报价</returns>
        public bool ConfirmSecondBidPriceFiles(string tenderNoNumber, string tenderNo, string packCode, string stageType, string stageId, string offerTimes, ref string lInfo)
        {
            // offerTimes is passed on as a string; the service's result and lInfo message are
            // returned unchanged.
            return _secondBidPriceService.ConfirmSecondBidPriceFiles(tenderNoNumber, tenderNo, packCode, stageType, stageId, offerTimes, Common.Consts.UserName, Common.Consts.AccessToken, Common.Consts.Password, ref lInfo);

        }
        #endregion


        #region 根据BidPrice.xml数据描述文件转换为BidPriceItem对象

        /// <summary>
        /// 根据BidPrice.xml文本内容转换为BidPriceItem对象
        /// </summary>
        /// <param name="strXml">BidPrice.xml文本内容</param>
        public BidPriceItem GetBidPriceTempList(string strXml)
        {
            try
            {
                List<BidPriceItem> bidPriceItemList = new List<BidPriceItem>(); ;
                // The first list instance is replaced here; the text must have a bidPriceList
                // root, and only the first bidPrice in it is used.
                bidPriceItemList = XmlSerializerHelper.Deserializer<List<BidPriceItem>>(strXml, "bidPriceList");
                if (bidPriceItemList != null && bidPriceItemList.Count > 0)
                {
                    return bidPriceItemList[0];
                }
                else
                {
                    // An empty or missing list gives null, the same result a parse failure gives,
                    // so callers cannot tell the two apart.
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any parse failure is logged and null is returned.
                LogHelper.WriteLog("解析BidPrice文本异常", ex);
                return null;
            }
        }
        #endregion
        #region 检查是否超限
        /// <summary>
        /// 检查是否超限
        /// </summary>
        /// <param name="fInfo"></param>
        /// <param name="oFilesizeLimit"></param>
        /// <returns></returns>
        public bool CheckFileSizeIsLimited(FileInfo fInfo, out int oFilesizeLimit)
        {
            // The limit is in megabytes. A result of -1 means there is no limit for this
            // extension, so the general limit is used.
            var filesizeLimit = BaseLibrary.SettingConfig.SystemConfigManager().GetFileSizeLimitByExt(fInfo.Extension);
            if (filesizeLimit == -1)
            {
                filesizeLimit = BaseLibrary.SettingConfig.SystemConfigManager().GetFileSizeLimit();
            }
            oFilesizeLimit = filesizeLimit;
            // The file must be strictly larger than the limit: with a limit of 10, a
            // 10,485,760-byte file passes and 10,485,761 bytes counts as over.
            return (fInfo.Length > filesizeLimit * 1024 * 1024);
        }
        #endregion
        #region 保存Xml文件

        /// <summary>
        /// 保存本地报价数据至xml文本文件中
        /// </summary>
        /// <param name="bidPriceItem">保存的价格对象</param>
        /// <param name="filePath">文件路径</param>
        /// <returns>true 成功、false 失败</returns>
        public bool SaveSecondPriceXML(BidPriceItem bidPriceItem, string filePath)
        {
            // FileMode.Create truncates any existing file; the stream is opened outside the try,
            // so a failure to open it reaches the caller as an exception instead of false.
            FileStream xmlStream = new FileStream(filePath, FileMode.Create);
            XmlTextWriter writer = new XmlTextWriter(xmlStream, Encoding.UTF8);
            try
            {
                // A null item writes nothing and leaves the newly created file empty, yet the
                // method still returns true.
                if (bidPriceItem != null)
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("bidPriceList");
                    //保存根标签的命名空间
                    writer.WriteAttributeString("xmlns", "http://www.e-bidding.org");
                    writer.WriteStartElement("bidPrice");
                    #region PriceItem
                    if (bidPriceItem.Price != null)
                    {
                        writer.WriteStartElement("priceItem");
                        writer.WriteStartElement("valueAlign");
                        if (default(ValueAlign) == bidPriceItem.Price.ValueAlign)
                        {
                            writer.WriteValue(bidPriceItem.Price.ValueAlign.ToString());
                        }
                        else
                        {
                            writer.WriteValue(bidPriceItem.Price.ValueAlign.ToString());
                        }
                        writer.WriteEndElement();
                        // Every text field follows one pattern: the element is always written,
                        // with a CDATA section only when the value is set, so null gives an empty
                        // element.
                        writer.WriteStartElement("id");
                        if (bidPriceItem.Price.Id != null)
                            writer.WriteCData(bidPriceItem.Price.Id.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement("name");
                        if (bidPriceItem.Price.Name != null)
                            writer.WriteCData(bidPriceItem.Price.Name.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement("unit");
                        if (bidPriceItem.Price.Unit != null)
                            writer.WriteCData(bidPriceItem.Price.Unit.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement("currencyName");
                        if (bidPriceItem.Price.CurrencyName != null)
                            writer.WriteCData(bidPriceItem.Price.CurrencyName.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement("currencyCode");
                        if (bidPriceItem.Price.CurrencyCode != null)
                            writer.WriteCData(bidPriceItem.Price.CurrencyCode.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement("value");
                        if (bidPriceItem.Price.Value != null)
                            writer.WriteCData(bidPriceItem.Price.Value.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement("contentValue");
                        if (bidPriceItem.Price.ContentValue != null)
                            writer.WriteCData(bidPriceItem.Price.ContentValue.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement("hasCapitalprice");
                        if (default(bool) == bidPriceItem.Price.HasCapitalPrice)
                        {
                            writer.WriteValue(bidPriceItem.Price.HasCapitalPrice);
                        }
                        else
                        {
                            writer.WriteValue(bidPriceItem.Price.HasCapitalPrice);
                        }
                        writer.WriteEndElement();
                        writer.WriteStartElement("sortNo");
                        if (default(int) == bidPriceItem.Price.SortNo)
                        {
                            writer.WriteValue(bidPriceItem.Price.SortNo.ToString());
                        }
                        else
                        {
                            writer.WriteValue(bidPriceItem.Price.SortNo.ToString());
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                    // Each other item is written as an item element directly under bidPrice, with
                    // no listOtherItem wrapper; GetSecondPrice adds that wrapper back when
                    // reading.
                    foreach (OtherItem otherItem in bidPriceItem.ListOtherItem)
                    {
                        writer.WriteStartElement("item");
                        writer.WriteStartElement("valueAlign");
                        // Other items always get the fixed alignment MiddleLeft, whatever their
                        // data holds.
                        writer.WriteValue("MiddleLeft");
                        writer.WriteEndElement();
                        writer.WriteStartElement("id");
                        if (otherItem.Id != null)
                            writer.WriteCData(otherItem.Id.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement("name");
                        if (otherItem.Name != null)
                            writer.WriteCData(otherItem.Name.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement("unit");
                        if (otherItem.Unit != null)
                            writer.WriteCData(otherItem.Unit.ToString());
                        writer.WriteEndElement();

                        // Unlike priceItem, other items get no currencyName or currencyCode
                        // elements.
                        writer.WriteStartElement("value");
                        if (otherItem.Value != null)
                            writer.WriteCData(otherItem.Value.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement("contentValue");
                        if (otherItem.ContentValue != null)
                            writer.WriteCData(otherItem.ContentValue.ToString());
                        writer.WriteEndElement();
                        writer.WriteStartElement("hasCapitalprice");
                        if (default(bool) == otherItem.HasCapitalPrice)
                        {
                            writer.WriteValue(otherItem.HasCapitalPrice);
                        }
                        else
                        {
                            writer.WriteValue(otherItem.HasCapitalPrice);
                        }
                        writer.WriteEndElement();
                        writer.WriteStartElement("sortNo");
                        // 如果SortNo不为null
                        if (otherItem.SortNo != null)
                        {
                            writer.WriteValue(otherItem.SortNo.ToString());
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                    #endregion PriceItem
                    // Closes bidPrice and then bidPriceList, in reverse order of opening.
                    writer.WriteEndElement();
                    writer.WriteEndElement();

                    writer.WriteEndDocument();
                    writer.Close();
                    xmlStream.Close();
                }
                return true;
            }
            catch (System.Exception e)
            {
                writer.Close();
                xmlStream.Close();
                LogHelper.WriteLog("保存数据时异常", e);
                return false;
            }
            finally
            {
                writer.Close();
                xmlStream.Close();
            }
        }
        #endregion

        #region 读取Xml文件
        /// <summary>
        /// 读取Xml
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public BidPriceItem GetSecondPrice(string filePath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch external resources such as DTDs
                // referenced by the file.
                doc.XmlResolver = null;
                doc.Load(filePath);
                var xmlString = doc.InnerXml;
                // The saved file has no listOtherItem wrapper, but BidPriceItem maps the items
                // with XmlArray("listOtherItem"), so one is added around them here. This relies on
                // at most one priceItem and one bidPrice tag.
                if (xmlString.Contains("</priceItem>"))
                    xmlString = xmlString.Replace("</priceItem>", "</priceItem><listOtherItem>");
                else
                    xmlString = xmlString.Replace("<bidPrice>", "<bidPrice><listOtherItem>");
                // Closes the inserted wrapper just before the end of bidPrice, so the wrapper
                // holds every item element.
                xmlString = xmlString.Replace("</bidPrice>", "</listOtherItem></bidPrice>");
                // Escaped angle brackets are turned back into literal markup characters before the
                // text is deserialized.
                xmlString = xmlString.Replace("&lt;", "<");
                xmlString = xmlString.Replace("&gt;", ">");
                List<BidPriceItem> bidPriceItemList = new List<BidPriceItem>();
                // Uses the same root name as GetBidPriceTempList and returns only the first
                // bidPrice, or null when there is none.
                bidPriceItemList = XmlSerializerHelper.Deserializer<List<BidPriceItem>>(xmlString, "bidPriceList");
                if (bidPriceItemList != null && bidPriceItemList.Count > 0)
                {
                    return bidPriceItemList[0];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取本地BidPrice文件异常", ex);
                return null;
            }

        }
        #endregion
        #region 保存索引文件

        /// <summary>
        /// 保存索引文件xml
        /// </summary>
        /// <param name="list">文件索引集合对象</param>
        /// <param name="filePath">文件路径</param>
        /// <returns></returns>
        public bool SaveFileIndexXML(List<BidFileIndexItem> list, string filePath)
        {
            try
            {
                // The root name bidFileItemList matches the one GetFileIndexItemList expects when
                // reading the file back.
                XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(list, "bidFileItemList", filePath);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存数据时异常", ex);
                return false;
            }
        }
        #endregion

        #region 读取索引文件
        /// <summary>
        /// 读取BidFileIndex.xml索引文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public List<BidFileIndexItem> GetFileIndexItemList(string filePath)
        {
            // A missing file returns this empty list, while a read or parse failure returns null,
            // so callers see three different outcomes.
            List<BidFileIndexItem> list = new List<BidFileIndexItem>();
            try
            {
                if (File.Exists(filePath))
                {
                    list = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(filePath, "bidFileItemList");
                }
                return list;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取索引文件数据时异常", ex);
                return null;
            }
        }
        #endregion
        #endregion
        #region 属性/文件上传
        //进度值事件
        public event FileProgress UpLoadTranProgress;
        ///所有上传结束事件
        public event EventHandler UpLoadAllFileTranOver;
        //文件传输异常事件
        public event FileTransferException UpLoadFileTransferException;
        /// <summary>
        /// 获取文件上传接口
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="tenderNo"></param>
        /// <returns></returns>
        public IUploadFile GetUploadBidFileInf(string fileName, string tenderNo, string tenderNoNumber, string packCode, string stageType, string stageId)
        {
            // The base address comes from configuration, and the query string below is appended to
            // it.
            string uploadUrl = BaseLibrary.SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // Each value is URL-escaped and null becomes an empty string; orgCode is always sent
            // empty and fileType is fixed to the attachment type.
            uploadUrl += string.Format("?fileType=secondBidPriceAttachment&tenderNo={0}&userName={1}&accessToken={2}&password={3}&stageType={4}&orgCode={5}&packCodes={6}&stageIds={7}&tenderNoNumber={8}", Uri.EscapeDataString(tenderNo ?? ""), Uri.EscapeDataString(Common.Consts.UserName ?? ""), Uri.EscapeDataString(Common.Consts.AccessToken ?? ""), Uri.EscapeDataString(Common.Consts.Password ?? ""), Uri.EscapeDataString(stageType ?? ""), "", Uri.EscapeDataString(packCode ?? ""), Uri.EscapeDataString(stageId ?? ""), Uri.EscapeDataString(tenderNoNumber ?? ""));
            int exceptionRetryTimes = BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int maxThreadCount = BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            // Thread count and retry count come from configuration; each call replaces _fileUpload
            // with a new uploader.
            _fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, uploadUrl, maxThreadCount, exceptionRetryTimes, "");
            // The numeric progress percentage is cast to float, and the byte counts and speed are
            // dropped before UpLoadTranProgress is raised.
            _fileUpload.ProgressChanged += (s, totalBytes, transBytes, progressPercentage, speed) => fileUpload_TranProgress(s, (float)progressPercentage);
            // Every FileTranOver from the uploader is raised as UpLoadAllFileTranOver with empty
            // args; the name, URL and response data are not passed on.
            _fileUpload.FileTranOver += (object s, string name, string url, ref object responseData) => fileUpload_AllFileTranOver(s, EventArgs.Empty);
            // The abort flag goes by ref, so a subscriber can set it to tell the uploader to stop.
            _fileUpload.FileTransferException += fileUpload_FileTransferException;
            return _fileUpload;
        }
        //文件上传接口
        IUploadFile _fileUpload;
        //进度值事件处理函数-供文件上传使用
        private void fileUpload_TranProgress(object sender, float progress)
        {

            // With no subscribers the event is null, so the progress report is dropped.
            if (UpLoadTranProgress != null)
                UpLoadTranProgress(sender, progress);
        }
        //所有文件上传完成事件处理函数-供文件上传使用
        private void fileUpload_AllFileTranOver(object sender, EventArgs e)
        {
            if (UpLoadAllFileTranOver != null)
                UpLoadAllFileTranOver(sender, e);
        }
        /// <summary>
        /// 文件传输异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void fileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // If no one is subscribed, abort keeps the value the uploader passed in.
            if (UpLoadFileTransferException != null)
                UpLoadFileTransferException(sender, exception, ref abort);
        }
        #region 压缩相关方法
        /// <summary>
        /// 压缩文件列表
        /// </summary>
        /// <param name="fileIndexList"></param>
        /// <param name="zipOutputFileName"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool ZipFileList(List<BidFileIndexItem> fileIndexList, string zipOutputFileName, string filePath)
        {
            // A full zipOutputFileName is used as it is; a bare name is placed in filePath.
            string file = Path.Combine(filePath, zipOutputFileName);
            // Any previous archive is deleted first, so files are never added to an old one.
            if (File.Exists(file))
            {
                File.Delete(file);
            }
            // The archive object is created before the checks, but nothing is written unless every
            // file below is found.
            ZipFile zip = new ZipFile();
            List<string> list = new List<string>();
            // Each index entry needs a FileId.pdf in filePath; the first one missing is logged and
            // false is returned. An empty index list adds no PDFs.
            foreach (var fileitem in fileIndexList)
            {
                //文件检查
                if (!File.Exists(Path.Combine(filePath, fileitem.FileId + ".pdf")))
                {
                    LogHelper.WriteLog("方法名：ZipfFileList ，文件缺失：" + Path.Combine(filePath, fileitem.FileId + ".pdf"));
                    return false;
                }
                list.Add(Path.Combine(filePath, fileitem.FileId + ".pdf"));
            }
            //索引文件
            if (File.Exists(filePath + "BidFileIndex.xml"))
            {
                list.Add(filePath + "BidFileIndex.xml");
            }
            else
            {
                LogHelper.WriteLog("多轮报价压缩时没有找到BidFileIndex.xml");
                return false;
            }
            //报价文件
            if (File.Exists(filePath + "BidPrice.xml"))
            {
                list.Add(filePath + "BidPrice.xml");
            }
            else
            {
                LogHelper.WriteLog("多轮报价压缩时没有找到BidPrice.xml");
                return false;
            }
            // The archive is written to the combined path that was checked and deleted above.
            return zip.ZipFiles(list, file);
        }
        #endregion        
        #endregion
    }
}
