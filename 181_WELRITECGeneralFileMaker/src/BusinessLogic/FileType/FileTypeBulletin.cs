/*
 * Fills a tender bulletin's data items from the bulletin rule information held by
 * FrmMainControl.Manager, and passes upload-apply, completion-confirmation and bulletin-query
 * calls on to that manager. AddNewDataItems walks the item list once and matches each item by
 * DataItemId. It writes a string built from the pack list, from project-level fields on
 * AllBulletinRuleInfo or the manager, or from Consts.IsAnnualAgreement. Most matched items are
 * also marked read-only and given a visibility flag. If AllBulletinRuleInfo is not loaded, the
 * pack-dependent items get empty text (or the project-level price) and the overview item is left
 * untouched.
 */
namespace WELRITEC.GeneralFileMaker.BusinessLogic.FileType
{
    using Comm.Library;
    using WELRITEC.BaseModel.DataItems;
    using WELRITEC.GeneralFileMaker.Common;
    using WELRITEC.GeneralFileService.Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Bulletin-specific implementation of the FileTypeSuper hooks. It does not override
    /// InitialDataByFileType or CreateNoticeAndAttachment, so those keep the base no-op behaviour.
    /// </summary>
    public class FileTypeBulletin : FileTypeSuper
    {
        /// <summary>
        /// Updates the items in place. Any exception, for example a null DataItemId reaching
        /// ToLower, is only logged, so items handled before the failure keep their new values and
        /// the remaining items are left as they were. Ids packName, projectOverviewAndBiddingScope
        /// and IsAnnualAgreement are compared case-insensitively; every other id must match
        /// exactly.
        /// </summary>
        public override void AddNewDataItems(DataItemList dataItemList)
        {
            try
            {
                // packList is read once and shared by every branch. It is null when no rule info
                // is loaded, and each branch treats null and an empty list alike.
                List<QueryAllBulletinPackInfoVo> packList = (FrmMainControl.Manager.AllBulletinRuleInfo == null) ? null : FrmMainControl.Manager.AllBulletinRuleInfo.QueryAllBulletinPackInfoVoList;
                if ((dataItemList != null) && (dataItemList.ItemList != null))
                {
                    for (int i = 0; i < dataItemList.ItemList.Count; i++)
                    {
                        string dataItemValue = string.Empty;
                        DataItem item = dataItemList.ItemList[i];
                        // This branch has no continue. Execution falls through the later checks,
                        // matches none of them and reaches the continue at the end of the
                        // non-qualification block. The joined names therefore survive, but the
                        // item's read-only and visibility flags are never set. Example: packs A
                        // and B give "A,B".
                        if (dataItemList.ItemList[i].DataItemId.ToLower() == "packName".ToLower())
                        {
                            string packNames = string.Empty;
                            if ((packList != null) && (packList.Count > 0))
                            {
                                packNames = string.Join(",", (from c in packList select c.PackName).ToList<string>().ToArray());
                            }
                            item.DataItemValue = packNames;
                        }
                        // The overview item is rewritten only when rule info exists. Either way
                        // the loop continues, so this item never reaches the qualification
                        // handling below.
                        if (dataItemList.ItemList[i].DataItemId.ToLower() == "projectOverviewAndBiddingScope".ToLower())
                        {
                            if (FrmMainControl.Manager.AllBulletinRuleInfo != null)
                            {
                                dataItemValue = string.Empty;
                                // Entries 2.1 to 2.4 are always written, each ending in a newline,
                                // with an empty value where the field is null. The address is
                                // BuildAddress, a space, then BuildDetailAddress. A null
                                // BuildAddress blanks the whole address even if a detail address
                                // is present.
                                dataItemValue = string.Concat(new object[] { dataItemValue, string.Format("  2.1 项目地址：{0}", (FrmMainControl.Manager.AllBulletinRuleInfo.BuildAddress == null) ? "" : (FrmMainControl.Manager.AllBulletinRuleInfo.BuildAddress + " " + FrmMainControl.Manager.AllBulletinRuleInfo.BuildDetailAddress)), "\n" });
                                dataItemValue = string.Concat(new object[] { dataItemValue, string.Format("2.2 计划工期：{0}", (FrmMainControl.Manager.AllBulletinRuleInfo.PlanConstructionPeriod == null) ? "" : FrmMainControl.Manager.AllBulletinRuleInfo.PlanConstructionPeriod), "\n" });
                                dataItemValue = string.Concat(new object[] { dataItemValue, string.Format("2.3 招标规模：{0}", (FrmMainControl.Manager.AllBulletinRuleInfo.TenderScale == null) ? "" : FrmMainControl.Manager.AllBulletinRuleInfo.TenderScale), "\n" });
                                dataItemValue = string.Concat(new object[] { dataItemValue, string.Format("2.4 招标范围：{0}", (FrmMainControl.Manager.AllBulletinRuleInfo.TenderingArea == null) ? "" : FrmMainControl.Manager.AllBulletinRuleInfo.TenderingArea), "\n" });
                                string packNames = string.Empty;
                                // Entry 2.5, the comma-joined pack names, is appended only when
                                // packs exist, and it gets no trailing newline.
                                if ((packList != null) && (packList.Count > 0))
                                {
                                    packNames = string.Join(",", (from c in packList select c.PackName).ToList<string>().ToArray());
                                    dataItemValue = dataItemValue + string.Format("2.5 本次招标标段为：{0}", packNames);
                                }
                                dataItemList.ItemList[i].DataItemValue = dataItemValue;
                                // Like the other composed items, the overview is locked against
                                // editing and hidden with "N".
                                dataItemList.ItemList[i].DataItemReadOnly = "true";
                                dataItemList.ItemList[i].DataItemIsVisible = "N";
                            }
                            continue;
                        }
                        // Every id other than bidderQualificationRequirements is handled inside
                        // this block and ends in a continue; ids matching no branch keep their
                        // current value. Only bidderQualificationRequirements drops out of the
                        // block to the combined qualification text built after it.
                        if (dataItemList.ItemList[i].DataItemId != "bidderQualificationRequirements")
                        {
                            // For each pack this writes a name line, then its qualifications of
                            // type "00" numbered (1), (2) and so on, with numbering restarting per
                            // pack. A pack with no such entries still contributes its name line.
                            // With no packs the value is an empty string, and the item is still
                            // locked and hidden.
                            if (dataItemList.ItemList[i].DataItemId == "generalQualifications")
                            {
                                dataItemValue = string.Empty;
                                if ((packList != null) && (packList.Count > 0))
                                {
                                    foreach (QueryAllBulletinPackInfoVo vo2 in packList)
                                    {
                                        // Each pack line starts with a newline, so a non-empty
                                        // value begins with a line break.
                                        dataItemValue = dataItemValue + string.Format("\n  标段名称：{0}", vo2.PackName);
                                        if ((vo2.BidtBulletinTenderQualificationEntityVoList != null) && (vo2.BidtBulletinTenderQualificationEntityVoList.Count > 0))
                                        {
                                            List<BidtBulletinTenderQualificationEntityVo> list2 = (from x in vo2.BidtBulletinTenderQualificationEntityVoList
                                                                                                   where x.QualificationType == "00"
                                                                                                   select x).ToList<BidtBulletinTenderQualificationEntityVo>();
                                            if ((list2 != null) && (list2.Count > 0))
                                            {
                                                int requirementNumber = 1;
                                                foreach (BidtBulletinTenderQualificationEntityVo vo3 in list2)
                                                {
                                                    dataItemValue = dataItemValue + string.Format("\n  ({0}) {1}", requirementNumber, vo3.QualificationRequirement);
                                                    requirementNumber++;
                                                }
                                            }
                                        }
                                    }
                                }
                                dataItemList.ItemList[i].DataItemValue = dataItemValue;
                                dataItemList.ItemList[i].DataItemReadOnly = "true";
                                dataItemList.ItemList[i].DataItemIsVisible = "N";
                                continue;
                            }
                            // Same layout as generalQualifications, but filtered to qualifications
                            // of type "01".
                            if (dataItemList.ItemList[i].DataItemId == "specialQualifications")
                            {
                                dataItemValue = string.Empty;
                                if ((packList != null) && (packList.Count > 0))
                                {
                                    foreach (QueryAllBulletinPackInfoVo vo4 in packList)
                                    {
                                        dataItemValue = dataItemValue + string.Format("\n  标段名称：{0}", vo4.PackName);
                                        if ((vo4.BidtBulletinTenderQualificationEntityVoList != null) && (vo4.BidtBulletinTenderQualificationEntityVoList.Count > 0))
                                        {
                                            List<BidtBulletinTenderQualificationEntityVo> list3 = (from x in vo4.BidtBulletinTenderQualificationEntityVoList
                                                                                                   where x.QualificationType == "01"
                                                                                                   select x).ToList<BidtBulletinTenderQualificationEntityVo>();
                                            if ((list3 != null) && (list3.Count > 0))
                                            {
                                                int requirementNumber = 1;
                                                foreach (BidtBulletinTenderQualificationEntityVo vo5 in list3)
                                                {
                                                    dataItemValue = dataItemValue + string.Format("\n  ({0}) {1}", requirementNumber, vo5.QualificationRequirement);
                                                    requirementNumber++;
                                                }
                                            }
                                        }
                                    }
                                }
                                dataItemList.ItemList[i].DataItemValue = dataItemValue;
                                dataItemList.ItemList[i].DataItemReadOnly = "true";
                                dataItemList.ItemList[i].DataItemIsVisible = "N";
                                continue;
                            }
                            dataItemValue = string.Empty;
                            // The tenderFee text depends on the pack count. Two or more packs give
                            // one line per pack with its name and DocumentPrice. Exactly one pack
                            // gives just its price with the currency suffix and no name. No packs
                            // give Manager.documentPrice only when isSaledByProject is true,
                            // otherwise an empty string.
                            if (item.DataItemId == "tenderFee")
                            {
                                if ((packList != null) && (packList.Count > 1))
                                {
                                    int packNumber = 1;
                                    foreach (QueryAllBulletinPackInfoVo vo6 in packList)
                                    {
                                        dataItemValue = dataItemValue + string.Format("\n  标段名称：{0}，标书金额：{1}元", vo6.PackName, vo6.DocumentPrice);
                                        packNumber++;
                                    }
                                }
                                else if ((packList != null) && (packList.Count == 1))
                                {
                                    // Example: a single pack with DocumentPrice 300 yields "300元".
                                    dataItemValue = string.Format("{0}元", packList[0].DocumentPrice);
                                }
                                else if (FrmMainControl.Manager.isSaledByProject)
                                {
                                    dataItemValue = string.Format("{0}元", FrmMainControl.Manager.documentPrice);
                                }
                                item.DataItemValue = dataItemValue;
                                item.DataItemReadOnly = "true";
                                item.DataItemIsVisible = "N";
                                continue;
                            }
                            dataItemValue = string.Empty;
                            // bidBound follows the same pack-count rules as tenderFee, using each
                            // pack's BailPrice and the project-level Manager.bailPrice. Unlike the
                            // other composed items, it is left visible with "Y".
                            if (item.DataItemId == "bidBound")
                            {
                                if ((packList != null) && (packList.Count > 1))
                                {
                                    int packNumber = 1;
                                    foreach (QueryAllBulletinPackInfoVo vo7 in packList)
                                    {
                                        dataItemValue = dataItemValue + string.Format("\n 标段名称：{0}，保证金金额：{1}元", vo7.PackName, vo7.BailPrice);
                                        packNumber++;
                                    }
                                }
                                else if ((packList != null) && (packList.Count == 1))
                                {
                                    dataItemValue = string.Format("{0}元", packList[0].BailPrice);
                                }
                                else if (FrmMainControl.Manager.isSaledByProject)
                                {
                                    dataItemValue = string.Format("{0}元", FrmMainControl.Manager.bailPrice);
                                }
                                item.DataItemValue = dataItemValue;
                                item.DataItemReadOnly = "true";
                                item.DataItemIsVisible = "Y";
                            }
                            else
                            {
                                // projectAreaName takes Manager.buildDetailAddress alone, while
                                // the overview's address entry takes BuildAddress and
                                // BuildDetailAddress from the rule info instead.
                                if (item.DataItemId == "projectAreaName")
                                {
                                    item.DataItemValue = FrmMainControl.Manager.buildDetailAddress;
                                    item.DataItemReadOnly = "true";
                                    item.DataItemIsVisible = "N";
                                    continue;
                                }
                                // buyerAddr and IsAnnualAgreement are the last ids checked. Like
                                // every branch here, they leave through the continue that closes
                                // this block.
                                if (item.DataItemId == "buyerAddr")
                                {
                                    item.DataItemValue = FrmMainControl.Manager.buyerAddr;
                                    item.DataItemReadOnly = "true";
                                    item.DataItemIsVisible = "N";
                                }
                                else if (item.DataItemId.ToLower() == "IsAnnualAgreement".ToLower())
                                {
                                    item.DataItemReadOnly = "true";
                                    item.DataItemIsVisible = "N";
                                    // When the flag is false the value is four spaces, not an
                                    // empty string.
                                    if (Consts.IsAnnualAgreement)
                                    {
                                        item.DataItemValue = "本项目为年度协议项目。";
                                    }
                                    else
                                    {
                                        item.DataItemValue = "    ";
                                    }
                                }
                            }
                            continue;
                        }
                        // This builds the combined text for bidderQualificationRequirements. Each
                        // pack gets a heading numbered 3.1, 3.2 and so on, followed by its "00"
                        // entries under one subheading and its "01" entries under another. Each
                        // group is numbered from 1 with "、". A group with no entries adds no
                        // subheading, and packNumber still advances for packs without any
                        // qualification list.
                        if ((packList != null) && (packList.Count > 0))
                        {
                            int packNumber = 1;
                            foreach (QueryAllBulletinPackInfoVo vo in packList)
                            {
                                dataItemValue = dataItemValue + string.Format("\n  3.{0} 标段名称：{1}", packNumber, vo.PackName);
                                if ((vo.BidtBulletinTenderQualificationEntityVoList != null) && (vo.BidtBulletinTenderQualificationEntityVoList.Count > 0))
                                {
                                    List<BidtBulletinTenderQualificationEntityVo> list = (from x in vo.BidtBulletinTenderQualificationEntityVoList
                                                                                          where x.QualificationType == "00"
                                                                                          select x).ToList<BidtBulletinTenderQualificationEntityVo>();
                                    if ((list != null) && (list.Count > 0))
                                    {
                                        dataItemValue = dataItemValue + "\n  通用资格条件";
                                        int requirementNumber = 1;
                                        foreach (BidtBulletinTenderQualificationEntityVo vo8 in list)
                                        {
                                            dataItemValue = dataItemValue + string.Format("\n  {0}、{1}", requirementNumber, vo8.QualificationRequirement);
                                            requirementNumber++;
                                        }
                                    }
                                    // The pack's qualification list is filtered a second time.
                                    // This ensures the "00" group always comes before the "01"
                                    // group, whatever their order in the source list.
                                    list = (from x in vo.BidtBulletinTenderQualificationEntityVoList
                                            where x.QualificationType == "01"
                                            select x).ToList<BidtBulletinTenderQualificationEntityVo>();
                                    if ((list != null) && (list.Count > 0))
                                    {
                                        dataItemValue = dataItemValue + "\n  专用资格条件";
                                        int requirementNumber = 1;
                                        foreach (BidtBulletinTenderQualificationEntityVo vo9 in list)
                                        {
                                            dataItemValue = dataItemValue + string.Format("\n  {0}、{1}", requirementNumber, vo9.QualificationRequirement);
                                            requirementNumber++;
                                        }
                                    }
                                }
                                packNumber++;
                            }
                        }
                        // The value is written even when packList is empty, which clears any
                        // earlier value for this item.
                        dataItemList.ItemList[i].DataItemValue = dataItemValue;
                        dataItemList.ItemList[i].DataItemReadOnly = "true";
                        dataItemList.ItemList[i].DataItemIsVisible = "N";
                    }
                }
            }
            catch (Exception exception)
            {
                // Only the exception message is logged, and the caller receives no indication that
                // filling stopped.
                LogHelper.WriteLog(exception.Message);
            }
        }

        /// <summary>
        /// Returns the manager's dictionary as it comes back from Manager.QueryAllBulletinInfo,
        /// together with its out and ref values.
        /// </summary>
        public override Dictionary<string, string> QueryAllBulletinInfo(out QueryAllBulletinInfoVo bulletinInfo, ref string lInfo)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            return (dictionary = FrmMainControl.Manager.QueryAllBulletinInfo(out bulletinInfo, ref lInfo));
        }

        public override bool GetUploadApply(out string fileRelationId, out string lInfo)
        {
            // Upload apply for bulletins goes through Manager.GetApplyBulletin; the result and
            // both out values are returned directly.
            return (FrmMainControl.Manager.GetApplyBulletin(out fileRelationId, out lInfo));
        }

        public override bool GetConfirmBulletinComplete(string sourceFileName, out string lInfo)
        {
            // Passes the fixed code "01" along with the source file name to the manager's bulletin
            // confirmation call.
            return (FrmMainControl.Manager.GetConfirmBulletinComplete(sourceFileName, "01", out lInfo));
        }
    }
}
