/*
 * Builds the data-item list for an online bidding document by combining an item structure read
 * from XML with values fetched from the server. GetDateItemStructure must run first, because it
 * fills _dataItemList from either the downloaded file's DataItems.xml or a copy of the local
 * template. GetDataItemValues then fetches a project-data dictionary and a bulletin rule
 * dictionary once per instance. The bulletin query also fills _allBulletinInfo through an out
 * parameter. Values are matched onto items in several passes, and then a set of descriptive items
 * is composed from the bulletin details. Failures are logged; a failure inside GetDataItemValues
 * yields an empty list.
 */
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingService;
using WELRITEC.BiddingService.Model;
using System;
using System.Collections.Generic;
using Comm.Library;
using System.IO;
using System.Linq;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BiddingFileMaker
{
    public class ProjectInfoBuilderByOnline : ProjectInfoBuilderBase
    {
        /// <summary>
        /// Project data keyed by item id, cached after the first GetDataItemValues call; it may be
        /// null if the download returns nothing.
        /// </summary>
        private Dictionary<string, string> dicNet = null;
        /// <summary>
        /// Bulletin rule values keyed by item id. This is null when GeneralFileType is null, when
        /// the query fails, or when the file type code matches no case.
        /// </summary>
        private Dictionary<string, string> dicBulletin = null;
        /// <summary>
        /// Filled only as an out argument of the bulletin or invitation queries; the composition
        /// pass reads it whenever dicBulletin is non-empty.
        /// </summary>
        private QueryAllBulletinInfoVo _allBulletinInfo;

        public override void GetDateItemStructure()
        {
            // Only when both flags are false is the local template used; if either a file was
            // downloaded or an ezb file was imported, the downloaded DataItems.xml is tried.
            if (Consts.IsHadDownloadBiddingFile == false & Consts.IsImprotEzbFile == false)
            {
                SetDateItemStructureByLocalDataItem();
            }
            else
            {
                SetDateItemStructureByDownLoadFile();
            }
            LogHelper.WriteLog(">>>>当前进度：读取数据项结构成功");
        }

        public override DataItemList GetDataItemValues()
        {
            try
            {
                // Both dictionaries are fetched together, keyed only on dicNet, so once dicNet is
                // set a null dicBulletin is never retried.
                if (dicNet == null)
                {
                    dicNet = this.GetDataDict();
                    dicBulletin = this.GetBulletinRuleDict();
                }

                //基本信息动态匹配【优先基本信息参数值】
                if (dicBulletin != null && dicBulletin.Keys.Count > 0)
                {
                    // Every key is tried against every item, but SetDataItemValue writes only
                    // where the key equals the item's effective id. Bulletin values are applied
                    // first so that a non-empty project value for the same id overwrites them in
                    // the next pass.
                    foreach (var printDataItem in dicBulletin.Keys)
                    {
                        foreach (var item in _dataItemList.ItemList)
                        {
                            SetDataItemValue(dicBulletin, printDataItem, item);
                        }
                    }
                }
                if (dicNet != null && dicNet.Keys.Count > 0)
                {
                    foreach (var printDataItem in dicNet.Keys)
                    {
                        if (printDataItem == "tenderName")
                        {
                            // The tender name is also published globally, even when its value is
                            // empty.
                            Consts.TenderName = dicNet[printDataItem];
                        }
                        foreach (var item in _dataItemList.ItemList)
                        {
                            SetDataItemValue(dicNet, printDataItem, item);
                        }
                    }
                }
                // This third pass lets the item's own source decide. A Bulletin or Enroll item
                // whose id is absent from its source dictionary is cleared and made editable;
                // otherwise it is set from that source, undoing any overwrite by the other
                // dictionary. For example, an Enroll item with id X present in both dictionaries
                // ends with the project value. Items of other sources keep what the first two
                // passes gave them. Where the key exists but its value is empty, the earlier value
                // survives.
                foreach (var item in _dataItemList.ItemList)
                {
                    var dataItemId = item.DataItemId;
                    if (!String.IsNullOrEmpty(item.DataItemIdPlatform))
                    {
                        dataItemId = item.DataItemIdPlatform;
                    }
                    if (item.InfoSource == InfoSourceEnum.Bulletin)
                    {
                        //来源于公告的不用考虑binding的匹配的参数
                        if (dicBulletin == null || !dicBulletin.ContainsKey(dataItemId))
                        {
                            item.DataItemReadOnly = "false";
                            item.DataItemValue = "";
                        }
                        else
                        {
                            SetDataItemValue(dicBulletin, dataItemId, item);
                        }
                    }
                    else if (item.InfoSource == InfoSourceEnum.Enroll)
                    {
                        if (dicNet == null || !dicNet.ContainsKey(dataItemId))
                        {
                            item.DataItemReadOnly = "false";
                            item.DataItemValue = "";
                        }
                        else
                        {
                            SetDataItemValue(dicNet, dataItemId, item);
                        }
                    }
                }
                // Composition only runs when bulletin rules were obtained, and it relies on
                // _allBulletinInfo from the same query. Matching here uses DataItemId only, not
                // the platform id.
                if (dicBulletin != null && dicBulletin.Keys.Count > 0)
                {
                    var olddataItemValue = string.Empty;
                    var packInfo = this._allBulletinInfo.QueryAllBulletinPackInfoVoList;
                    // The pack list is handed to the shared manager regardless of its size or
                    // content.
                    FrmMainControl.Manager.BidderQualificationList = packInfo;
                    var packNames = string.Empty;
                    foreach(var item in _dataItemList.ItemList)
                    {
                        if(item.DataItemId == "projectOverviewAndBiddingScope")
                        {
                            olddataItemValue = String.Empty;
                            // Codes 01, 31 and 33 produce address, period, scale and area lines;
                            // codes 21 and 32 produce survey and area lines. Any other code leaves
                            // the value empty. A null BuildAddress blanks the whole address, even
                            // if a detail address exists.
                            switch (Consts.GeneralFileType)
                            {
                                case "01":
                                case "31":
                                case "33":
                                    olddataItemValue += string.Format("  2.1 建设地点：{0}", _allBulletinInfo.BuildAddress == null ? "" : _allBulletinInfo.BuildAddress + " " + _allBulletinInfo.BuildDetailAddress) + "\n";
                                    olddataItemValue += string.Format("  2.2 计划工期：{0}", _allBulletinInfo.PlanConstructionPeriod == null ? "" : _allBulletinInfo.PlanConstructionPeriod) + "\n";
                                    olddataItemValue += string.Format("  2.3 招标规模：{0}", _allBulletinInfo.TenderScale == null ? "" : _allBulletinInfo.TenderScale) + "\n";
                                    olddataItemValue += string.Format("  2.4 招标范围：{0}", _allBulletinInfo.TenderingArea == null ? "" :  _allBulletinInfo.TenderingArea) + "\n";
                                    if (packInfo != null && packInfo.Count > 0)
                                    {
                                        // Pack names are comma-joined, so packs A and B give
                                        // "A,B". This last line gets no trailing newline.
                                        packNames = string.Join(",", packInfo.Select(c => c.PackName).ToList().ToArray());
                                        olddataItemValue += string.Format("  2.5 本次招标标段为：{0}", packNames);
                                    }
                                    break;
                                case "21":
                                case "32":
                                    olddataItemValue += string.Format("  2.1 项目概况：{0}", _allBulletinInfo.TenderSurvey == null ?  "" : (_allBulletinInfo.TenderSurvey)) + "\n";
                                    olddataItemValue += string.Format("  2.2 招标范围：{0}", _allBulletinInfo.TenderingArea == null ? "" : _allBulletinInfo.TenderingArea) + "\n";
                                    if (packInfo != null && packInfo.Count > 0)
                                    {
                                        packNames = string.Join(",", packInfo.Select(c => c.PackName).ToList().ToArray());
                                        olddataItemValue += string.Format("  2.3 本次招标标段为：{0}", packNames);
                                    }
                                    break;
                            }
                            item.DataItemValue = olddataItemValue;
                            item.DataItemIsVisible = "false";
                            item.DataItemReadOnly = "true";
                        }
                        else if(item.DataItemId == "generalQualifications")
                        {
                            //投标人须通过本工程报名资格审查：  1.基本资格条件：
                            //（报名.pacakge(packCode).qualifications.滤掉.qualificationType 本等于00，替换成招标文件第三章“投标人须知”第一条的报名基本资格条件，多个报名在原文内容上分别。

                            var dataItemValue = string.Empty;
                            // Each pack gets a header line followed by its type-00 requirements,
                            // numbered from 1, with numbering restarting per pack. Packs are
                            // separated by a newline. For example, pack P with two requirements
                            // gives " 标段名称：P\n  (1) r1\n  (2) r2".
                            if (packInfo != null && packInfo.Count > 0)
                            {
                                var indexpackName = 0;
                                foreach (var packageitem in packInfo)
                                {
                                    if (indexpackName != 0)
                                    {
                                        dataItemValue += "\n";
                                    }
                                    indexpackName++;
                                    dataItemValue += string.Format(" 标段名称：{0}", packageitem.PackName);

                                    if (packageitem.BidtBulletinTenderQualificationEntityVoList != null && packageitem.BidtBulletinTenderQualificationEntityVoList.Count > 0)
                                    {
                                        //通用资质
                                        var listerQq = packageitem.BidtBulletinTenderQualificationEntityVoList.FindAll(x => x.QualificationType == "00").ToList<BidtBulletinTenderQualificationEntityVo>();
                                        if (listerQq != null && listerQq.Count > 0)
                                        {
                                            int index = 1;
                                            foreach (var it in listerQq)
                                            {
                                                dataItemValue += string.Format("\n  ({0}) {1}", index, it.QualificationRequirement);
                                                index++;
                                            }
                                        }
                                    }

                                }
                            }
                            item.DataItemValue = dataItemValue;
                            item.DataItemReadOnly = "true";
                            item.DataItemIsVisible = "N";
                        }
                        else if (item.DataItemId == "specialQualifications")
                        {
                            //投标人须通过本工程报名资格审查：  2.特殊资格条件：
                            //（报名.pacakge(packCode).qualifications.滤掉.qualificationType 本等于01，替换成招标文件第三章“投标人须知”第二条的报名特殊资格条件，多个报名在原文内容上分别。

                            var dataItemValue = string.Empty;
                            // This mirrors the general qualifications block but keeps type-01
                            // requirements, and its header has no leading space.
                            if (packInfo != null && packInfo.Count > 0)
                            {
                                var indexpackName = 0;
                                foreach (var packageitem in packInfo)
                                {
                                    if (indexpackName != 0)
                                    {
                                        dataItemValue += "\n";
                                    }
                                    indexpackName++;
                                    dataItemValue += string.Format("标段名称：{0}", packageitem.PackName);

                                    if (packageitem.BidtBulletinTenderQualificationEntityVoList != null && packageitem.BidtBulletinTenderQualificationEntityVoList.Count > 0)
                                    {
                                        //特殊资质
                                        var listerQq = packageitem.BidtBulletinTenderQualificationEntityVoList.FindAll(x => x.QualificationType == "01").ToList<BidtBulletinTenderQualificationEntityVo>();
                                        if (listerQq != null && listerQq.Count > 0)
                                        {
                                            int index = 1;
                                            foreach (var it in listerQq)
                                            {
                                                dataItemValue += string.Format("\n  ({0}) {1}", index, it.QualificationRequirement);
                                                index++;
                                            }
                                        }
                                    }

                                }
                            }
                            item.DataItemValue = dataItemValue;
                            item.DataItemReadOnly = "true";
                            item.DataItemIsVisible = "N";
                        }
                        else if(item.DataItemId == "tenderFee")
                        {
                            //若： Bidt_bulletin_basic.tender_document_sale_method = 01，直接替换pacakge.documentPrice的值为投标文件单价
                            //若 ：tender_document_sale_method = 02， 直接替换pacakge.documentPrice的值为投标文件单价，多个报名。
                            olddataItemValue = String.Empty;
                            // Sale method 01 gives one bulletin-level price. Any other method
                            // gives one line per pack, each starting with a newline, so the value
                            // begins with "\n", and it stays empty when there are no packs.
                            var saleMethodFlag = this._allBulletinInfo.TenderDocumentSaleMethod == "01";
                            if (saleMethodFlag)
                            {
                                olddataItemValue = string.Format("{0}元", this._allBulletinInfo.DocumentPrice);
                            }
                            else
                            {
                                if (packInfo != null && packInfo.Count > 0)
                                {
                                    foreach (var bulletinpackVo in packInfo)
                                    {
                                        olddataItemValue += string.Format("\n  标段名称：{0}，标书金额：{1}元。", bulletinpackVo.PackName, bulletinpackVo.DocumentPrice);
                                    }

                                }
                            }
                            item.DataItemValue = olddataItemValue;
                            item.DataItemReadOnly = "true";
                            item.DataItemIsVisible = "false";
                        }
                        else if(item.DataItemId == "bidSecurity" || item.DataItemId == "bidBound")
                        {
                            //若 Bidt_bulletin_basic.tender_document_sale_method = 01，直接替换pacakge.bailPrice的值为项目保证金
                            //   若 ：tender_document_sale_method = 02， 直接替换pacakge.bailPrice的值为项目保证金，多个报名。
                            olddataItemValue = String.Empty;
                            // Sale method 01 uses the bulletin-level bail price. Otherwise only
                            // the first pack's bail price is used, prefixed with a space.
                            var saleMethodFlag = this._allBulletinInfo.TenderDocumentSaleMethod == "01";
                            if (saleMethodFlag)
                            {
                                olddataItemValue = string.Format("{0}", this._allBulletinInfo.BailPrice);
                            }
                            else
                            {
                                if (packInfo != null && packInfo.Count > 0)
                                {
                                    olddataItemValue += string.Format(" {0}", packInfo[0].BailPrice);
                                }

                            }
                            item.DataItemValue = olddataItemValue;
                            item.DataItemReadOnly = "true";
                            item.DataItemIsVisible = "false";
                            // The first item whose id matches bidBoundDaXie, ignoring case,
                            // receives the amount converted by RMBConvert. decimal.TryParse with
                            // default styles accepts the leading space from the per-pack branch.
                            // If the value does not parse, for example when it is empty, that item
                            // keeps its old value.
                            foreach (var dataItem in _dataItemList.ItemList)
                            {
                                if (dataItem.DataItemId.ToLower() == "bidBoundDaXie".ToLower())
                                {
                                    decimal outCapital = 0;
                                    if(decimal.TryParse(item.DataItemValue,out outCapital))
                                    {
                                        Comm.Library.RMBConvert rMBConvert = new RMBConvert();
                                        dataItem.DataItemValue = rMBConvert.RMBMoney(outCapital);
                                    }
                                    break;
                                }
                            }
                        }
                        else if (item.DataItemId == "projectAreaName")
                        {
                            // String concatenation treats a null part as empty, and the two parts
                            // are joined with no separator.
                            item.DataItemValue = this._allBulletinInfo.BuildAddress + this._allBulletinInfo.BuildDetailAddress;
                            item.DataItemReadOnly = "true";
                            item.DataItemIsVisible = "false";
                        }
                        else if (item.DataItemId == "buyerAddr")
                        {
                            item.DataItemValue = this._allBulletinInfo.BuyersLinkerAddress;
                            item.DataItemReadOnly = "true";
                            item.DataItemIsVisible = "false";
                        }
                        else
                        {
                        }
                    }
                    // The single-pack list is published only when there is exactly one pack.
                    if(packInfo != null && packInfo.Count ==1)
                    {
                        FrmMainControl.Manager.BulletinPackInfo = packInfo;
                    }
                }
                // The same list instance, modified in place, is returned.
                return this._dataItemList;
            }
            catch (Exception ex)
            {
                //错误日志
                LogHelper.WriteLog(ex.Message);
                // Any exception is logged and a new empty list is returned, while _dataItemList
                // keeps whatever changes were made before the failure.
                return new DataItemList();
            }
        }

        /// <summary>
        /// The item's effective id is its platform id when that is set, otherwise its own id. A
        /// write happens only when this id equals the key and the dictionary holds a non-empty
        /// value for it. The item then becomes read-only, and datetime items are re-parsed and
        /// reformatted with their FormatString.
        /// </summary>
        private void SetDataItemValue(Dictionary<string, string> dic, string dicKey, DataItem dataItem)
        {
            try
            {
                var dataItemId = dataItem.DataItemId;
                if (!string.IsNullOrEmpty(dataItem.DataItemIdPlatform))
                {
                    dataItemId = dataItem.DataItemIdPlatform;
                }
                if (dataItemId == dicKey && dic.ContainsKey(dicKey) && !string.IsNullOrEmpty(dic[dicKey]))
                {
                    dataItem.DataItemValue = dic[dicKey];
                    if (String.IsNullOrEmpty(dataItem.DataItemValue))
                    {
                        dataItem.DataItemReadOnly = "false";
                    }
                    else
                    {
                        dataItem.DataItemReadOnly = "true";
                        if (dataItem.DataType == "datetime")
                        {
                            try
                            {
                                dataItem.DataItemValue = DateTime.Parse(dataItem.DataItemValue).ToString(dataItem.FormatString);
                            }
                            catch (Exception ex)
                            {
                                // When parsing fails, the unformatted string stays as the item's
                                // value.
                                LogHelper.WriteLog("转换时间数据失败，原因：", ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 获取招标业务数据字典
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetDataDict()
        {
            LogHelper.WriteLog(">>>当前进度：开始下载项目数据信息");
            // Credentials and tender identifiers all come from the global Consts; the result may
            // be null, which callers check before use.
            var dataDict = FrmMainControl.Manager.GetDicDataItemList(Consts.UserName, Consts.AccessToken, Consts.Password
                , Consts.TenderNo, Consts.PackCodes, Consts.StageType, Consts.StageIds, Consts.TenderNoNumber);
            LogHelper.WriteLog(">>>当前进度：下载项目数据信息完成");
            return dataDict;
        }

        /// <summary>
        /// 依据公告数据构建动态匹配变量
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetBulletinRuleDict()
        {
            // The variable stays null when the code matches no case or an exception occurs before
            // assignment, and in that case null is returned.
            Dictionary<string, string> dic = null;
            try
            {
                if (Consts.GeneralFileType == null)
                {
                    return null;
                }
                LogHelper.WriteLog(">>>当前进度：开始下载公告规则信息");
                string errMsg = string.Empty;
                //普通招标文件
                if (Consts.FileType == "commonBiddingFile")
                {
                    switch (Consts.GeneralFileType)
                    {
                        case "01":
                        case "21":
                            dic = FrmMainControl.Manager.QueryAllBulletinInfo(Consts.BizId, out _allBulletinInfo,out errMsg);
                            break;
                        case "31":
                        case "32":
                        case "33":
                            dic = FrmMainControl.Manager.QueryAllInvitationInfo(Consts.BizId, out _allBulletinInfo,out errMsg);
                            break;
                    }
                }
                //公告类型为澄清补遗
                else
                {
                    switch (Consts.GeneralFileType)
                    {
                        case "01":
                        case "21":
                            dic = FrmMainControl.Manager.QueryClarificationAllBulletinInfo(Consts.BizId, out _allBulletinInfo,out errMsg);
                            break;
                        case "31":
                        case "32":
                        case "33":
                            dic = FrmMainControl.Manager.QueryClarificationAllInvitationInfo(Consts.BizId, out _allBulletinInfo,out errMsg);
                            break;
                    }
                }
                if (dic == null)
                {
                    // errMsg carries the service's error text from the out parameter.
                    LogHelper.WriteLog(">>>当前进度：下载公告规则信息异常，"+ errMsg);
                }
                else
                {
                    LogHelper.WriteLog(">>>当前进度：下载公告规则信息完成");
                }
                return dic;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return dic;
            }
        }

        /// <summary>
        /// 本地DataItem构造
        /// </summary>
        private void SetDateItemStructureByLocalDataItem()
        {
            // The local path copies the template into the temp edit folder as DataItems.xml,
            // overwriting any existing copy, and then parses the copy. Only tenderNo and
            // tenderName are made visible.
            var tempPath = Application.GetApplicationResTempPath();
            var dll = "WELRITEC.BiddingFileMaker";
            var editPath = tempPath + Path.DirectorySeparatorChar + dll;
            var itemPath = Path.Combine(Path.Combine(Application.GetZBGJTemplatePath(), "Data"), "BaseDataItems_WELRITEC.xml");
            var file = Path.Combine(editPath, "DataItems.xml");
            File.Copy(itemPath, file, true);
            LogHelper.WriteLog(">>>当前进度：利用文件[" + itemPath + "]获取数据项结构");
            _dataItemList = this.GetDateItem(file);
            foreach (var item in _dataItemList.ItemList)
            {
                if (item.DataItemId == "tenderNo" || item.DataItemId == "tenderName")
                {
                    item.DataItemIsVisible = "Y";
                }
                else
                {
                    item.DataItemIsVisible = "N";
                }
            }
        }

        /// <summary>
        /// 下载的DataItem构造
        /// </summary>
        private void SetDateItemStructureByDownLoadFile()
        {
            // The path is built with a backslash separator. If the downloaded file has no
            // DataItems.xml, the local template is used instead.
            var file = Consts.EditPath + "\\DataItems.xml";
            LogHelper.WriteLog(">>>当前进度：利用文件[" + file + "]获取数据项结构");
            if (File.Exists(file) == false)
            {
                LogHelper.WriteLog(">>>当前进度：异常，下载的招标文件不存在数据项文件，利用本地的DataItem.xml文件继续完成操作！");
                SetDateItemStructureByLocalDataItem();
            }
            else
            {
                _dataItemList = this.GetDateItem(file);
            }
        }
    }
}
