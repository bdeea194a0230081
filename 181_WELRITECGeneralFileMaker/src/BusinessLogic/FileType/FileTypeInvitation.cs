/*
 * Sets up the invitation file type by filling generated data items from the project and
 * bid-section data held on FrmMainControl.Manager. AddNewDataItems walks the item list once and,
 * by item id, writes read-only text for the project overview, qualification requirements, document
 * fee, bail amount, address fields and the annual-agreement note. These items are hidden except
 * bidBound2, which is visible. Bid-section data, upload-apply and completion-confirm come from the
 * manager's invitation methods.
 */
using Comm.Library;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.GeneralFileMaker.Common;
using WELRITEC.GeneralFileService.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WELRITEC.GeneralFileMaker.BusinessLogic.FileType
{

    public class FileTypeInvitation : FileTypeSuper
    {
        public override void AddNewDataItems(DataItemList dataItemList)
        {
            // The whole walk sits in one try, so an exception at any point ends it; items already
            // handled keep their new values.
            try
            {
                // 得到资质等信息，准备往前置条件里面添加
                List<QueryAllBulletinPackInfoVo> bidtBulletinTenderQualificationEntityList = FrmMainControl.Manager.AllBulletinRuleInfo.QueryAllInvitationQualificationInfoVoList;
                // A null list or a null ItemList ends the method without changes.
                if (dataItemList == null || dataItemList.ItemList == null)
                    return;

                for (int i = 0; i < dataItemList.ItemList.Count; i++)
                {
                    // Reset for each item, so text never carries over from one item to the next.
                    string addItems = string.Empty;
                    DataItem dataItem = dataItemList.ItemList[i];
                    // Matched case-insensitively, unlike the ids below, which are compared
                    // exactly. After this block the item still goes through the chain below, where
                    // its id matches no branch.
                    if (string.Equals(dataItemList.ItemList[i].DataItemId.ToLower(), "projectOverviewAndBiddingScope".ToLower()))
                    {

                        if (FrmMainControl.Manager.AllBulletinRuleInfo == null)
                            continue;
                        addItems = string.Empty;
                        addItems += string.Format("  2.1 项目地址：{0}", FrmMainControl.Manager.AllBulletinRuleInfo.BuildAddress == null ? "" : FrmMainControl.Manager.AllBulletinRuleInfo.BuildAddress + " " + FrmMainControl.Manager.AllBulletinRuleInfo.BuildDetailAddress) + "\n";
                        addItems += string.Format("2.2 计划工期：{0}", FrmMainControl.Manager.AllBulletinRuleInfo.PlanConstructionPeriod == null ? "" : FrmMainControl.Manager.AllBulletinRuleInfo.PlanConstructionPeriod) + "\n";
                        addItems += string.Format("2.3 招标规模：{0}", FrmMainControl.Manager.AllBulletinRuleInfo.TenderScale == null ? "" : FrmMainControl.Manager.AllBulletinRuleInfo.TenderScale) + "\n";
                        addItems += string.Format("2.4 招标范围：{0}", FrmMainControl.Manager.AllBulletinRuleInfo.TenderingArea == null ? "" : FrmMainControl.Manager.AllBulletinRuleInfo.TenderingArea) + "\n";
                        string packStr = string.Empty;
                        // The 2.5 line is added only when there is at least one section, and it
                        // has no trailing newline; for example, sections 一标段 and 二标段 give "2.5
                        // 本次招标标段为：一标段,二标段".
                        if (bidtBulletinTenderQualificationEntityList != null && bidtBulletinTenderQualificationEntityList.Count > 0)
                        {
                            packStr = string.Join(",", bidtBulletinTenderQualificationEntityList.Select((t) => t.PackName).ToList().ToArray());
                            addItems += string.Format("2.5 本次招标标段为：{0}", packStr);
                        }

                        dataItemList.ItemList[i].DataItemValue = addItems;
                        dataItemList.ItemList[i].DataItemReadOnly = "true";
                        dataItemList.ItemList[i].DataItemIsVisible = "N";
                    }


                    // Sections are numbered 3.1, 3.2 and so on in list order. Under each, type
                    // "00" requirements follow a 通用资格条件 heading and type "01" requirements a
                    // 专用资格条件 heading, each list numbered from 1. For example, one section A with
                    // two "00" entries x and y gives "\n  3.1 标段名称：A\n  通用资格条件\n  1、x\n  2、y".
                    if (dataItemList.ItemList[i].DataItemId == "bidderQualificationRequirements")
                    {
                        if (bidtBulletinTenderQualificationEntityList != null && bidtBulletinTenderQualificationEntityList.Count > 0)
                        {
                            int gt = 1;
                            foreach (QueryAllBulletinPackInfoVo temp in bidtBulletinTenderQualificationEntityList)
                            {
                                addItems += string.Format("\n  3.{0} 标段名称：{1}", gt, temp.PackName);
                                // A section with no requirement list still gets its name line; a
                                // heading is written only when that type has at least one entry.
                                if (temp.QueryAllInvitationQualificationInfoVoList != null && temp.QueryAllInvitationQualificationInfoVoList.Count > 0)
                                {
                                    // FindAll keeps list order, so requirements print in the order
                                    // the manager supplied them.
                                    List<BidtBulletinTenderQualificationEntityVo> tt = temp.QueryAllInvitationQualificationInfoVoList.FindAll(x => x.QualificationType == "00").ToList();
                                    if (tt != null && tt.Count > 0)
                                    {
                                        addItems += "\n  通用资格条件";
                                        int mm = 1;
                                        foreach (BidtBulletinTenderQualificationEntityVo p in tt)
                                        {
                                            addItems += string.Format("\n  {0}、{1}", mm, p.QualificationRequirement);
                                            mm++;
                                        }
                                    }
                                    tt = temp.QueryAllInvitationQualificationInfoVoList.FindAll(x => x.QualificationType == "01").ToList();
                                    if (tt != null && tt.Count > 0)
                                    {
                                        addItems += "\n  专用资格条件";
                                        int mm = 1;
                                        foreach (BidtBulletinTenderQualificationEntityVo p in tt)
                                        {
                                            addItems += string.Format("\n  {0}、{1}", mm, p.QualificationRequirement);
                                            mm++;
                                        }
                                    }
                                }
                                gt++;
                            }

                        }
                        // With no sections the value becomes "", because addItems was reset for
                        // this item.
                        dataItemList.ItemList[i].DataItemValue = addItems;
                        dataItemList.ItemList[i].DataItemReadOnly = "true";
                        dataItemList.ItemList[i].DataItemIsVisible = "N";
                    }
                    else if (dataItemList.ItemList[i].DataItemId == "generalQualifications")
                    {
                        // Same per-section walk, but the sections are not numbered: each gets a
                        // 标段名称 line followed by its type "00" requirements as (1), (2) and so on.
                        if (bidtBulletinTenderQualificationEntityList != null && bidtBulletinTenderQualificationEntityList.Count > 0)
                        {
                            foreach (QueryAllBulletinPackInfoVo temp in bidtBulletinTenderQualificationEntityList)
                            {
                                addItems += string.Format("\n  标段名称：{0}", temp.PackName);
                                if (temp.QueryAllInvitationQualificationInfoVoList != null && temp.QueryAllInvitationQualificationInfoVoList.Count > 0)
                                {
                                    List<BidtBulletinTenderQualificationEntityVo> tt = temp.QueryAllInvitationQualificationInfoVoList.FindAll(x => x.QualificationType == "00").ToList();
                                    if (tt != null && tt.Count > 0)
                                    {
                                        int mm = 1;
                                        foreach (BidtBulletinTenderQualificationEntityVo p in tt)
                                        {
                                            addItems += string.Format("\n  ({0}) {1}", mm, p.QualificationRequirement);
                                            mm++;
                                        }
                                    }
                                }
                            }
                        }
                        dataItemList.ItemList[i].DataItemValue = addItems;
                        dataItemList.ItemList[i].DataItemReadOnly = "true";
                        dataItemList.ItemList[i].DataItemIsVisible = "N";

                    }
                    else if (dataItemList.ItemList[i].DataItemId == "specialQualifications")
                    {
                        // As above, but with type "01" requirements only; sections without any
                        // still get their name line.
                        if (bidtBulletinTenderQualificationEntityList != null && bidtBulletinTenderQualificationEntityList.Count > 0)
                        {
                            foreach (QueryAllBulletinPackInfoVo temp in bidtBulletinTenderQualificationEntityList)
                            {
                                addItems += string.Format("\n  标段名称：{0}", temp.PackName);
                                if (temp.QueryAllInvitationQualificationInfoVoList != null && temp.QueryAllInvitationQualificationInfoVoList.Count > 0)
                                {
                                    List<BidtBulletinTenderQualificationEntityVo> tt = temp.QueryAllInvitationQualificationInfoVoList.FindAll(x => x.QualificationType == "01").ToList();
                                    if (tt != null && tt.Count > 0)
                                    {
                                        int mm = 1;
                                        foreach (BidtBulletinTenderQualificationEntityVo p in tt)
                                        {
                                            addItems += string.Format("\n  ({0}) {1}", mm, p.QualificationRequirement);
                                            mm++;
                                        }
                                    }
                                }
                            }
                        }
                        dataItemList.ItemList[i].DataItemValue = addItems;
                        dataItemList.ItemList[i].DataItemReadOnly = "true";
                        dataItemList.ItemList[i].DataItemIsVisible = "N";
                    }
                    else
                    {
                        // Reset again before the fee and bail branches, which build their text
                        // from scratch.
                        addItems = string.Empty;
                        if (dataItem.DataItemId == "tenderFee")
                        {
                            // More than one section gives one line per section with its
                            // DocumentPrice, and exactly one gives just the price, e.g. 200
                            // becomes "200元". A null or empty list falls back to the project-level
                            // documentPrice only when isSaledByProject is true; otherwise the
                            // value is "".
                            if (bidtBulletinTenderQualificationEntityList != null && bidtBulletinTenderQualificationEntityList.Count > 1)
                            {
                                int kk = 1;
                                foreach (QueryAllBulletinPackInfoVo temp in bidtBulletinTenderQualificationEntityList)
                                {
                                    addItems += string.Format("\n  标段名称：{0}，标书金额：{1}元", temp.PackName, temp.DocumentPrice);
                                    kk++;
                                }
                            }
                            else if (bidtBulletinTenderQualificationEntityList != null && bidtBulletinTenderQualificationEntityList.Count == 1)
                            {
                                // This branch runs only when Count is exactly 1, so [0] is that
                                // single section.
                                addItems = string.Format("{0}元", bidtBulletinTenderQualificationEntityList[0].DocumentPrice);
                            }
                            else
                            {
                                if (FrmMainControl.Manager.isSaledByProject)
                                {
                                    addItems = string.Format("{0}元", FrmMainControl.Manager.documentPrice);
                                }
                            }
                            dataItem.DataItemValue = addItems;
                            dataItem.DataItemReadOnly = "true";
                            dataItem.DataItemIsVisible = "N";
                        }
                        else
                        {
                            // Any id not matched below keeps its original value and flags.
                            addItems = string.Empty;
                            // Mirrors the fee logic with BailPrice and the project-level
                            // bailPrice, but this item is left visible ("Y").
                            if (dataItem.DataItemId == "bidBound2")
                            {
                                if (bidtBulletinTenderQualificationEntityList != null && bidtBulletinTenderQualificationEntityList.Count > 1)
                                {
                                    int kk = 1;
                                    foreach (QueryAllBulletinPackInfoVo temp in bidtBulletinTenderQualificationEntityList)
                                    {
                                        addItems += string.Format("\n 标段名称：{0}，保证金金额：{1}元", temp.PackName, temp.BailPrice);
                                        kk++;
                                    }
                                }
                                else if (bidtBulletinTenderQualificationEntityList != null && bidtBulletinTenderQualificationEntityList.Count == 1)
                                {
                                    addItems = string.Format("{0}元", bidtBulletinTenderQualificationEntityList[0].BailPrice);
                                }
                                else
                                {
                                    if (FrmMainControl.Manager.isSaledByProject)
                                    {
                                        addItems = string.Format("{0}元", FrmMainControl.Manager.bailPrice);
                                    }
                                }
                                dataItem.DataItemValue = addItems;
                                dataItem.DataItemReadOnly = "true";
                                dataItem.DataItemIsVisible = "Y";
                            }
                            else if (dataItem.DataItemId == "projectAreaName")
                            {
                                // Both address fields copy manager values as they are and are made
                                // hidden and read-only.
                                dataItem.DataItemValue = FrmMainControl.Manager.buildDetailAddress;
                                dataItem.DataItemReadOnly = "true";
                                dataItem.DataItemIsVisible = "N";
                            }
                            else if (dataItem.DataItemId == "buyerAddr")
                            {
                                dataItem.DataItemValue = FrmMainControl.Manager.buyerAddr;
                                dataItem.DataItemReadOnly = "true";
                                dataItem.DataItemIsVisible = "N";
                            }
                            else if (dataItem.DataItemId.ToLower() == "IsAnnualAgreement".ToLower())
                            {
                                dataItem.DataItemReadOnly = "true";
                                dataItem.DataItemIsVisible = "N";
                                if (Consts.IsAnnualAgreement)
                                {
                                    dataItem.DataItemValue = "本项目为年度协议项目。";
                                }
                                else
                                {
                                    dataItem.DataItemValue = "    ";
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Only the message is logged; the exception is not rethrown and the caller gets no
                // signal.
                LogHelper.WriteLog(error.Message);
            }
        }

        /// <summary>
        /// bulletinInfo and the section dictionary both come from QueryAllInvitationInfo; the empty
        /// dictionary created first is replaced.
        /// </summary>
        public override Dictionary<string, string> QueryAllBulletinInfo(out QueryAllBulletinInfoVo bulletinInfo, ref string lInfo)
        {
            Dictionary<string, string> packs = new Dictionary<string, string>();
            packs = FrmMainControl.Manager.QueryAllInvitationInfo(out bulletinInfo, ref lInfo);
            return packs;
        }

        /// <summary>
        /// Upload-apply and completion-confirm use the manager's invitation methods; the confirm
        /// call passes the fixed code "01".
        /// </summary>
        public override bool GetUploadApply(out string fileRelationId, out string lInfo)
        {
            return FrmMainControl.Manager.GetApplyInvitation(out fileRelationId, out lInfo);
        }

        public override bool GetConfirmBulletinComplete(string sourceFileName, out string lInfo)
        {
            return FrmMainControl.Manager.GetConfirmInvitationComplete(sourceFileName, "01", out lInfo);
        }
    }
}
