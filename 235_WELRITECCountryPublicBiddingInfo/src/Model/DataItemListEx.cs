/*
 * Turns the national platform's notice objects into flat lists of DataItem id/value pairs. There
 * are five constructors: tender notices, win-candidate publicity, win-result publicity, change
 * notices, and the ContractNoticeInfo reply or decision notice. Each constructor reads fields from
 * its notice object cnInfo and from the project and bid-section object cpInfo. It reshapes dates,
 * money, fund sources and bid-section lists into display text, then appends one DataItem per field
 * to the inherited ItemList in a fixed order. The only state is the ItemList each constructor
 * fills. Each body runs inside one try block whose catch only logs, so a failure leaves just the
 * items added before it.
 */
using Comm.Library;
using WELRITEC.BaseModel.DataItems;
using Comm.Library.XML;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.PublicBiddingInfoService.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WELRITEC.CountryPublicBiddingInfo.Model
{
    /// <summary>
    /// 国家平台公告数据项
    /// </summary>
    public class DataItemListEx : DataItemList
    {
        #region 招标公告构造函数
        /// <summary>
        /// 国家平台招标公告数据项
        /// </summary>
        /// <param name="cnInfo"></param>
        public DataItemListEx(CountryNoticeInfo cnInfo,CountryTenderProjectBidSections cpInfo)
        {
            // The whole tender-notice conversion is one try block. The first exception stops every
            // later item and is only written to the log. Causes include a missing list, a failed
            // DateTime.Parse or a too-short bid-section code. The caller therefore gets a partly
            // filled ItemList rather than an error, and cannot tell from the object alone that
            // conversion stopped early.
            try
            {
                // Only a notice whose NoticeType is exactly the string "7" gets these ten leading
                // consultation, buyer and agency items. For every other type they are not added at
                // all, not even as empty items. Code that reads them by id must therefore handle
                // their absence.
                if (cnInfo.NoticeType == "7")
                {
                    //咨询标题
                    DataItem consultTitle = new DataItem();
                    // Every item in this file follows the same steps: create a DataItem, set its
                    // fixed DataItemId key, set its DataItemValue string, then Add it. The
                    // sequence of Add calls is exactly the sequence of entries in ItemList.
                    consultTitle.DataItemId = "consultTitle";
                    consultTitle.DataItemValue = cnInfo.ConsultTitle;
                    this.ItemList.Add(consultTitle);

                    //预算金额（币种）
                    DataItem consultAmount = new DataItem();
                    consultAmount.DataItemId = "consultAmount";
                    // Amount and currency are joined with full-width parentheses. For example,
                    // ConsultAmount "50" and ConsultAmountCurrency "人民币" give "50（人民币）". C# string
                    // concatenation treats null as empty, so a missing currency yields "50（）" and
                    // a missing amount yields "（人民币）".
                    consultAmount.DataItemValue = cnInfo.ConsultAmount + "（" + cnInfo.ConsultAmountCurrency + "）";
                    this.ItemList.Add(consultAmount);

                    //意向咨询范围
                    DataItem consultEngageRange = new DataItem();
                    consultEngageRange.DataItemId = "consultEngageRange";
                    // The consultation range and subject use the already formatted Str variants of
                    // those fields on the notice. They are copied as they come, with no further
                    // formatting here.
                    consultEngageRange.DataItemValue = cnInfo.ConsultEngageRangeStr;
                    this.ItemList.Add(consultEngageRange);

                    //意向咨询项目描述
                    DataItem consultEngageSubject = new DataItem();
                    consultEngageSubject.DataItemId = "consultEngageSubject";
                    consultEngageSubject.DataItemValue = cnInfo.ConsultEngageSubjectStr;
                    this.ItemList.Add(consultEngageSubject);

                    //咨询承接截止时间
                    DataItem consultDeadLine = new DataItem();
                    consultDeadLine.DataItemId = "consultDeadLine";
                    // The consultation deadline is copied as raw text, unlike the publish, open
                    // and reference times further down, which are parsed and reformatted.
                    consultDeadLine.DataItemValue = cnInfo.ConsultDeadLine;
                    this.ItemList.Add(consultDeadLine);

                    //咨询推荐方式
                    DataItem proposalType = new DataItem();
                    proposalType.DataItemId = "proposalType";
                    proposalType.DataItemValue = cnInfo.ProposalType;
                    this.ItemList.Add(proposalType);

                    //单一来源方式
                    DataItem selectionMethod = new DataItem();
                    selectionMethod.DataItemId = "selectionMethod";
                    selectionMethod.DataItemValue = cnInfo.SelectionMethod;
                    this.ItemList.Add(selectionMethod);

                    //采购人联系人传真
                    DataItem buyersFax = new DataItem();
                    buyersFax.DataItemId = "buyersFax";
                    // Only the first entry of TenderInfoList is used for buyer data. A null list
                    // yields an empty string, but a non-null empty list makes the [0] index throw.
                    // That exception ends the whole conversion through the catch.
                    buyersFax.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].Fax : "";
                    this.ItemList.Add(buyersFax);

                    //采购人组织机构代码
                    DataItem buyersCode = new DataItem();
                    buyersCode.DataItemId = "buyersCode";
                    // Same first-entry rule as the fax item: a null TenderInfoList gives "", and
                    // otherwise the first tender's TenderCode is used.
                    buyersCode.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderCode : "";
                    this.ItemList.Add(buyersCode);

                    //代理机构联系人传真
                    DataItem tenderFax = new DataItem();
                    tenderFax.DataItemId = "tenderFax";
                    // A null TenderAgencyInfo turns every agency-derived item into an empty string
                    // instead of throwing. The same guard is repeated for each agency field in all
                    // constructors.
                    tenderFax.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.Fax : "";
                    this.ItemList.Add(tenderFax);

                    //招标代理机构组织机构代码
                    DataItem agencyCode = new DataItem();
                    // This item's id is "tenderCode", the same id used later for
                    // cnInfo.TenderCode. A type "7" notice therefore holds two items with that id:
                    // this agency code first, and the notice's TenderCode later in the list.
                    agencyCode.DataItemId = "tenderCode";
                    agencyCode.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyCode : "";
                    this.ItemList.Add(agencyCode);
                }

                //供应商资格预审申请文件递交的截止时间
                DataItem biddingFilePostage = new DataItem();
                // From here on, items are added for every notice type, after any type "7" items
                // above.
                biddingFilePostage.DataItemId = "biddingFilePostage";
                biddingFilePostage.DataItemValue = cnInfo.BiddingFilePostage;
                this.ItemList.Add(biddingFilePostage);

                //代理机构执业证编号
                DataItem pCode = new DataItem();
                pCode.DataItemId = "pCode";
                // The practice code is stored as is, and the next item classifies it by its text.
                pCode.DataItemValue = cnInfo.PracticeCode;
                this.ItemList.Add(pCode);
                DataItem pCodeType = new DataItem();
                pCodeType.DataItemId = "pCodeType";
                // The two keywords are checked in order, so a code containing both "采购指南" and
                // "采购规定" is classed as "采购指南". A null code, or one containing neither keyword,
                // gets the combined label "采购指南/采购规定". The null checks keep Contains from being
                // called on null.
                if (cnInfo.PracticeCode != null && cnInfo.PracticeCode.Contains("采购指南"))
                {
                    pCodeType.DataItemValue = "采购指南";
                }
                else if (cnInfo.PracticeCode != null && cnInfo.PracticeCode.Contains("采购规定"))
                {
                    pCodeType.DataItemValue = "采购规定";
                }
                else
                {
                    pCodeType.DataItemValue = "采购指南/采购规定"; 
                }
                this.ItemList.Add(pCodeType);

                //资金性质
                DataItem fundsAttribute = new DataItem();
                fundsAttribute.DataItemId = "fundsAttribute";
                fundsAttribute.DataItemValue = cnInfo.FundsAttribute;
                this.ItemList.Add(fundsAttribute);

                //资金来源
                DataItem fundsObtainType = new DataItem();
                fundsObtainType.DataItemId = "fundsObtainType";
                fundsObtainType.DataItemValue = cnInfo.FundsObtainType;
                this.ItemList.Add(fundsObtainType);

                //列表日期
                DataItem releaseDate = new DataItem();
                releaseDate.DataItemId = "releaseDate";
                // The release date is copied unformatted as text; no parsing happens, so any
                // string passes through.
                releaseDate.DataItemValue = cnInfo.ReleaseDate;
                this.ItemList.Add(releaseDate);

                //付款信息
                DataItem payInfo = new DataItem();
                payInfo.DataItemId = "payInfo";
                payInfo.DataItemValue = cnInfo.PayInfo;
                this.ItemList.Add(payInfo);

                //招标方式
                DataItem tenderModeName = new DataItem();
                tenderModeName.DataItemId = "tenderModeName";
                // The tender mode comes from cpInfo, not cnInfo. cpInfo is dereferenced here with
                // no null check, so every constructor in this file requires a non-null cpInfo. A
                // null one throws and ends conversion.
                tenderModeName.DataItemValue = cpInfo.TenderModeName;
                this.ItemList.Add(tenderModeName);

                //预算类型
                DataItem budgetType = new DataItem();
                budgetType.DataItemId = "budgetType";
                budgetType.DataItemValue = cnInfo.BudgetType;
                this.ItemList.Add(budgetType);

                //招标人类型
                DataItem tenderType = new DataItem();
                tenderType.DataItemId = "tenderType";
                // The tender type is read from cpInfo's first tender, not from the notice's own
                // TenderInfoList. When cpInfo has no list, or the first tender's type is null or
                // empty, the item falls back to "业主/买方". An empty non-null list throws at the
                // index instead.
                tenderType.DataItemValue = cpInfo.TenderInfoList != null ? cpInfo.TenderInfoList[0].TenderType : "";
                if (string.IsNullOrEmpty(tenderType.DataItemValue))
                {
                    tenderType.DataItemValue = "业主/买方";
                }
                this.ItemList.Add(tenderType);

                //亚投行贷款编码
                DataItem loanCode = new DataItem();
                loanCode.DataItemId = "loanCode";
                // The loan, contract and project items that follow copy ABank fields one to one,
                // without formatting or defaults, so a null field yields a null DataItemValue.
                loanCode.DataItemValue = cnInfo.ABankLoanCode;
                this.ItemList.Add(loanCode);

                //合同名称
                DataItem contractName = new DataItem();
                contractName.DataItemId = "contractName";
                contractName.DataItemValue = cnInfo.ABankContractName;
                this.ItemList.Add(contractName);

                //合同编号
                DataItem contractCode = new DataItem();
                contractCode.DataItemId = "contractCode";
                contractCode.DataItemValue = cnInfo.ABankContractCode;
                this.ItemList.Add(contractCode);

                //亚投行对应项目名称
                DataItem loanTenderName = new DataItem();
                loanTenderName.DataItemId = "loanTenderName";
                loanTenderName.DataItemValue = cnInfo.ABankProjectName;
                this.ItemList.Add(loanTenderName);

                //接受地点
                DataItem SendAddr = new DataItem();
                SendAddr.DataItemId = "SendAddr";
                // The id "SendAddr" receives BidUrl. "docSubmitPlace" further down is filled from
                // the same BidUrl, so both items always carry identical text.
                SendAddr.DataItemValue = cnInfo.BidUrl;
                this.ItemList.Add(SendAddr);

                //采购指南版本
                DataItem procurementGuideVersion = new DataItem();
                procurementGuideVersion.DataItemId = "procurementGuideVersion";
                // An empty or null guide version stays empty. Any other value is wrapped in
                // full-width parentheses, so "2019" becomes "（2019）". The parentheses are part of
                // the value, so a template can place it right after a label.
                if (string.IsNullOrEmpty(cnInfo.ProcurementGuideVersion))
                {
                    procurementGuideVersion.DataItemValue = "";
                }
                else
                {
                    procurementGuideVersion.DataItemValue = "（" + cnInfo.ProcurementGuideVersion + "）"; 
                }
                this.ItemList.Add(procurementGuideVersion);

                //招标文件发售时间
                DataItem bidInvitationDate = new DataItem();
                bidInvitationDate.DataItemId = "bidInvitationDate";
                // The sale time is optional: an empty string gives "". Otherwise it is parsed with
                // DateTime.Parse and rewritten as "yyyy-MM-dd HH:mm", which drops seconds, so
                // "…09:30:15" ends as "…09:30". Text that does not parse throws into the catch and
                // stops the remaining items.
                bidInvitationDate.DataItemValue = string.IsNullOrEmpty(cnInfo.BidInvitationDate) ? "" : DateTime.Parse(cnInfo.BidInvitationDate).ToString("yyyy-MM-dd HH:mm");
                this.ItemList.Add(bidInvitationDate);

                //招标文件发售方式
                DataItem biddingFileSendMethod = new DataItem();
                biddingFileSendMethod.DataItemId = "biddingFileSendMethod";
                biddingFileSendMethod.DataItemValue = cnInfo.BiddingFileSendMethod;
                this.ItemList.Add(biddingFileSendMethod);

                //购买方式选择
                DataItem payMethod = new DataItem();
                payMethod.DataItemId = "payMethod";
                // Only a PayMode exactly equal to "汇款" is expanded into a sentence. The sentence
                // adds the remittance organisation name, bank name and account in that order, each
                // filled from its own field. Any other mode, including null, is copied through
                // unchanged.
                if (cnInfo.PayMode == "汇款")
                {
                    payMethod.DataItemValue = string.Format("{0}。机构名称：{1}，开户银行名称：{2}，银行账号信息：{3}。", cnInfo.PayMode, cnInfo.RemittanceOrgName,cnInfo.RemittanceBankName,cnInfo.RemittanceBankAccount);
                }
                else
                {
                    payMethod.DataItemValue = cnInfo.PayMode;
                }
                this.ItemList.Add(payMethod);

                //招标文件价格
                DataItem biddingFilePrice = new DataItem();
                biddingFilePrice.DataItemId = "biddingFilePrice";
                // The "元" unit is always appended, so a null or empty price yields just "元" rather
                // than an empty value.
                biddingFilePrice.DataItemValue = cnInfo.BiddingFilePrice + "元";
                this.ItemList.Add(biddingFilePrice);

                //澄清开始时间
                DataItem docViewTime = new DataItem();
                docViewTime.DataItemId = "docViewTime";
                // DocViewTimeEnd decides the shape. When present, the value is "从" + start + "到" +
                // end, each formatted "yyyy年MM月dd日 HH时mm分". When absent, only the formatted start
                // is stored. DocViewTime is parsed in both branches without a check, so it must
                // hold a parseable date or the conversion stops here.
                if (!string.IsNullOrEmpty(cnInfo.DocViewTimeEnd))
                {
                    docViewTime.DataItemValue = "从" + DateTime.Parse(cnInfo.DocViewTime).ToString("yyyy年MM月dd日 HH时mm分") + "到" + DateTime.Parse(cnInfo.DocViewTimeEnd).ToString("yyyy年MM月dd日 HH时mm分");
                }
                else
                {
                    docViewTime.DataItemValue = DateTime.Parse(cnInfo.DocViewTime).ToString("yyyy年MM月dd日 HH时mm分");
                }
                this.ItemList.Add(docViewTime);

                //澄清地址
                DataItem docViewAddr = new DataItem();
                docViewAddr.DataItemId = "docViewAddr";
                docViewAddr.DataItemValue = cnInfo.DocViewAddr;
                this.ItemList.Add(docViewAddr);

                //工期类型
                DataItem periodType = new DataItem();
                periodType.DataItemId = "periodType";
                periodType.DataItemValue = cnInfo.ConstructionPeriodType;
                this.ItemList.Add(periodType);

                //工期/交货期/服务期
                DataItem timeLimit = new DataItem();
                timeLimit.DataItemId = "timeLimit";
                // A non-empty ConstructionPeriod is treated as a day count and gets "天", so "90"
                // becomes "90天". When it is empty, the free-text ConstructionPeriodContent is used
                // instead and no unit is added.
                if (!string.IsNullOrEmpty(cnInfo.ConstructionPeriod))
                {
                    timeLimit.DataItemValue = cnInfo.ConstructionPeriod + "天";
                }
                else
                {
                    timeLimit.DataItemValue = cnInfo.ConstructionPeriodContent;
                }
                this.ItemList.Add(timeLimit);

                //发布日期
                DataItem publishDate = new DataItem();
                publishDate.DataItemId = "publishDate";
                // NoticeSendTime is parsed unconditionally, so every tender notice needs a
                // parseable send time. This item renders it as "yyyy-MM-dd HH:mm", and the
                // "noticeSendTime" item further down renders the same value date-only in Chinese
                // form.
                publishDate.DataItemValue = DateTime.Parse(cnInfo.NoticeSendTime).ToString("yyyy-MM-dd HH:mm");
                this.ItemList.Add(publishDate);

                //机构名称
                DataItem orgName = new DataItem();
                orgName.DataItemId = "orgName";
                // Unlike the guarded buyer items, this reads TenderInfoList[0] directly. A null or
                // empty list throws here, and the catch then drops every item after this point.
                orgName.DataItemValue = cnInfo.TenderInfoList[0].TenderName;
                this.ItemList.Add(orgName);

                //招标项目编号
                DataItem tenderProjectCode = new DataItem();
                tenderProjectCode.DataItemId = "tenderProjectCode";
                tenderProjectCode.DataItemValue = cnInfo.TenderProjectCode;
                this.ItemList.Add(tenderProjectCode);

                //招标项目名称
                DataItem tenderName = new DataItem();
                tenderName.DataItemId = "tenderName";
                tenderName.DataItemValue = cnInfo.TenderName;
                this.ItemList.Add(tenderName);

                //标段（包）编号
                DataItem bidSectionCodes = new DataItem();
                bidSectionCodes.DataItemId = "bidSectionCodes";
                bidSectionCodes.DataItemValue = cnInfo.BidSectionCodes;
                this.ItemList.Add(bidSectionCodes);

                //采购代理机构编码
                DataItem tenderCode = new DataItem();
                tenderCode.DataItemId = "tenderCode";
                tenderCode.DataItemValue = cnInfo.TenderCode;
                this.ItemList.Add(tenderCode);

                //公告ID
                DataItem noticeId = new DataItem();
                noticeId.DataItemId = "noticeId";
                noticeId.DataItemValue = cnInfo.NoticeId;
                this.ItemList.Add(noticeId);

                //公告名称
                DataItem noticeName = new DataItem();
                noticeName.DataItemId = "noticeName";
                noticeName.DataItemValue = cnInfo.NoticeName;
                this.ItemList.Add(noticeName);

                //采购性质
                DataItem noticeNature = new DataItem();
                noticeNature.DataItemId = "noticeNature";
                noticeNature.DataItemValue = cnInfo.NoticeNature;
                this.ItemList.Add(noticeNature);

                //澄清/修改内容
                DataItem noticeContent = new DataItem();                  
                noticeContent.DataItemId = "noticeContent";
                // NoticeContent is cast to string. A value of another runtime type throws
                // InvalidCastException, while null passes through. The same content is also stored
                // under "otherContent" further down.
                noticeContent.DataItemValue = (string)cnInfo.NoticeContent;
                this.ItemList.Add(noticeContent);

                //投标担保
                DataItem bidDeposit = new DataItem();
                bidDeposit.DataItemId = "bidDeposit";
                // As with the document price, "元" is always appended, so a missing deposit becomes
                // the bare unit.
                bidDeposit.DataItemValue = cnInfo.BidDeposit + "元";
                this.ItemList.Add(bidDeposit);

                //招标项目行业类型
                DataItem noticeIndustriesType = new DataItem();
                noticeIndustriesType.DataItemId = "noticeIndustriesType";
                noticeIndustriesType.DataItemValue = cnInfo.NoticeIndustriesType;
                this.ItemList.Add(noticeIndustriesType);

                //项目归属地区
                DataItem projectAreaName = new DataItem();
                projectAreaName.DataItemId = "projectAreaName";
                projectAreaName.DataItemValue = cnInfo.ProjectAreaName;
                this.ItemList.Add(projectAreaName);


                //招标行政区域
                DataItem regionName = new DataItem();
                regionName.DataItemId = "regionName";
                regionName.DataItemValue = cnInfo.RegionName;
                this.ItemList.Add(regionName);

                //评标办法
                DataItem assessmentMethod = new DataItem();
                assessmentMethod.DataItemId = "assessmentMethod";
                assessmentMethod.DataItemValue = cnInfo.AssessmentMethod;
                this.ItemList.Add(assessmentMethod);

                //招标行政区域编码
                DataItem regionCode = new DataItem();
                regionCode.DataItemId = "regionCode";
                regionCode.DataItemValue = cnInfo.RegionCode;
                this.ItemList.Add(regionCode);


                //发布日期
                DataItem noticeSendTime = new DataItem();
                noticeSendTime.DataItemId = "noticeSendTime";
                // Same send time as "publishDate" above, formatted date-only as "yyyy年MM月dd日" with
                // no hour or minute.
                noticeSendTime.DataItemValue = DateTime.Parse(cnInfo.NoticeSendTime).ToString("yyyy年MM月dd日");
                this.ItemList.Add(noticeSendTime);


                //“投标企业登记”启用时间
                DataItem docGetTime = new DataItem();
                docGetTime.DataItemId = "docGetTime";
                // docGetTime has four cases. No end and no start: the value is left unassigned.
                // Start only: the formatted start is stored. Start and end: "从<start>到<end>" is
                // stored. End but no start: the value is again left unassigned. The end time alone
                // is never shown.
                if (string.IsNullOrEmpty(cnInfo.DocGetEndTime))
                {
                    if (!string.IsNullOrEmpty(cnInfo.DocGetStartTime))
                    {
                        docGetTime.DataItemValue = DateTime.Parse(cnInfo.DocGetStartTime).ToString("yyyy年MM月dd日 HH时mm分");
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(cnInfo.DocGetStartTime))
                    {
                        docGetTime.DataItemValue = "从" + DateTime.Parse(cnInfo.DocGetStartTime).ToString("yyyy年MM月dd日 HH时mm分") + "到" + DateTime.Parse(cnInfo.DocGetEndTime).ToString("yyyy年MM月dd日 HH时mm分");
                    }
                }
                this.ItemList.Add(docGetTime);

                //“投标企业登记”登记方式
                DataItem docGetMethod = new DataItem();
                docGetMethod.DataItemId = "docGetMethod";
                // The registration method is copied straight from the notice without defaults.
                docGetMethod.DataItemValue = cnInfo.DocGetMethod;
                this.ItemList.Add(docGetMethod);

                //“投标企业登记”登记地点
                DataItem docGetAddr = new DataItem();
                docGetAddr.DataItemId = "docGetAddr";
                docGetAddr.DataItemValue = cnInfo.DocGetMethod;
                this.ItemList.Add(docGetAddr);

                //招标文件领取截止时间
                DataItem bidDocReferEndTime = new DataItem();
                bidDocReferEndTime.DataItemId = "bidDocReferEndTime";
                // The reference end time is parsed without an empty check, so it must be present
                // and parseable for the conversion to reach the items that follow.
                bidDocReferEndTime.DataItemValue = DateTime.Parse(cnInfo.BidDocReferEndTime).ToString("yyyy年MM月dd日 HH时mm分");
                this.ItemList.Add(bidDocReferEndTime);

                //招标文件领取方式
                DataItem bidDocReferMethod = new DataItem();
                bidDocReferMethod.DataItemId = "bidDocReferMethod";
                // BidDocReferMethod must be non-null, because Contains is called on it directly.
                // The value is only assigned when the text contains Consts.BidMethodSplit.
                // Otherwise the item keeps no assigned value from this block.
                if (cnInfo.BidDocReferMethod.Contains(Consts.BidMethodSplit))
                {
                    // The separator is used as a regular expression pattern in Regex.Split with
                    // IgnoreCase. Any regex metacharacters in Consts.BidMethodSplit therefore act
                    // as pattern syntax, not literal text.
                    string[] tempArray = System.Text.RegularExpressions.Regex.Split(cnInfo.BidDocReferMethod, Consts.BidMethodSplit, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    if (tempArray.Length > 0)
                    {
                        // The first piece loses its last character, and its ASCII commas become
                        // "或". For example, "网上下载,现场领取," becomes "网上下载或现场领取". An empty first
                        // piece, when the text starts with the separator, makes Substring throw
                        // with length -1.
                        tempArray[0] = tempArray[0].Substring(0, tempArray[0].Length - 1);
                        tempArray[0] = tempArray[0].Replace(',', '或');
                    }

                    // When the first piece mentions "其他方式递交" and a second piece exists, that
                    // second piece is appended in full-width parentheses. For example,
                    // "现场领取或其他方式递交" with "邮寄" gives "现场领取或其他方式递交（邮寄）". Pieces after the second are
                    // ignored.
                    if (tempArray[0].Contains("其他方式递交") && tempArray.Length > 1)
                    {
                        tempArray[0] += "（" + tempArray[1] + "）";
                    }

                    bidDocReferMethod.DataItemValue = tempArray[0];
                }
                // For NoticeType "1", BidUrl is placed in front of whatever value was built. When
                // the separator was not found, the item ends up holding BidUrl followed by an
                // unassigned value.
                if (cnInfo.NoticeType == "1")
                {
                    bidDocReferMethod.DataItemValue = cnInfo.BidUrl + bidDocReferMethod.DataItemValue;
                }
                this.ItemList.Add(bidDocReferMethod);

                //是否允许联合体
                DataItem syndicatedFlag = new DataItem();
                syndicatedFlag.DataItemId = "syndicatedFlag";
                // Only the exact string "0" maps to "不允许". Every other value, including null,
                // empty or any other digit, is shown as "允许".
                syndicatedFlag.DataItemValue = cnInfo.SyndicatedFlag == "0" ? "不允许" : "允许";
                this.ItemList.Add(syndicatedFlag);

                //投标人资格能力要求
                DataItem biddingRequirement = new DataItem();
                biddingRequirement.DataItemId = "biddingRequirement";
                string biddingRequirementValue = "";
                // The requirement text is built only from cpInfo's sections marked IsSelected. A
                // null list leaves it empty. Each entry is "(" + last three characters of
                // BidSectionCode + BidSectionName + ")的投标人资格能力要求：" + TenderCompetency + ";"
                // followed by a line break and four spaces.
                if (cpInfo.BidSectionInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cpInfo.BidSectionInfoList)
                    {
                        // Substring(Length - 3) requires every selected section code to have at
                        // least three characters. A shorter code throws and ends conversion. For
                        // example, code "ABC001" with name "一标段" yields "(001一标段)的投标人资格能力要求：…;".
                        if (csInfo.IsSelected)
                        {
                            //标段(包)简称(标段(包)编码+标段(包)名称)为《标段(包)1》、《标段(包)2》的投标人资格能力要求：《投标人资格能力要求文本1》,《投标人资格能力要求文本2》
                            biddingRequirementValue += "(" + csInfo.BidSectionCode.Substring(csInfo.BidSectionCode.Length - 3) + csInfo.BidSectionName + ")的投标人资格能力要求：" + csInfo.TenderCompetency + ";\r\n    ";
                        }
                    }
                }
                // TrimEnd() with no arguments already removes the trailing "\r\n" and four spaces
                // left by the last entry. The final requirement therefore ends with its ";" and no
                // line break.
                biddingRequirement.DataItemValue = biddingRequirementValue.TrimEnd().TrimEnd('\n').TrimEnd('\r');
                this.ItemList.Add(biddingRequirement);

                //主管部门名称
                DataItem superviseDeptName = new DataItem();
                superviseDeptName.DataItemId = "superviseDeptName";
                // Only null becomes "/"; an empty department name is passed through as an empty
                // string. The same null-to-"/" rule is repeated in every constructor.
                superviseDeptName.DataItemValue = cpInfo.SuperviseDeptName == null ? "/" : cpInfo.SuperviseDeptName;
                this.ItemList.Add(superviseDeptName);

                //工程规模
                DataItem tenderProjectScale = new DataItem();
                tenderProjectScale.DataItemId = "tenderProjectScale";
                // Scale and region name use "" rather than "/" as their null fallback.
                tenderProjectScale.DataItemValue = cpInfo.TenderProjectScale == null ? "" : cpInfo.TenderProjectScale;
                this.ItemList.Add(tenderProjectScale);

                //行政区划名称
                DataItem projectRegionName = new DataItem();
                projectRegionName.DataItemId = "projectRegionName";
                projectRegionName.DataItemValue = cpInfo.RegionName == null ? "" : cpInfo.RegionName;
                this.ItemList.Add(projectRegionName);

                // docSubmitPlace repeats BidUrl, the same source as "SendAddr", so both ids are
                // available to whatever reads the list.
                DataItem docSubmitPlace = new DataItem();
                docSubmitPlace.DataItemId = "docSubmitPlace";
                docSubmitPlace.DataItemValue = cnInfo.BidUrl;
                this.ItemList.Add(docSubmitPlace);

                //资金来源
                DataItem fundsSources = new DataItem();
                fundsSources.DataItemId = "fundsSources";
                string tempFundsSources = "";
                // Each non-empty fund field adds its label, amount and "万元；". OtherFunds gets no
                // "万元" unit. Empty fields are skipped entirely, and the order is fixed: state,
                // private, foreign, self-raised, foreign government and enterprise, other.
                if (!string.IsNullOrEmpty(cpInfo.StateFunds)) tempFundsSources += "国有资金" + cpInfo.StateFunds + "万元；";
                if (!string.IsNullOrEmpty(cpInfo.PrivateFunds)) tempFundsSources += "私有资金" + cpInfo.PrivateFunds + "万元；";
                if (!string.IsNullOrEmpty(cpInfo.ForeignFunds)) tempFundsSources += "境外资金" + cpInfo.ForeignFunds + "万元；";
                if (!string.IsNullOrEmpty(cpInfo.SelfFunds)) tempFundsSources += "自筹资金" + cpInfo.SelfFunds + "万元；";
                if (!string.IsNullOrEmpty(cpInfo.ForeignGovAndBussFunds)) tempFundsSources += "外国政府及企业投资" + cpInfo.ForeignGovAndBussFunds + "万元；";
                if (!string.IsNullOrEmpty(cpInfo.OtherFunds)) tempFundsSources += "其他资金" + cpInfo.OtherFunds + "；";
                if (!string.IsNullOrEmpty(tempFundsSources))
                {
                    // The last full-width "；" is swapped for a full-width "，". For example,
                    // StateFunds "100" and SelfFunds "20" give "国有资金100万元；自筹资金20万元，". With no
                    // funds the value stays an empty string, and the emptiness check keeps the
                    // index from running on it.
                    if (tempFundsSources[tempFundsSources.Length - 1] == '；') tempFundsSources = tempFundsSources.Substring(0, tempFundsSources.Length - 1) + "，";
                }
                fundsSources.DataItemValue = tempFundsSources;
                this.ItemList.Add(fundsSources);


                //标书售价
                DataItem docPrice = new DataItem();
                docPrice.DataItemId = "docPrice";
                // The document price is a fixed "/" here and does not read any notice field. The
                // next three items are likewise fixed to empty strings.
                docPrice.DataItemValue = "/";
                this.ItemList.Add(docPrice);


                //项目审批部门
                DataItem approvalDepartment = new DataItem();
                approvalDepartment.DataItemId = "approvalDepartment";
                approvalDepartment.DataItemValue = "";
                this.ItemList.Add(approvalDepartment);


                //项目审批名称及文号
                DataItem projApprovalNameAndNumber = new DataItem();
                projApprovalNameAndNumber.DataItemId = "projApprovalNameAndNumber";
                projApprovalNameAndNumber.DataItemValue = "";
                this.ItemList.Add(projApprovalNameAndNumber);


                //项目的投资构成比例
                DataItem projectInvestmentRatio = new DataItem();
                projectInvestmentRatio.DataItemId = "projectInvestmentRatio";
                projectInvestmentRatio.DataItemValue = "";
                this.ItemList.Add(projectInvestmentRatio);


                //开标时间
                DataItem bidOpenTime = new DataItem();
                bidOpenTime.DataItemId = "bidOpenTime";
                // An optional open time: empty gives "". Otherwise it is parsed and shown as
                // "yyyy年MM月dd日 HH时mm分". Unparsable text throws into the catch.
                bidOpenTime.DataItemValue = string.IsNullOrEmpty(cnInfo.BidOpenTime) ? "" : DateTime.Parse(cnInfo.BidOpenTime).ToString("yyyy年MM月dd日 HH时mm分");
                this.ItemList.Add(bidOpenTime);


                //开标地点
                DataItem bidOpenPlace = new DataItem();
                bidOpenPlace.DataItemId = "bidOpenPlace";
                bidOpenPlace.DataItemValue = cnInfo.BidOpenPlace;
                this.ItemList.Add(bidOpenPlace);


                //公告发布媒介
                DataItem noticeMedia = new DataItem();
                noticeMedia.DataItemId = "noticeMedia";
                noticeMedia.DataItemValue = cnInfo.NoticeMedia;
                this.ItemList.Add(noticeMedia);

                //公告查看网
                DataItem noticeUrl = new DataItem();
                noticeUrl.DataItemId = "noticeUrl";
                noticeUrl.DataItemValue = cnInfo.NoticeUrl;
                this.ItemList.Add(noticeUrl);

                //公告类型
                DataItem noticeType = new DataItem();
                noticeType.DataItemId = "noticeType";
                noticeType.DataItemValue = cnInfo.NoticeType;
                this.ItemList.Add(noticeType);

                //其他信息
                DataItem otherContent = new DataItem();
                otherContent.DataItemId = "otherContent";
                // otherContent repeats the NoticeContent cast already stored as "noticeContent",
                // so both ids carry the same text.
                otherContent.DataItemValue = (string)cnInfo.NoticeContent;
                this.ItemList.Add(otherContent);

                //发布责任(合字第号）
                DataItem noticeDuty = new DataItem();
                noticeDuty.DataItemId = "noticeDuty";
                noticeDuty.DataItemValue = cnInfo.NoticeDuty;
                this.ItemList.Add(noticeDuty);

                //查验人名称
                DataItem examinerName = new DataItem();
                examinerName.DataItemId = "examinerName";
                examinerName.DataItemValue = cnInfo.ExaminerName;
                this.ItemList.Add(examinerName);

                //附件URL
                DataItem attachmentCode = new DataItem();
                attachmentCode.DataItemId = "attachmentCode";
                attachmentCode.DataItemValue = cnInfo.AttachmentCode;
                this.ItemList.Add(attachmentCode);

                //数据平台
                DataItem dataPlat = new DataItem();
                dataPlat.DataItemId = "dataPlat";
                dataPlat.DataItemValue = cnInfo.DataPlat;
                this.ItemList.Add(dataPlat);

                //交易平台
                DataItem tradePlat = new DataItem();
                tradePlat.DataItemId = "tradePlat";
                tradePlat.DataItemValue = cnInfo.TradePlat;
                this.ItemList.Add(tradePlat);

                //提交时间戳
                DataItem submitTimestamp = new DataItem();
                submitTimestamp.DataItemId = "submitTimestamp";
                submitTimestamp.DataItemValue = cnInfo.SubmitTimestamp;
                this.ItemList.Add(submitTimestamp);

                //下载地址
                DataItem downUrl = new DataItem();
                downUrl.DataItemId = "downUrl";
                downUrl.DataItemValue = cnInfo.DownUrl;
                this.ItemList.Add(downUrl);

                //审查状态
                DataItem auditState = new DataItem();
                auditState.DataItemId = "auditState";
                // The audit state uses the preformatted AuditStatusStr field of the notice.
                auditState.DataItemValue = cnInfo.AuditStatusStr;
                this.ItemList.Add(auditState);

                //标段（包）信息
                DataItem bidSectionContent = new DataItem();
                bidSectionContent.DataItemId = "bidSectionContent";
                string bidSectionContentValue = "";
                // Unlike the requirement text, this loop covers every section in cpInfo, selected
                // or not. Each section contributes two lines: "    [xyz]name:" and "    content",
                // each ended by "\r\n", where xyz is the last three characters of the code.
                if (cpInfo.BidSectionInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cpInfo.BidSectionInfoList)
                    {
                        // Substring(Length - 3, 3) again needs codes of at least three characters.
                        // For example, code "ABC001", name "施工" and content "内容" give "
                        // [001]施工:\r\n    内容\r\n" before trimming.
                        bidSectionContentValue += "    [" + csInfo.BidSectionCode.Substring(csInfo.BidSectionCode.Length - 3, 3) + "]" + csInfo.BidSectionName + ":\r\n";
                        bidSectionContentValue += "    " + csInfo.BidSectionContent + "\r\n";
                    }
                }
                // TrimStart removes only the four-space indent in front of the first section's
                // header. Later headers keep their indent inside the text.
                bidSectionContentValue = bidSectionContentValue.TrimStart();
                if (bidSectionContentValue.Length >= 2)
                {
                    // Dropping the last two characters removes the final "\r\n". The length guard
                    // keeps an empty result, from no sections or a null list, from making Remove
                    // throw.
                    bidSectionContentValue = bidSectionContentValue.Remove(bidSectionContentValue.Length - 2);
                }
                bidSectionContent.DataItemValue = bidSectionContentValue;
                this.ItemList.Add(bidSectionContent);
              
                //标段(包)信息描述
                DataItem bidSectionNumName = new DataItem();
                bidSectionNumName.DataItemId = "bidSectionNumName";
                string bidSectionNumNameValue = "";
                if (cpInfo.BidSectionInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cpInfo.BidSectionInfoList)
                    {
                        // All sections, selected or not, are listed as "[xyz]name;", using the
                        // last three code characters. The trailing ";" of the last entry is kept.
                        bidSectionNumNameValue += "[" + csInfo.BidSectionCode.Substring(csInfo.BidSectionCode.Length - 3, 3) + "]" + csInfo.BidSectionName + ";";
                    }
                }              
                bidSectionNumName.DataItemValue = bidSectionNumNameValue;
                this.ItemList.Add(bidSectionNumName);

                //招标人名称
                DataItem tender = new DataItem();
                tender.DataItemId = "tender";
                // The tender name comes from the notice's first tender, with "" when the list is
                // null. The "buyers" item below reads the same field, so both hold the same name.
                tender.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderName : "";
                this.ItemList.Add(tender);

                //招标方式
                DataItem tenderMethod = new DataItem();
                tenderMethod.DataItemId = "tenderMethod";
                tenderMethod.DataItemValue = cpInfo.TenderModeName;
                this.ItemList.Add(tenderMethod);

                //标段(包)数量
                DataItem bidSectionNumber = new DataItem();
                bidSectionNumber.DataItemId = "bidSectionNumber";
                // The count covers all of cpInfo's sections regardless of IsSelected and is stored
                // as text. A null list gives "0", and an empty list also gives "0".
                bidSectionNumber.DataItemValue = cpInfo.BidSectionInfoList == null ? "0" : cpInfo.BidSectionInfoList.Count.ToString();
                this.ItemList.Add(bidSectionNumber);

                //标段（包）编号及名称
                DataItem bidSectionCodeAndName = new DataItem();
                bidSectionCodeAndName.DataItemId = "bidSectionCodeAndName";
                string bidSectionCodeAndNameValue = "";
                if (cpInfo.BidSectionInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cpInfo.BidSectionInfoList)
                    {
                        // This list uses the full BidSectionCode in round brackets, not the
                        // three-character short form, and keeps a trailing ";" after the last
                        // entry.
                        bidSectionCodeAndNameValue += "(" + csInfo.BidSectionCode + ")" + csInfo.BidSectionName + ";";
                    }
                }
                bidSectionCodeAndName.DataItemValue = bidSectionCodeAndNameValue;
                this.ItemList.Add(bidSectionCodeAndName);


                //意向咨询标段（包）编号及名称
                DataItem bidSectionNames = new DataItem();
                bidSectionNames.DataItemId = "bidSectionNames";
                string bidSectionNamesValue = "";
                if (cpInfo.BidSectionInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cpInfo.BidSectionInfoList)
                    {
                        // Only selected sections appear here, using the short three-character
                        // code. Entries are separated by ";" plus two spaces, and that separator
                        // is left after the last entry too.
                        if (csInfo.IsSelected) bidSectionNamesValue += "(" + csInfo.BidSectionCode.Substring(csInfo.BidSectionCode.Length - 3) + ")" + csInfo.BidSectionName + ";  ";
                    }
                }
                bidSectionNames.DataItemValue = bidSectionNamesValue;
                this.ItemList.Add(bidSectionNames);

                //采购人名称
                DataItem buyers = new DataItem();
                buyers.DataItemId = "buyers";
                // The buyer contact items repeat the first-tender rule: each reads
                // TenderInfoList[0] of the notice and falls back to "" only when the list itself
                // is null.
                buyers.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderName : "";
                this.ItemList.Add(buyers);

                //采购人地址
                DataItem buyerAddr = new DataItem();
                buyerAddr.DataItemId = "buyerAddr";
                buyerAddr.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderAddress : "";
                this.ItemList.Add(buyerAddr);

                //采购人联系人
                DataItem tenderContactor = new DataItem();
                tenderContactor.DataItemId = "tenderContactor";
                tenderContactor.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderContactor : "";
                this.ItemList.Add(tenderContactor);

                //采购人联系人电话
                DataItem buyersLinkerTel = new DataItem();
                buyersLinkerTel.DataItemId = "buyersLinkerTel";
                buyersLinkerTel.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderPhoneNumber : "";
                this.ItemList.Add(buyersLinkerTel);

                //采购人联系人邮箱
                DataItem buyersLinkerEmail = new DataItem();
                buyersLinkerEmail.DataItemId = "buyersLinkerEmail";
                buyersLinkerEmail.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderEmail : "";
                this.ItemList.Add(buyersLinkerEmail);

                //代理机构名称
                DataItem tenderAgencyName = new DataItem();
                tenderAgencyName.DataItemId = "tenderAgencyName";
                // The agency items all read cnInfo.TenderAgencyInfo and fall back to "" when it is
                // null. They are the last items added, so any earlier exception drops all of them.
                tenderAgencyName.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyName : "";
                this.ItemList.Add(tenderAgencyName);

                //代理机构地址
                DataItem tenderAgencyAddress = new DataItem();
                tenderAgencyAddress.DataItemId = "tenderAgencyAddress";
                tenderAgencyAddress.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyAddress : "";
                this.ItemList.Add(tenderAgencyAddress);

                //代理机构联系人
                DataItem tenderAgencyContactor = new DataItem();
                tenderAgencyContactor.DataItemId = "tenderAgencyContactor";
                tenderAgencyContactor.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyContactor : "";
                this.ItemList.Add(tenderAgencyContactor);

                //代理机构联系人电话
                DataItem tenderAgencyPhoneNumber = new DataItem();
                tenderAgencyPhoneNumber.DataItemId = "tenderAgencyPhoneNumber";
                tenderAgencyPhoneNumber.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyPhoneNumber : "";
                this.ItemList.Add(tenderAgencyPhoneNumber);

                //代理机构联系人邮箱
                DataItem tenderAgencyEmail = new DataItem();
                tenderAgencyEmail.DataItemId = "tenderAgencyEmail";
                tenderAgencyEmail.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyEmail : "";
                this.ItemList.Add(tenderAgencyEmail);
            }
            catch (Exception ex)
            {
                // The exception is only logged. The constructor returns normally with whatever
                // items were added before the failure.
                LogHelper.WriteLog("转换招标公告数据项错误！", ex);
            }
        }
        #endregion

        #region 中标候选人构造函数
        /// <summary>
        /// 国家平台中标候选人公示数据项
        /// </summary>
        /// <param name="cnInfo"></param>
        public DataItemListEx(CountryWinCandidateNoticeInfo cnInfo, CountryTenderProjectBidSections cpInfo)
        {
            // The win-candidate conversion uses the same try-and-log pattern. A failure here
            // leaves ItemList with the items added up to that point, and the rest are missing.
            try
            {
                //招标项目编号
                DataItem tenderProjectCode = new DataItem();
                tenderProjectCode.DataItemId = "tenderProjectCode";
                tenderProjectCode.DataItemValue = cnInfo.TenderProjectCode;
                this.ItemList.Add(tenderProjectCode);

                //招标项目名称
                DataItem tenderName = new DataItem();
                tenderName.DataItemId = "tenderName";
                tenderName.DataItemValue = cnInfo.TenderName;
                this.ItemList.Add(tenderName);

                //标段（包）编号
                DataItem bidSectionCodes = new DataItem();
                bidSectionCodes.DataItemId = "bidSectionCodes";
                bidSectionCodes.DataItemValue = cnInfo.BidSectionCodes;
                this.ItemList.Add(bidSectionCodes);

                //采购代理机构编码
                DataItem tenderCode = new DataItem();
                tenderCode.DataItemId = "tenderCode";
                tenderCode.DataItemValue = cnInfo.TenderCode;
                this.ItemList.Add(tenderCode);

                //公告ID
                DataItem noticeId = new DataItem();
                noticeId.DataItemId = "noticeId";
                noticeId.DataItemValue = cnInfo.NoticeId;
                this.ItemList.Add(noticeId);

                //公告名称
                DataItem publicityName = new DataItem();
                publicityName.DataItemId = "publicityName";
                // The publicity name is stored under "publicityName" rather than "noticeName", so
                // code reading this list looks up a different id than for tender notices.
                publicityName.DataItemValue = cnInfo.PublicityName;
                this.ItemList.Add(publicityName);

                //公示开始时间
                DataItem publicityStartTime = new DataItem();
                publicityStartTime.DataItemId = "publicityStartTime";
                // Both publicity times are parsed unconditionally and shown date-only as
                // "yyyy年MM月dd日". A missing or unparsable value throws and stops the conversion.
                publicityStartTime.DataItemValue = DateTime.Parse(cnInfo.PublicityStartTime).ToString("yyyy年MM月dd日");
                this.ItemList.Add(publicityStartTime);

                //公示结束时间
                DataItem publicityEndTime = new DataItem();
                publicityEndTime.DataItemId = "publicityEndTime";
                publicityEndTime.DataItemValue = DateTime.Parse(cnInfo.PublicityEndTime).ToString("yyyy年MM月dd日");
                this.ItemList.Add(publicityEndTime);

                //中标候选人信息
                //排序
                if (cnInfo.CountryWinCandidateInfoList != null)
                {
                    // The candidate list is sorted in place, descending by WinCandidateOrder, so
                    // the caller's list stays reordered after construction. Convert.ToInt32 turns
                    // a null order into 0 and throws on non-numeric text. For example, orders 2,
                    // 1, 3 sort to 3, 2, 1, and the backward loops below then print them as 1, 2,
                    // 3.
                    cnInfo.CountryWinCandidateInfoList.Sort((c1,c2)=>{return (Convert.ToInt32(c2.WinCandidateOrder) - Convert.ToInt32(c1.WinCandidateOrder));});
                }
                DataItem winCandidateInfo = new DataItem();
                winCandidateInfo.DataItemId = "winCandidateInfo";
                string winCandidateList = "";
                // When the candidate list is null, the "winCandidateInfo" item is never added, not
                // even empty. When it is present, the notice's own BidSectionInfoList, not
                // cpInfo's, must be non-null, because it is enumerated without a check.
                if (cnInfo.CountryWinCandidateInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cnInfo.BidSectionInfoList)
                    {
                        // Each section gets a header of the form "标段(包)[xyz]name:" followed by a
                        // line break, where xyz is the last three characters of its code. The code
                        // must therefore be at least three characters long.
                        winCandidateList += string.Format("标段(包)[{0}]{1}:\r\n", csInfo.BidSectionCode.Substring(csInfo.BidSectionCode.Length - 3, 3), csInfo.BidSectionName);
                        winCandidateList += "   1、中标候选人基本情况\r\n";
                        // Three backward passes over the sorted list build the numbered
                        // sub-sections: basic facts, promised project leaders, and qualification
                        // conditions. Each pass keeps only candidates whose BidSectionCode equals
                        // the section's full code, and the backward order puts the lowest rank
                        // first.
                        for (int i = cnInfo.CountryWinCandidateInfoList.Count - 1; i >= 0; i--)
                        {
                            if (csInfo.BidSectionCode == cnInfo.CountryWinCandidateInfoList[i].BidSectionCode)
                            {
                                winCandidateList += "      ";
                                // When TimeLimit is present, the time limit in days is appended
                                // after quality. The price part is chosen in order: BidPrice in
                                // "万元", then Rate, then OtherBidPrice. For example, order 1, name
                                // X, BidPrice 120, quality 合格 and TimeLimit 90 give
                                // "中标候选人第1名：X，投标报价：120万元，质量：合格，工期/交货期/服务期：90天；".
                                if (!string.IsNullOrEmpty(cnInfo.CountryWinCandidateInfoList[i].TimeLimit))
                                {
                                    if (!string.IsNullOrEmpty(cnInfo.CountryWinCandidateInfoList[i].BidPrice)) winCandidateList += "中标候选人第" + cnInfo.CountryWinCandidateInfoList[i].WinCandidateOrder + "名：" + cnInfo.CountryWinCandidateInfoList[i].WinCandidateName + "，投标报价：" + cnInfo.CountryWinCandidateInfoList[i].BidPrice + "万元，质量：" + cnInfo.CountryWinCandidateInfoList[i].Quality + "，工期/交货期/服务期：" + cnInfo.CountryWinCandidateInfoList[i].TimeLimit + "天；\r\n";
                                    else if (!string.IsNullOrEmpty(cnInfo.CountryWinCandidateInfoList[i].Rate)) winCandidateList += "中标候选人第" + cnInfo.CountryWinCandidateInfoList[i].WinCandidateOrder + "名：" + cnInfo.CountryWinCandidateInfoList[i].WinCandidateName + "，费率：" + cnInfo.CountryWinCandidateInfoList[i].Rate + "，质量：" + cnInfo.CountryWinCandidateInfoList[i].Quality + "，工期/交货期/服务期：" + cnInfo.CountryWinCandidateInfoList[i].TimeLimit + "天；\r\n";
                                    else if (!string.IsNullOrEmpty(cnInfo.CountryWinCandidateInfoList[i].OtherBidPrice)) winCandidateList += "中标候选人第" + cnInfo.CountryWinCandidateInfoList[i].WinCandidateOrder + "名：" + cnInfo.CountryWinCandidateInfoList[i].WinCandidateName + "，其他类型投标报价：" + cnInfo.CountryWinCandidateInfoList[i].OtherBidPrice + "，质量：" + cnInfo.CountryWinCandidateInfoList[i].Quality + "，工期/交货期/服务期：" + cnInfo.CountryWinCandidateInfoList[i].TimeLimit + "天；\r\n";
                                }
                                else 
                                {
                                    // Without a time limit, the same price priority applies and
                                    // the entry ends after quality. If none of the three price
                                    // fields is set, only the six-space indent is added and no
                                    // text or line break follows.
                                    if (!string.IsNullOrEmpty(cnInfo.CountryWinCandidateInfoList[i].BidPrice)) winCandidateList += "中标候选人第" + cnInfo.CountryWinCandidateInfoList[i].WinCandidateOrder + "名：" + cnInfo.CountryWinCandidateInfoList[i].WinCandidateName + "，投标报价：" + cnInfo.CountryWinCandidateInfoList[i].BidPrice + "万元，质量：" + cnInfo.CountryWinCandidateInfoList[i].Quality + "；\r\n";
                                    else if (!string.IsNullOrEmpty(cnInfo.CountryWinCandidateInfoList[i].Rate)) winCandidateList += "中标候选人第" + cnInfo.CountryWinCandidateInfoList[i].WinCandidateOrder + "名：" + cnInfo.CountryWinCandidateInfoList[i].WinCandidateName + "，费率：" + cnInfo.CountryWinCandidateInfoList[i].Rate + "，质量：" + cnInfo.CountryWinCandidateInfoList[i].Quality + "；\r\n";
                                    else if (!string.IsNullOrEmpty(cnInfo.CountryWinCandidateInfoList[i].OtherBidPrice)) winCandidateList += "中标候选人第" + cnInfo.CountryWinCandidateInfoList[i].WinCandidateOrder + "名：" + cnInfo.CountryWinCandidateInfoList[i].WinCandidateName + "，其他类型投标报价：" + cnInfo.CountryWinCandidateInfoList[i].OtherBidPrice + "，质量：" + cnInfo.CountryWinCandidateInfoList[i].Quality + "；\r\n";
                                }
                            }
                        }
                        winCandidateList += "   2、中标候选人按照招标文件要求承诺的项目负责人情况\r\n";
                        for (int i = cnInfo.CountryWinCandidateInfoList.Count - 1; i >= 0; i--)
                        {
                            if (csInfo.BidSectionCode == cnInfo.CountryWinCandidateInfoList[i].BidSectionCode)
                            {
                                winCandidateList += "      ";
                                // The project leader's name and certificates are joined with no
                                // separator between them, and the line ends with ";" and a line
                                // break.
                                winCandidateList += "中标候选人(" + cnInfo.CountryWinCandidateInfoList[i].WinCandidateName + ")的项目负责人：" + cnInfo.CountryWinCandidateInfoList[i].PmName + cnInfo.CountryWinCandidateInfoList[i].PmCertificates + ";\r\n";
                            }
                        }
                        winCandidateList += "   3、中标候选人响应招标文件要求的资格能力条件\r\n";
                        for (int i = cnInfo.CountryWinCandidateInfoList.Count - 1; i >= 0; i--)
                        {
                            if (csInfo.BidSectionCode == cnInfo.CountryWinCandidateInfoList[i].BidSectionCode)
                            {
                                winCandidateList += "      ";
                                winCandidateList += "中标候选人(" + cnInfo.CountryWinCandidateInfoList[i].WinCandidateName + ")的资格能力条件：" + cnInfo.CountryWinCandidateInfoList[i].WinCandidateQualification + ";\r\n";
                            }
                        }
                    }
                    // Trailing whitespace and line breaks are trimmed, so the whole block ends
                    // with the last candidate's ";". The item is added only inside the non-null
                    // branch.
                    winCandidateInfo.DataItemValue = winCandidateList.TrimEnd().TrimEnd('\n').TrimEnd('\r');
                    this.ItemList.Add(winCandidateInfo);
                }

                //其他信息
                DataItem otherContent = new DataItem();
                otherContent.DataItemId = "otherContent";
                // PublicityContent is cast to string, so a non-string value throws while null
                // passes through.
                otherContent.DataItemValue = (string)cnInfo.PublicityContent;
                this.ItemList.Add(otherContent);

                //主管部门名称
                DataItem superviseDeptName = new DataItem();
                superviseDeptName.DataItemId = "superviseDeptName";
                superviseDeptName.DataItemValue = cpInfo.SuperviseDeptName == null ? "/" : cpInfo.SuperviseDeptName;
                this.ItemList.Add(superviseDeptName);

                //提异议方式
                DataItem objectionMethod = new DataItem();
                objectionMethod.DataItemId = "objectionMethod";
                // A null objection method becomes ""; anything else is cast to string.
                objectionMethod.DataItemValue = cnInfo.ObjectionMethod == null ? "" : (string)cnInfo.ObjectionMethod;
                this.ItemList.Add(objectionMethod);

                //招标人名称
                DataItem tender = new DataItem();
                tender.DataItemId = "tender";
                // The buyer and agency details in this constructor come from the notice's
                // TenderInfoList and TenderAgencyInfo, guarded by the same null-to-"" rule.
                tender.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderName : "";
                this.ItemList.Add(tender);

                //招标方式
                DataItem tenderMethod = new DataItem();
                tenderMethod.DataItemId = "tenderMethod";
                tenderMethod.DataItemValue = cpInfo.TenderModeName;
                this.ItemList.Add(tenderMethod);

                //标段(包)数量
                DataItem bidSectionNumber = new DataItem();
                bidSectionNumber.DataItemId = "bidSectionNumber";
                // As in the tender notice, the count includes all of cpInfo's sections, and a null
                // list yields "0".
                bidSectionNumber.DataItemValue = cpInfo.BidSectionInfoList == null ? "0" : cpInfo.BidSectionInfoList.Count.ToString();
                this.ItemList.Add(bidSectionNumber);

                //标段（包）编号及名称
                DataItem bidSectionCodeAndName = new DataItem();
                bidSectionCodeAndName.DataItemId = "bidSectionCodeAndName";
                string bidSectionCodeAndNameValue = "";
                if (cpInfo.BidSectionInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cpInfo.BidSectionInfoList)
                    {
                        bidSectionCodeAndNameValue += "(" + csInfo.BidSectionCode + ")" + csInfo.BidSectionName + ";";
                    }
                }
                bidSectionCodeAndName.DataItemValue = bidSectionCodeAndNameValue;
                this.ItemList.Add(bidSectionCodeAndName);

                //已推荐的中标候选人标段（包）编号及名称
                DataItem bidSectionNames = new DataItem();
                bidSectionNames.DataItemId = "bidSectionNames";
                string bidSectionNamesValue = "";
                if (cpInfo.BidSectionInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cpInfo.BidSectionInfoList)
                    {
                        // Here the selected sections are listed with their full code and a single
                        // ";". The tender notice uses the three-character short code and a wider
                        // separator for the same id.
                        if (csInfo.IsSelected) bidSectionNamesValue += "(" + csInfo.BidSectionCode + ")" + csInfo.BidSectionName + ";";
                    }
                }
                bidSectionNames.DataItemValue = bidSectionNamesValue;
                this.ItemList.Add(bidSectionNames);

                //采购人名称
                DataItem buyers = new DataItem();
                buyers.DataItemId = "buyers";
                buyers.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderName : "";
                this.ItemList.Add(buyers);

                //采购人地址
                DataItem buyerAddr = new DataItem();
                buyerAddr.DataItemId = "buyerAddr";
                buyerAddr.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderAddress : "";
                this.ItemList.Add(buyerAddr);

                //采购人联系人
                DataItem tenderContactor = new DataItem();
                tenderContactor.DataItemId = "tenderContactor";
                tenderContactor.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderContactor : "";
                this.ItemList.Add(tenderContactor);

                //采购人联系人电话
                DataItem buyersLinkerTel = new DataItem();
                buyersLinkerTel.DataItemId = "buyersLinkerTel";
                buyersLinkerTel.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderPhoneNumber : "";
                this.ItemList.Add(buyersLinkerTel);

                //采购人联系人邮箱
                DataItem buyersLinkerEmail = new DataItem();
                buyersLinkerEmail.DataItemId = "buyersLinkerEmail";
                buyersLinkerEmail.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderEmail : "";
                this.ItemList.Add(buyersLinkerEmail);

                //代理机构名称
                DataItem tenderAgencyName = new DataItem();
                tenderAgencyName.DataItemId = "tenderAgencyName";
                tenderAgencyName.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyName : "";
                this.ItemList.Add(tenderAgencyName);

                //代理机构地址
                DataItem tenderAgencyAddress = new DataItem();
                tenderAgencyAddress.DataItemId = "tenderAgencyAddress";
                tenderAgencyAddress.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyAddress : "";
                this.ItemList.Add(tenderAgencyAddress);

                //代理机构联系人
                DataItem tenderAgencyContactor = new DataItem();
                tenderAgencyContactor.DataItemId = "tenderAgencyContactor";
                tenderAgencyContactor.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyContactor : "";
                this.ItemList.Add(tenderAgencyContactor);

                //代理机构联系人电话
                DataItem tenderAgencyPhoneNumber = new DataItem();
                tenderAgencyPhoneNumber.DataItemId = "tenderAgencyPhoneNumber";
                tenderAgencyPhoneNumber.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyPhoneNumber : "";
                this.ItemList.Add(tenderAgencyPhoneNumber);

                //代理机构联系人邮箱
                DataItem tenderAgencyEmail = new DataItem();
                tenderAgencyEmail.DataItemId = "tenderAgencyEmail";
                tenderAgencyEmail.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyEmail : "";
                this.ItemList.Add(tenderAgencyEmail);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("转换中标候选人数据项错误！", ex);
            }
        }
        #endregion

        #region 中标结果公示构造函数
        /// <summary>
        /// 国家平台中标结果公示数据项
        /// </summary>
        /// <param name="cnInfo"></param>
        public DataItemListEx(CountryWinBidNoticeInfo cnInfo, CountryTenderProjectBidSections cpInfo)
        {
            // The win-result conversion uses the same try-and-log shape. The first exception ends
            // it, and the partial list stays on the object.
            try
            {
                //招标项目编号
                DataItem tenderProjectCode = new DataItem();
                tenderProjectCode.DataItemId = "tenderProjectCode";
                tenderProjectCode.DataItemValue = cnInfo.TenderProjectCode;
                this.ItemList.Add(tenderProjectCode);

                //招标项目名称
                DataItem tenderName = new DataItem();
                tenderName.DataItemId = "tenderName";
                tenderName.DataItemValue = cnInfo.TenderName;
                this.ItemList.Add(tenderName);

                //标段（包）编号
                DataItem bidSectionCodes = new DataItem();
                bidSectionCodes.DataItemId = "bidSectionCodes";
                bidSectionCodes.DataItemValue = cnInfo.BidSectionCodes;
                this.ItemList.Add(bidSectionCodes);

                //采购代理机构编码
                DataItem tenderCode = new DataItem();
                tenderCode.DataItemId = "tenderCode";
                tenderCode.DataItemValue = cnInfo.TenderCode;
                this.ItemList.Add(tenderCode);

                //公告名称
                DataItem winBidNoticeName = new DataItem();
                winBidNoticeName.DataItemId = "winBidNoticeName";
                // The notice name is stored under "winBidNoticeName", an id used only by this
                // constructor.
                winBidNoticeName.DataItemValue = cnInfo.NoticeName;
                this.ItemList.Add(winBidNoticeName);

                //公告发布时间
                DataItem noticeSendTime = new DataItem();
                noticeSendTime.DataItemId = "noticeSendTime";
                // NoticeSendTime must parse; it is rendered date-only as "yyyy年MM月dd日".
                noticeSendTime.DataItemValue = DateTime.Parse(cnInfo.NoticeSendTime).ToString("yyyy年MM月dd日");
                this.ItemList.Add(noticeSendTime);

                //中标人信息
                DataItem bidderName = new DataItem();
                bidderName.DataItemId = "bidderName";
                bidderName.DataItemValue = string.Empty;
                // bidderName starts as an empty string and is always added. It is filled only when
                // CountryWinBidInfoList is non-null, and then the notice's BidSectionInfoList must
                // also be non-null because it is enumerated directly.
                if (cnInfo.CountryWinBidInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cnInfo.BidSectionInfoList)
                    {
                        // Each section opens with a header of the form "标段(包)[xyz]name:" and a
                        // line break, using the last three code characters. Each winner whose
                        // BidSectionCode equals the full section code is then appended under it.
                        bidderName.DataItemValue += string.Format("标段(包)[{0}]{1}:\r\n", csInfo.BidSectionCode.Substring(csInfo.BidSectionCode.Length - 3, 3), csInfo.BidSectionName);
                        foreach (CountryWinBidInfo wiInfo in cnInfo.CountryWinBidInfoList)
                        {
                            if (wiInfo.BidSectionCode == csInfo.BidSectionCode)
                            {
                                bidderName.DataItemValue += string.Format("      中标人：{0}", wiInfo.BidderName);
                                // The union clause is written only for IsUnion "1" with at least
                                // one union member. In that case CountryWinBidUnionInfoList must
                                // be non-null, since Count is read on it directly.
                                if (wiInfo.IsUnion == "1"&& wiInfo.CountryWinBidUnionInfoList.Count > 0)
                                {
                                    bidderName.DataItemValue += " (含联合体：";
                                    foreach (CountryWinBidUnionInfo wbiInfo in wiInfo.CountryWinBidUnionInfoList)
                                    {
                                        bidderName.DataItemValue += wbiInfo.UnionName + "、";
                                    }
                                    // Removing the last character drops the trailing "、" after the
                                    // final member. Members Y and Z therefore give " (含联合体：Y、Z)".
                                    bidderName.DataItemValue = bidderName.DataItemValue.Remove(bidderName.DataItemValue.Length - 1);
                                    bidderName.DataItemValue += ")";
                                }
                                // Two tabs separate the name from the price. WinPrice is shown in
                                // "万元", else Rate, else OtherWinPrice. If none of these is set, no
                                // line break is written, so the next winner's text continues on
                                // the same line.
                                bidderName.DataItemValue += "\t\t";
                                if (!string.IsNullOrEmpty(wiInfo.WinPrice)) bidderName.DataItemValue += "中标价格：" + wiInfo.WinPrice + "万元\r\n";
                                else if (!string.IsNullOrEmpty(wiInfo.Rate)) bidderName.DataItemValue += "中标费率：" + wiInfo.Rate + "\r\n";
                                else if (!string.IsNullOrEmpty(wiInfo.OtherWinPrice)) bidderName.DataItemValue += "其他类型中标价：" + wiInfo.OtherWinPrice + "\r\n";
                            }
                        }
                        // Three spaces are added after each section, so the next section's header
                        // starts indented. The trailing spaces after the last section are removed
                        // by the trim below.
                        bidderName.DataItemValue += "   ";
                    }
                }
                else
                {
                    bidderName.DataItemValue = "";
                }
                // The final trim removes the trailing spaces and line break, so the value ends
                // right after the last winner's price text.
                bidderName.DataItemValue = bidderName.DataItemValue.TrimEnd().TrimEnd('\n').TrimEnd('\r');
                this.ItemList.Add(bidderName);

                //其他信息
                DataItem otherContent = new DataItem();
                otherContent.DataItemId = "otherContent";
                // NoticeContent is cast to string and stored as "otherContent"; this constructor
                // adds no separate "noticeContent" item.
                otherContent.DataItemValue = (string)cnInfo.NoticeContent;
                this.ItemList.Add(otherContent);

                //主管部门名称
                DataItem superviseDeptName = new DataItem();
                superviseDeptName.DataItemId = "superviseDeptName";
                superviseDeptName.DataItemValue = cpInfo.SuperviseDeptName == null ? "/" : cpInfo.SuperviseDeptName;
                this.ItemList.Add(superviseDeptName);


                //招标人名称
                DataItem tender = new DataItem();
                tender.DataItemId = "tender";
                // Buyer and agency items again read the notice's own TenderInfoList and
                // TenderAgencyInfo, with "" only for a null list or a null agency object.
                tender.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderName : "";
                this.ItemList.Add(tender);

                //招标方式
                DataItem tenderMethod = new DataItem();
                tenderMethod.DataItemId = "tenderMethod";
                tenderMethod.DataItemValue = cpInfo.TenderModeName;
                this.ItemList.Add(tenderMethod);

                //标段(包)数量
                DataItem bidSectionNumber = new DataItem();
                bidSectionNumber.DataItemId = "bidSectionNumber";
                bidSectionNumber.DataItemValue = cpInfo.BidSectionInfoList == null ? "0" : cpInfo.BidSectionInfoList.Count.ToString();
                this.ItemList.Add(bidSectionNumber);

                //标段（包）编号及名称
                DataItem bidSectionCodeAndName = new DataItem();
                bidSectionCodeAndName.DataItemId = "bidSectionCodeAndName";
                string bidSectionCodeAndNameValue = "";
                if (cpInfo.BidSectionInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cpInfo.BidSectionInfoList)
                    {
                        bidSectionCodeAndNameValue += "(" + csInfo.BidSectionCode + ")" + csInfo.BidSectionName + ";";
                    }
                }
                bidSectionCodeAndName.DataItemValue = bidSectionCodeAndNameValue;
                this.ItemList.Add(bidSectionCodeAndName);

                //已推荐的中标候选人标段（包）编号及名称
                DataItem bidSectionNames = new DataItem();
                bidSectionNames.DataItemId = "bidSectionNames";
                string bidSectionNamesValue = "";
                if (cpInfo.BidSectionInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cpInfo.BidSectionInfoList)
                    {
                        // Selected sections use the full code in round brackets. The same id is
                        // filled from cpInfo in all four constructors after the tender notice.
                        if (csInfo.IsSelected) bidSectionNamesValue += "(" + csInfo.BidSectionCode + ")" + csInfo.BidSectionName + ";";
                    }
                }
                bidSectionNames.DataItemValue = bidSectionNamesValue;
                this.ItemList.Add(bidSectionNames);

                //采购人名称
                DataItem buyers = new DataItem();
                buyers.DataItemId = "buyers";
                buyers.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderName : "";
                this.ItemList.Add(buyers);

                //采购人地址
                DataItem buyerAddr = new DataItem();
                buyerAddr.DataItemId = "buyerAddr";
                buyerAddr.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderAddress : "";
                this.ItemList.Add(buyerAddr);

                //采购人联系人
                DataItem tenderContactor = new DataItem();
                tenderContactor.DataItemId = "tenderContactor";
                tenderContactor.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderContactor : "";
                this.ItemList.Add(tenderContactor);

                //采购人联系人电话
                DataItem buyersLinkerTel = new DataItem();
                buyersLinkerTel.DataItemId = "buyersLinkerTel";
                buyersLinkerTel.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderPhoneNumber : "";
                this.ItemList.Add(buyersLinkerTel);

                //采购人联系人邮箱
                DataItem buyersLinkerEmail = new DataItem();
                buyersLinkerEmail.DataItemId = "buyersLinkerEmail";
                buyersLinkerEmail.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderEmail : "";
                this.ItemList.Add(buyersLinkerEmail);

                //代理机构名称
                DataItem tenderAgencyName = new DataItem();
                tenderAgencyName.DataItemId = "tenderAgencyName";
                tenderAgencyName.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyName : "";
                this.ItemList.Add(tenderAgencyName);

                //代理机构地址
                DataItem tenderAgencyAddress = new DataItem();
                tenderAgencyAddress.DataItemId = "tenderAgencyAddress";
                tenderAgencyAddress.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyAddress : "";
                this.ItemList.Add(tenderAgencyAddress);

                //代理机构联系人
                DataItem tenderAgencyContactor = new DataItem();
                tenderAgencyContactor.DataItemId = "tenderAgencyContactor";
                tenderAgencyContactor.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyContactor : "";
                this.ItemList.Add(tenderAgencyContactor);

                //代理机构联系人电话
                DataItem tenderAgencyPhoneNumber = new DataItem();
                tenderAgencyPhoneNumber.DataItemId = "tenderAgencyPhoneNumber";
                tenderAgencyPhoneNumber.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyPhoneNumber : "";
                this.ItemList.Add(tenderAgencyPhoneNumber);

                //代理机构联系人邮箱
                DataItem tenderAgencyEmail = new DataItem();
                tenderAgencyEmail.DataItemId = "tenderAgencyEmail";
                tenderAgencyEmail.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyEmail : "";
                this.ItemList.Add(tenderAgencyEmail);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("转换中标结果公示数据项错误！", ex);
            }
        }
        #endregion

        #region 变更公告构造函数
        /// <summary>
        /// 国家平台变更公告
        /// </summary>
        /// <param name="cnInfo"></param>
        public DataItemListEx(CountryChangeNoticeInfo cnInfo,CountryTenderProjectBidSections cpInfo)
        {
            // The change-notice conversion has the same try-and-log shape. Unlike the others, it
            // adds no content item at all, only identifiers, dates and party details.
            try
            {
                //亚投行贷款编码
                DataItem loanCode = new DataItem();
                loanCode.DataItemId = "loanCode";
                // The loan code and contract code are copied unformatted. Contract name and
                // project name are not added for change notices.
                loanCode.DataItemValue = cnInfo.ABankLoanCode;
                this.ItemList.Add(loanCode);


                //列表日期
                DataItem releaseDate = new DataItem();
                releaseDate.DataItemId = "releaseDate";
                releaseDate.DataItemValue = cnInfo.ReleaseDate;
                this.ItemList.Add(releaseDate);

                //招标人类型
                DataItem tenderType = new DataItem();
                tenderType.DataItemId = "tenderType";
                // The tender type comes from cpInfo's first tender and falls back to "业主/买方" when
                // missing or empty, as in the tender notice.
                tenderType.DataItemValue = cpInfo.TenderInfoList != null ? cpInfo.TenderInfoList[0].TenderType : "";
                if (string.IsNullOrEmpty(tenderType.DataItemValue))
                {
                    tenderType.DataItemValue = "业主/买方";
                }
                this.ItemList.Add(tenderType);

                //合同编号
                DataItem contractCode = new DataItem();
                contractCode.DataItemId = "contractCode";
                contractCode.DataItemValue = cnInfo.ABankContractCode;
                this.ItemList.Add(contractCode);

                //招标项目编号
                DataItem tenderProjectCode = new DataItem();
                tenderProjectCode.DataItemId = "tenderProjectCode";
                tenderProjectCode.DataItemValue = cnInfo.TenderProjectCode;
                this.ItemList.Add(tenderProjectCode);

                //招标项目名称
                DataItem tenderName = new DataItem();
                tenderName.DataItemId = "tenderName";
                tenderName.DataItemValue = cnInfo.TenderName;
                this.ItemList.Add(tenderName);

                //标段（包）编号
                DataItem bidSectionCodes = new DataItem();
                bidSectionCodes.DataItemId = "bidSectionCodes";
                bidSectionCodes.DataItemValue = cnInfo.BidSectionCodes;
                this.ItemList.Add(bidSectionCodes);

                //采购代理机构编码
                DataItem tenderCode = new DataItem();
                tenderCode.DataItemId = "tenderCode";
                tenderCode.DataItemValue = cnInfo.TenderCode;
                this.ItemList.Add(tenderCode);

                //变更公告名称
                DataItem changeNoticeName = new DataItem();
                changeNoticeName.DataItemId = "changeNoticeName";
                changeNoticeName.DataItemValue = cnInfo.NoticeName;
                this.ItemList.Add(changeNoticeName);


                //公告发布时间
                DataItem noticeSendTime = new DataItem();
                noticeSendTime.DataItemId = "noticeSendTime";
                // The send time must parse; it is shown date-only as "yyyy年MM月dd日".
                noticeSendTime.DataItemValue = DateTime.Parse(cnInfo.NoticeSendTime).ToString("yyyy年MM月dd日");
                this.ItemList.Add(noticeSendTime);

                //主管部门名称
                DataItem superviseDeptName = new DataItem();
                superviseDeptName.DataItemId = "superviseDeptName";
                superviseDeptName.DataItemValue = cpInfo.SuperviseDeptName == null ? "/" : cpInfo.SuperviseDeptName;
                this.ItemList.Add(superviseDeptName);


                //招标人名称
                DataItem tender = new DataItem();
                tender.DataItemId = "tender";
                // In this constructor every tender and agency item is read from cpInfo rather than
                // from the change notice. The buyer details therefore reflect the project object,
                // not fields of cnInfo.
                tender.DataItemValue = cpInfo.TenderInfoList != null ? cpInfo.TenderInfoList[0].TenderName : "";
                this.ItemList.Add(tender);

                //招标方式
                DataItem tenderMethod = new DataItem();
                tenderMethod.DataItemId = "tenderMethod";
                tenderMethod.DataItemValue = cpInfo.TenderModeName;
                this.ItemList.Add(tenderMethod);

                //标段(包)数量
                DataItem bidSectionNumber = new DataItem();
                bidSectionNumber.DataItemId = "bidSectionNumber";
                // The count is over all of cpInfo's sections, shown as text, with "0" for a null
                // list.
                bidSectionNumber.DataItemValue = cpInfo.BidSectionInfoList == null ? "0" : cpInfo.BidSectionInfoList.Count.ToString();
                this.ItemList.Add(bidSectionNumber);

                //标段（包）编号及名称
                DataItem bidSectionCodeAndName = new DataItem();
                bidSectionCodeAndName.DataItemId = "bidSectionCodeAndName";
                string bidSectionCodeAndNameValue = "";
                if (cpInfo.BidSectionInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cpInfo.BidSectionInfoList)
                    {
                        bidSectionCodeAndNameValue += "(" + csInfo.BidSectionCode + ")" + csInfo.BidSectionName + ";";
                    }
                }
                bidSectionCodeAndName.DataItemValue = bidSectionCodeAndNameValue;
                this.ItemList.Add(bidSectionCodeAndName);

                //已推荐的中标候选人标段（包）编号及名称
                DataItem bidSectionNames = new DataItem();
                bidSectionNames.DataItemId = "bidSectionNames";
                string bidSectionNamesValue = "";
                if (cpInfo.BidSectionInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cpInfo.BidSectionInfoList)
                    {
                        if (csInfo.IsSelected) bidSectionNamesValue += "(" + csInfo.BidSectionCode + ")" + csInfo.BidSectionName + ";";
                    }
                }
                bidSectionNames.DataItemValue = bidSectionNamesValue;
                this.ItemList.Add(bidSectionNames);

                //采购人名称
                DataItem buyers = new DataItem();
                buyers.DataItemId = "buyers";
                buyers.DataItemValue = cpInfo.TenderInfoList != null ? cpInfo.TenderInfoList[0].TenderName : "";
                this.ItemList.Add(buyers);

                //采购人地址
                DataItem buyerAddr = new DataItem();
                buyerAddr.DataItemId = "buyerAddr";
                buyerAddr.DataItemValue = cpInfo.TenderInfoList != null ? cpInfo.TenderInfoList[0].TenderAddress : "";
                this.ItemList.Add(buyerAddr);

                //采购人联系人
                DataItem tenderContactor = new DataItem();
                tenderContactor.DataItemId = "tenderContactor";
                tenderContactor.DataItemValue = cpInfo.TenderInfoList != null ? cpInfo.TenderInfoList[0].TenderContactor : "";
                this.ItemList.Add(tenderContactor);

                //采购人联系人电话
                DataItem buyersLinkerTel = new DataItem();
                buyersLinkerTel.DataItemId = "buyersLinkerTel";
                buyersLinkerTel.DataItemValue = cpInfo.TenderInfoList != null ? cpInfo.TenderInfoList[0].TenderPhoneNumber : "";
                this.ItemList.Add(buyersLinkerTel);

                //采购人联系人邮箱
                DataItem buyersLinkerEmail = new DataItem();
                buyersLinkerEmail.DataItemId = "buyersLinkerEmail";
                buyersLinkerEmail.DataItemValue = cpInfo.TenderInfoList != null ? cpInfo.TenderInfoList[0].TenderEmail : "";
                this.ItemList.Add(buyersLinkerEmail);

                //代理机构名称
                DataItem tenderAgencyName = new DataItem();
                tenderAgencyName.DataItemId = "tenderAgencyName";
                // A null cpInfo.TenderAgencyInfo gives empty strings for all five agency items.
                tenderAgencyName.DataItemValue = cpInfo.TenderAgencyInfo != null ? cpInfo.TenderAgencyInfo.TenderAgencyName : "";
                this.ItemList.Add(tenderAgencyName);

                //代理机构地址
                DataItem tenderAgencyAddress = new DataItem();
                tenderAgencyAddress.DataItemId = "tenderAgencyAddress";
                tenderAgencyAddress.DataItemValue = cpInfo.TenderAgencyInfo != null ? cpInfo.TenderAgencyInfo.TenderAgencyAddress : "";
                this.ItemList.Add(tenderAgencyAddress);

                //代理机构联系人
                DataItem tenderAgencyContactor = new DataItem();
                tenderAgencyContactor.DataItemId = "tenderAgencyContactor";
                tenderAgencyContactor.DataItemValue = cpInfo.TenderAgencyInfo != null ? cpInfo.TenderAgencyInfo.TenderAgencyContactor : "";
                this.ItemList.Add(tenderAgencyContactor);

                //代理机构联系人电话
                DataItem tenderAgencyPhoneNumber = new DataItem();
                tenderAgencyPhoneNumber.DataItemId = "tenderAgencyPhoneNumber";
                tenderAgencyPhoneNumber.DataItemValue = cpInfo.TenderAgencyInfo != null ? cpInfo.TenderAgencyInfo.TenderAgencyPhoneNumber : "";
                this.ItemList.Add(tenderAgencyPhoneNumber);

                //代理机构联系人邮箱
                DataItem tenderAgencyEmail = new DataItem();
                tenderAgencyEmail.DataItemId = "tenderAgencyEmail";
                tenderAgencyEmail.DataItemValue = cpInfo.TenderAgencyInfo != null ? cpInfo.TenderAgencyInfo.TenderAgencyEmail : "";
                this.ItemList.Add(tenderAgencyEmail);
            }
            catch (Exception ex)
            {
                // The error is only logged with a change-notice message, and the object keeps
                // whatever items were added.
                LogHelper.WriteLog("转换变更公告数据项错误！", ex);
            }
            
        }
        #endregion

        #region 异议回复和处理决定构造函数
        /// <summary>
        /// 回复或处理决定
        /// </summary>
        /// <param name="cnInfo"></param>
        public DataItemListEx(ContractNoticeInfo cnInfo, CountryTenderProjectBidSections cpInfo)
        {
            // The reply and decision conversion for ContractNoticeInfo follows the same
            // try-and-log pattern, and combines loan data, complaint data and the win-bidder
            // block.
            try
            {
                //招标人类型
                DataItem tenderType = new DataItem();
                tenderType.DataItemId = "tenderType";
                // The tender type is taken from cpInfo's first tender, with "业主/买方" as the
                // fallback for a null list or an empty type.
                tenderType.DataItemValue = cpInfo.TenderInfoList != null ? cpInfo.TenderInfoList[0].TenderType : "";
                if (string.IsNullOrEmpty(tenderType.DataItemValue))
                {
                    tenderType.DataItemValue = "业主/买方";
                }
                this.ItemList.Add(tenderType);

                //亚投行贷款编码
                DataItem loanCode = new DataItem();
                loanCode.DataItemId = "loanCode";
                loanCode.DataItemValue = cnInfo.ABankLoanCode;
                this.ItemList.Add(loanCode);

                //合同名称
                DataItem contractName = new DataItem();
                contractName.DataItemId = "contractName";
                contractName.DataItemValue = cnInfo.ABankContractName;
                this.ItemList.Add(contractName);

                //合同编号
                DataItem contractCode = new DataItem();
                contractCode.DataItemId = "contractCode";
                contractCode.DataItemValue = cnInfo.ABankContractCode;
                this.ItemList.Add(contractCode);

                //亚投行对应项目名称
                DataItem loanTenderName = new DataItem();
                loanTenderName.DataItemId = "loanTenderName";
                loanTenderName.DataItemValue = cnInfo.ABankProjectName;
                this.ItemList.Add(loanTenderName);

                //投诉地点
                DataItem complaintAddress = new DataItem();
                complaintAddress.DataItemId = "complaintAddress";
                // The complaint address, validity and contact fields, and the number of publicity
                // days, are copied unformatted from the notice.
                complaintAddress.DataItemValue = cnInfo.ComplaintAddress;
                this.ItemList.Add(complaintAddress);

                //投诉有效期
                DataItem complaintValidity = new DataItem();
                complaintValidity.DataItemId = "complaintValidity";
                complaintValidity.DataItemValue = cnInfo.ComplaintValidity;
                this.ItemList.Add(complaintValidity);

                //投诉联系方式
                DataItem complaintContact = new DataItem();
                complaintContact.DataItemId = "complaintContact";
                complaintContact.DataItemValue = cnInfo.ComplaintContact;
                this.ItemList.Add(complaintContact);


                //公示天数
                DataItem showDays = new DataItem();
                showDays.DataItemId = "showDays";
                showDays.DataItemValue = cnInfo.ShowDays;
                this.ItemList.Add(showDays);

                //提异议方式
                DataItem objectionMethod = new DataItem();
                objectionMethod.DataItemId = "objectionMethod";
                // A null objection method becomes ""; any other value is cast to string.
                objectionMethod.DataItemValue = cnInfo.ObjectionMethod == null ? "" : (string)cnInfo.ObjectionMethod;
                this.ItemList.Add(objectionMethod);

                //标段(包)简称
                DataItem bidSectionNumName = new DataItem();
                bidSectionNumName.DataItemId = "bidSectionNumName";
                string bidSectionNumNameValue = "";
                // Every cpInfo section, selected or not, is listed as "[xyz]name;" with the last
                // three code characters. A code shorter than three characters throws.
                if (cpInfo.BidSectionInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cpInfo.BidSectionInfoList)
                    {
                        bidSectionNumNameValue += "[" + csInfo.BidSectionCode.Substring(csInfo.BidSectionCode.Length - 3, 3) + "]" + csInfo.BidSectionName + ";";
                    }
                }
                bidSectionNumName.DataItemValue = bidSectionNumNameValue;
                this.ItemList.Add(bidSectionNumName);

                //公示结束时间
                DataItem publicityEndTime = new DataItem();
                publicityEndTime.DataItemId = "publicityEndTime";
                // The end time is added before the start time here. Both are parsed
                // unconditionally and shown date-only, so either one missing or malformed stops
                // the conversion.
                publicityEndTime.DataItemValue = DateTime.Parse(cnInfo.PublicityEndTime).ToString("yyyy年MM月dd日");
                this.ItemList.Add(publicityEndTime);

                //公示开始时间
                DataItem publicityStartTime = new DataItem();
                publicityStartTime.DataItemId = "publicityStartTime";
                publicityStartTime.DataItemValue = DateTime.Parse(cnInfo.PublicityStartTime).ToString("yyyy年MM月dd日");
                this.ItemList.Add(publicityStartTime);

                //招标项目编号
                DataItem tenderProjectCode = new DataItem();
                tenderProjectCode.DataItemId = "tenderProjectCode";
                tenderProjectCode.DataItemValue = cnInfo.TenderProjectCode;
                this.ItemList.Add(tenderProjectCode);

                //招标项目名称
                DataItem tenderName = new DataItem();
                tenderName.DataItemId = "tenderName";
                tenderName.DataItemValue = cnInfo.TenderName;
                this.ItemList.Add(tenderName);

                //标段（包）编号
                DataItem bidSectionCodes = new DataItem();
                bidSectionCodes.DataItemId = "bidSectionCodes";
                bidSectionCodes.DataItemValue = cnInfo.BidSectionCodes;
                this.ItemList.Add(bidSectionCodes);

                //列表日期
                DataItem releaseDate = new DataItem();
                releaseDate.DataItemId = "releaseDate";
                releaseDate.DataItemValue = cnInfo.ReleaseDate;
                this.ItemList.Add(releaseDate);

                //采购代理机构编码
                DataItem tenderCode = new DataItem();
                tenderCode.DataItemId = "tenderCode";
                tenderCode.DataItemValue = cnInfo.TenderCode;
                this.ItemList.Add(tenderCode);

                //公示公告名称
                DataItem noticeName = new DataItem();
                noticeName.DataItemId = "noticeName";
                // The publicity name is stored under the id "noticeName" in this constructor.
                noticeName.DataItemValue = cnInfo.PublicityName;
                this.ItemList.Add(noticeName);

                //公告发布时间
                DataItem noticeSendTime = new DataItem();
                noticeSendTime.DataItemId = "noticeSendTime";
                // The send time must be present and parseable, and is rendered as "yyyy年MM月dd日".
                noticeSendTime.DataItemValue = DateTime.Parse(cnInfo.NoticeSendTime).ToString("yyyy年MM月dd日");
                this.ItemList.Add(noticeSendTime);

                //中标人信息
                DataItem bidderName = new DataItem();
                bidderName.DataItemId = "bidderName";
                bidderName.DataItemValue = string.Empty;
                // The winner block is built like the win-result one. It needs non-null section and
                // union lists whenever the winner list and union flag call for them, and its
                // section headers and union clause are formed the same way.
                if (cnInfo.CountryWinBidInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cnInfo.BidSectionInfoList)
                    {
                        bidderName.DataItemValue += string.Format("标段(包)[{0}]{1}:\r\n", csInfo.BidSectionCode.Substring(csInfo.BidSectionCode.Length - 3, 3), csInfo.BidSectionName);
                        foreach (CountryWinBidInfo wiInfo in cnInfo.CountryWinBidInfoList)
                        {
                            if (wiInfo.BidSectionCode == csInfo.BidSectionCode)
                            {
                                bidderName.DataItemValue += string.Format("      中标人：{0}", wiInfo.BidderName);
                                if (wiInfo.IsUnion == "1" && wiInfo.CountryWinBidUnionInfoList.Count > 0)
                                {
                                    bidderName.DataItemValue += " (含联合体：";
                                    foreach (CountryWinBidUnionInfo wbiInfo in wiInfo.CountryWinBidUnionInfoList)
                                    {
                                        bidderName.DataItemValue += wbiInfo.UnionName + "、";
                                    }
                                    bidderName.DataItemValue = bidderName.DataItemValue.Remove(bidderName.DataItemValue.Length - 1);
                                    bidderName.DataItemValue += ")";
                                }
                                bidderName.DataItemValue += "\t\t";
                                // In this constructor the winning price carries the unit "元", not
                                // "万元". The same WinPrice therefore reads differently from the
                                // win-result notice. Rate and OtherWinPrice keep the same fallback
                                // order.
                                if (!string.IsNullOrEmpty(wiInfo.WinPrice)) bidderName.DataItemValue += "中标价格：" + wiInfo.WinPrice + "元\r\n";
                                else if (!string.IsNullOrEmpty(wiInfo.Rate)) bidderName.DataItemValue += "中标费率：" + wiInfo.Rate + "\r\n";
                                else if (!string.IsNullOrEmpty(wiInfo.OtherWinPrice)) bidderName.DataItemValue += "其他类型中标价：" + wiInfo.OtherWinPrice + "\r\n";
                            }
                        }
                        bidderName.DataItemValue += "   ";
                    }
                }
                else
                {
                    bidderName.DataItemValue = "";
                }
                // Trailing spaces and line breaks are trimmed from the finished block before it is
                // added, so an empty winner list still yields an empty string.
                bidderName.DataItemValue = bidderName.DataItemValue.TrimEnd().TrimEnd('\n').TrimEnd('\r');
                this.ItemList.Add(bidderName);

                //其他信息
                DataItem otherContent = new DataItem();
                otherContent.DataItemId = "otherContent";
                // NoticeContent is cast to string and stored as "otherContent".
                otherContent.DataItemValue = (string)cnInfo.NoticeContent;
                this.ItemList.Add(otherContent);

                //主管部门名称
                DataItem superviseDeptName = new DataItem();
                superviseDeptName.DataItemId = "superviseDeptName";
                superviseDeptName.DataItemValue = cpInfo.SuperviseDeptName == null ? "/" : cpInfo.SuperviseDeptName;
                this.ItemList.Add(superviseDeptName);

                //招标人名称
                DataItem tender = new DataItem();
                tender.DataItemId = "tender";
                // Buyer and agency items in this constructor come from the notice's own lists,
                // each with "" as the fallback when its source list or object is null.
                tender.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderName : "";
                this.ItemList.Add(tender);

                //招标方式
                DataItem tenderMethod = new DataItem();
                tenderMethod.DataItemId = "tenderMethod";
                tenderMethod.DataItemValue = cpInfo.TenderModeName;
                this.ItemList.Add(tenderMethod);

                //标段(包)数量
                DataItem bidSectionNumber = new DataItem();
                bidSectionNumber.DataItemId = "bidSectionNumber";
                bidSectionNumber.DataItemValue = cpInfo.BidSectionInfoList == null ? "0" : cpInfo.BidSectionInfoList.Count.ToString();
                this.ItemList.Add(bidSectionNumber);

                //标段（包）编号及名称
                DataItem bidSectionCodeAndName = new DataItem();
                bidSectionCodeAndName.DataItemId = "bidSectionCodeAndName";
                string bidSectionCodeAndNameValue = "";
                if (cpInfo.BidSectionInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cpInfo.BidSectionInfoList)
                    {
                        bidSectionCodeAndNameValue += "(" + csInfo.BidSectionCode + ")" + csInfo.BidSectionName + ";";
                    }
                }
                bidSectionCodeAndName.DataItemValue = bidSectionCodeAndNameValue;
                this.ItemList.Add(bidSectionCodeAndName);

                //已推荐的中标候选人标段（包）编号及名称
                DataItem bidSectionNames = new DataItem();
                bidSectionNames.DataItemId = "bidSectionNames";
                string bidSectionNamesValue = "";
                if (cpInfo.BidSectionInfoList != null)
                {
                    foreach (CountryBidSectionInfo csInfo in cpInfo.BidSectionInfoList)
                    {
                        if (csInfo.IsSelected) bidSectionNamesValue += "(" + csInfo.BidSectionCode + ")" + csInfo.BidSectionName + ";";
                    }
                }
                bidSectionNames.DataItemValue = bidSectionNamesValue;
                this.ItemList.Add(bidSectionNames);

                //采购人名称
                DataItem buyers = new DataItem();
                buyers.DataItemId = "buyers";
                buyers.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderName : "";
                this.ItemList.Add(buyers);

                //采购人地址
                DataItem buyerAddr = new DataItem();
                buyerAddr.DataItemId = "buyerAddr";
                buyerAddr.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderAddress : "";
                this.ItemList.Add(buyerAddr);

                //采购人联系人
                DataItem tenderContactor = new DataItem();
                tenderContactor.DataItemId = "tenderContactor";
                tenderContactor.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderContactor : "";
                this.ItemList.Add(tenderContactor);

                //采购人联系人电话
                DataItem buyersLinkerTel = new DataItem();
                buyersLinkerTel.DataItemId = "buyersLinkerTel";
                buyersLinkerTel.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderPhoneNumber : "";
                this.ItemList.Add(buyersLinkerTel);

                //采购人联系人邮箱
                DataItem buyersLinkerEmail = new DataItem();
                buyersLinkerEmail.DataItemId = "buyersLinkerEmail";
                buyersLinkerEmail.DataItemValue = cnInfo.TenderInfoList != null ? cnInfo.TenderInfoList[0].TenderEmail : "";
                this.ItemList.Add(buyersLinkerEmail);

                //代理机构名称
                DataItem tenderAgencyName = new DataItem();
                tenderAgencyName.DataItemId = "tenderAgencyName";
                tenderAgencyName.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyName : "";
                this.ItemList.Add(tenderAgencyName);

                //代理机构地址
                DataItem tenderAgencyAddress = new DataItem();
                tenderAgencyAddress.DataItemId = "tenderAgencyAddress";
                tenderAgencyAddress.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyAddress : "";
                this.ItemList.Add(tenderAgencyAddress);

                //代理机构联系人
                DataItem tenderAgencyContactor = new DataItem();
                tenderAgencyContactor.DataItemId = "tenderAgencyContactor";
                tenderAgencyContactor.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyContactor : "";
                this.ItemList.Add(tenderAgencyContactor);

                //代理机构联系人电话
                DataItem tenderAgencyPhoneNumber = new DataItem();
                tenderAgencyPhoneNumber.DataItemId = "tenderAgencyPhoneNumber";
                tenderAgencyPhoneNumber.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyPhoneNumber : "";
                this.ItemList.Add(tenderAgencyPhoneNumber);

                //代理机构联系人邮箱
                DataItem tenderAgencyEmail = new DataItem();
                tenderAgencyEmail.DataItemId = "tenderAgencyEmail";
                tenderAgencyEmail.DataItemValue = cnInfo.TenderAgencyInfo != null ? cnInfo.TenderAgencyInfo.TenderAgencyEmail : "";
                this.ItemList.Add(tenderAgencyEmail);
            }
            catch (Exception ex)
            {
                // The catch logs the same message text used by the win-result constructor, so its
                // log entries carry that wording too.
                LogHelper.WriteLog("转换中标结果公示数据项错误！", ex);
            }
        }
        #endregion
    }
}
