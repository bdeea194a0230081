/*
 * Builds the per-pack data kept in the working folder (Consts.EditPath) when a bidding file is
 * opened, for platform and offline starts alike. For a single-pack project the tender itself
 * becomes pack 1, and the pack_1 data items, price table index and evaluation factors are rebuilt
 * only when they no longer match the tender. For a multi-pack project, every "pack_" data item is
 * replaced from the manager's pack list. Evaluation factors and price table settings are then
 * rebuilt per pack from the saved XML files, and the template's Chapters\EvaluationIndex.xml fills
 * packs that have no saved factors. Results go to FrmMainControl.Manager and are saved, and the
 * template's price table type is then applied to packs that have no price table file yet.
 */
using System;
using System.Collections.Generic;
using Comm.Library.XML;
using Comm.Library;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BiddingFileMaker.Common;
using System.IO;
using WELRITEC.BiddingFileMaker.Views.Shared;
using WELRITEC.BiddingService.Model;
using WELRITEC.StructuralIndicators;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BiddingFileMaker.Model;
using PackInfo = WELRITEC.BiddingFileMaker.Model.PackInfo;
using WELRITEC.BaseModel.DataItems;
using System.Windows.Forms;
using WELRITEC.ProjectService.Model;
using WELRITEC.PublicBiddingInfoService.Model;
using Consts = WELRITEC.BiddingFileMaker.Common.Consts;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.StartType
{
    abstract public class TemplateFileSourceBase
    {
        /// <summary>
        /// Static, so every subclass instance reads and writes the same main form; both
        /// InitMainForm and the Context setter replace it.
        /// </summary>
        private static FrmFrame _context;

        public StartTypeBase startType;

        public string downLoadUrl = string.Empty;

        /// <summary>
        /// Implemented by each concrete source to create and show the main form.
        /// </summary>
        public abstract FrmFrame Start();

        public abstract void GetPackList(StartTypeOnline startTypeOnline);

        public abstract void GetPackList(StartTypeOffline startTypeOffline);

        public FrmFrame Context
        {
            get
            {
                return _context;
            }

            set
            {
                _context = value;
            }
        }

        /// <summary>
        /// Creates the main form and stores it as the shared context before returning it. If
        /// construction throws, the error is logged and null is returned, so callers must check for
        /// null.
        /// </summary>
        protected static Form InitMainForm()
        {
            try
            {
                FrmFrame frmFrame = new FrmFrame();
                _context = frmFrame;
                return frmFrame;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化招标文件主界面失败,原因:", ex);
                return null;
            }
        }

        /// <summary>
        /// 预处理（主要是加载物资库并缓存起来）
        /// </summary>
        /// <param name="startType"></param>
        public virtual void PreProducessData(StartTypeOnline startType, EventHandler preProducessDataDone) { }

        /// <summary>
        /// 预处理（主要是加载物资库并缓存起来）
        /// </summary>
        /// <param name="startType"></param>
        public virtual void PreProducessData(StartTypeOffline startType, EventHandler preProducessDataDone) { }

        /// <summary>
        /// Platform-start version. It differs from the offline version in three ways: a saved pack
        /// entry is reused only if it holds at least one factor, bidder qualification requirements
        /// from the bulletin are added, and only the price table type is carried over from the
        /// saved index.
        /// </summary>
        public virtual void GenerateFileByStatus(StartTypeOnline startTypeOnline)
        {
            if (!Consts.IsPack)//不分包
            {
                AddPrjPackDataItems();
            }
            else
            {
                // Drops every existing "pack_" data item and writes a code and name pair for each
                // pack in the manager's list.
                CreatePackInfoDataItems(FrmMainControl.Manager.PackList);

                //评标办法
                PrjEvalFactors evaluationFactors = new PrjEvalFactors();
                evaluationFactors.TenderNo = Consts.TenderNo;
                evaluationFactors.TenderName = Consts.TenderName;
                evaluationFactors.IsPack = Consts.IsPack;
                evaluationFactors.PackEvalFactorList = new List<PackEvalFactors>();

                //评标办法文件
                string evaluationFilePath = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                PrjEvalFactors fileSource = new PrjEvalFactors();
                // If EvaluationFactors.xml does not exist yet, the freshly constructed object
                // stands in, so every pack falls through to the template import below.
                if (File.Exists(evaluationFilePath))
                {
                    fileSource = XmlSerializerHelper.DeserializerFromFile<PrjEvalFactors>(evaluationFilePath, "PrjEvalFactors");
                }

                foreach (PackInfo pack in FrmMainControl.Manager.PackList)
                {
                    PackEvalFactors fp = new PackEvalFactors();
                    #region 区分标段评标办法数据

                    //评标办法文件
                    PackEvalFactors packEvalFactor = fileSource.PackEvalFactorList.Find(delegate(PackEvalFactors s) { return s.PackId == pack.PackId; });
                    // A saved entry with all three factor lists empty or null counts as absent, so
                    // a pack that was saved blank is filled again from the template.
                    if (packEvalFactor != null && ((packEvalFactor.ComplianceFactors != null && packEvalFactor.ComplianceFactors.Count > 0)
                        || (packEvalFactor.ScoreFactors != null && packEvalFactor.ScoreFactors.Count > 0)
                        || (packEvalFactor.PriceFactors != null && packEvalFactor.PriceFactors.Count > 0)))
                    {
                        fp = packEvalFactor;
                    }
                    else// 文件中也不存在，重新从模板中导入评标办法
                    {
                        // Fills fp from the template's first pack. If the template index file is
                        // missing, fp stays as newly constructed.
                        ImportFactorsFromFile(fp);
                    }
                    #endregion

                    #region 获取投标人资格要求，更新表格的特殊处理
                    try
                    {
                        LogHelper.WriteLog("获取投标人资格要求");
                        // If fp has no compliance list, no qualification factor can be added; the
                        // try block keeps a failure for one pack from stopping the remaining
                        // packs.
                        if (fp != null && fp.ComplianceFactors != null)
                        {
                            Factor qualificationFactors = fp.ComplianceFactors.Find(delegate(Factor factorItem) { return factorItem.Code == "qualification"; });

                            // A qualification factor is built only when none exists yet and the
                            // bulletin lists at least one requirement for this pack. Three
                            // requirements give one parent with three children, each child's PId
                            // set to the parent's Id.
                            if (qualificationFactors == null)//没有资格要求条件的参数，添加
                            {
                                //获取标段对应公告资质审查条件
                                QueryAllBulletinPackInfoVo PackInfo = FrmMainControl.Manager.BidderQualificationList.Find(delegate(QueryAllBulletinPackInfoVo s) { return s.PackId == pack.PackId; });
                                //给投标人资格要求赋值
                                if (PackInfo != null && PackInfo.BidtBulletinTenderQualificationEntityVoList != null && PackInfo.BidtBulletinTenderQualificationEntityVoList.Count != 0)
                                {
                                    Factor bidQualifications = new Factor();
                                    bidQualifications.Id = Guid.NewGuid().ToString("N");
                                    bidQualifications.Code = "qualification";
                                    bidQualifications.Name = "投标人资格要求";
                                    foreach (BidtBulletinTenderQualificationEntityVo item in PackInfo.BidtBulletinTenderQualificationEntityVoList)
                                    {
                                        Factor child = new Factor();
                                        child.Id = Guid.NewGuid().ToString("N");
                                        child.PId = bidQualifications.Id;
                                        // Child codes are new GUIDs in "N" format (32 hex digits,
                                        // no hyphens), so they are unique, while the parent keeps
                                        // the fixed code "qualification" that the check above
                                        // searches for.
                                        child.Code = Guid.NewGuid().ToString("N");
                                        child.Name = item.QualificationRequirement;
                                        child.Memo = item.QualificationRequirement;
                                        bidQualifications.ChildFactorList.Add(child);
                                    }
                                    fp.ComplianceFactors.Add(bidQualifications);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex.Message);
                    }
                    #endregion
                    // Identity is taken from the current pack list even when a saved entry is
                    // reused, so a renamed pack's code and name are refreshed.
                    fp.PackId = pack.PackId;
                    fp.PackCode = pack.PackCode;
                    fp.PackName = pack.PackName;
                    evaluationFactors.PackEvalFactorList.Add(fp);
                }
                // Replaces the whole factor set. Saved entries for packs no longer in the pack
                // list are dropped.
                FrmMainControl.Manager.EvaluationFactors = evaluationFactors;

                //获取开标一览表设定表处理方式
                try
                {
                    //获取模板中BidPriceTableIndex.xml文件信息
                    string bidPriceTableIndexPath = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                    BidPriceTableInfoList bidPriceTableInfoList = new BidPriceTableInfoList();
                    if (File.Exists(bidPriceTableIndexPath))
                    {
                        bidPriceTableInfoList = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(bidPriceTableIndexPath);
                    }

                    BidPriceTableInfoList priceTableInfoList = new BidPriceTableInfoList();

                    foreach (PackInfo pack in FrmMainControl.Manager.PackList)
                    {
                        BidPriceTableItemInfo priceTableItem = new BidPriceTableItemInfo();
                        priceTableItem.PackId = pack.PackId;
                        priceTableItem.PackCode = pack.PackCode;
                        priceTableItem.PackName = pack.PackName;
                        // Only PriceTableType is carried over from a saved entry with the same
                        // PackId; every other field of the item starts fresh.
                        BidPriceTableItemInfo tempTable = bidPriceTableInfoList.ItemList.Find(delegate(BidPriceTableItemInfo s)
                    { return s.PackId == pack.PackId; });

                        if (tempTable != null)
                        {
                            priceTableItem.PriceTableType = tempTable.PriceTableType;
                        }
                        priceTableInfoList.ItemList.Add(priceTableItem);
                    }
                    // A failure reading the index is logged and the manager's existing price table
                    // list is kept.
                    FrmMainControl.Manager._bidPriceTableInfoList = priceTableInfoList;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            }
            // Both branches end here, so evaluation factors are saved whether or not the project
            // is split into packs.
            FrmMainControl.Manager.SaveEvaluationFactors();
            // 处理定位来源为模板时，更新开标一览表索引
            UpdateBidPriceTableIndex();
            FrmMainControl.Manager.SaveBidPriceTableIndex();
        }

        /// <summary>
        /// 根据状态生成文件
        /// </summary>
        /// <param name="startTypeOffline"></param>
        public virtual void GenerateFileByStatus(StartTypeOffline startTypeOffline)
        {
            // Offline-start version. It rebuilds the pack data items, then evaluation factors and
            // the price table list from the saved files, without consulting bulletin qualification
            // data.
            if (!Consts.IsPack)//不分包
            {
                AddPrjPackDataItems();
            }
            else
            {
                CreatePackInfoDataItems(FrmMainControl.Manager.PackList);

                UpdateEvalFactors();

                UpdateBidPriceTableInfoList();
            }

            // The price table index is not saved separately here; UpdateBidPriceTableIndex saves
            // it in its finally block.
            FrmMainControl.Manager.SaveEvaluationFactors();

            // 处理定位来源为模板时，更新开标一览表索引
            UpdateBidPriceTableIndex();
        }

        /// <summary>
        /// Rebuilds the price table list in pack-list order. A saved entry with a matching PackId
        /// is reused as a whole, with only its identity fields refreshed; other packs get a blank
        /// item. Entries for removed packs are dropped.
        /// </summary>
        private void UpdateBidPriceTableInfoList()
        {
            // 标段信息
            string bidPriceTableIndexPath = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
            BidPriceTableInfoList fileSource = new BidPriceTableInfoList();
            if (File.Exists(bidPriceTableIndexPath))
            {
                fileSource = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(bidPriceTableIndexPath);
            }

            BidPriceTableInfoList priceTableInfoList = new BidPriceTableInfoList();

            foreach (PackInfo pack in FrmMainControl.Manager.PackList)
            {
                BidPriceTableItemInfo priceTableItem = new BidPriceTableItemInfo();
                priceTableItem.PackId = pack.PackId;
                priceTableItem.PackCode = pack.PackCode;
                priceTableItem.PackName = pack.PackName;

                #region 区分标段开标一览表数据

                BidPriceTableItemInfo tempTable = fileSource.ItemList.Find(delegate(BidPriceTableItemInfo s)
                { return s.PackId == pack.PackId; });

                if (tempTable != null)
                {
                    priceTableItem = tempTable;

                    priceTableItem.PackId = pack.PackId;
                    priceTableItem.PackCode = pack.PackCode;
                    priceTableItem.PackName = pack.PackName;
                }

                #endregion

                priceTableInfoList.ItemList.Add(priceTableItem);
            }
            FrmMainControl.Manager._bidPriceTableInfoList = priceTableInfoList;
        }

        /// <summary>
        /// Offline counterpart of the evaluation-factor loop. Any exception is logged and leaves
        /// the manager's existing EvaluationFactors unchanged.
        /// </summary>
        private void UpdateEvalFactors()
        {
            try
            {
                // EvaluationFactors.xml列表
                string evaluationFilePath = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                PrjEvalFactors fileSource = new PrjEvalFactors();
                if (File.Exists(evaluationFilePath))
                {
                    fileSource = XmlSerializerHelper.DeserializerFromFile<PrjEvalFactors>(evaluationFilePath, "PrjEvalFactors");
                }

                PrjEvalFactors evaluationFactors = new PrjEvalFactors();
                evaluationFactors.TenderNo = Consts.TenderNo;
                evaluationFactors.TenderName = Consts.TenderName;
                evaluationFactors.IsPack = Consts.IsPack;
                evaluationFactors.PackEvalFactorList = new List<PackEvalFactors>();
                foreach (PackInfo pack in FrmMainControl.Manager.PackList)
                {
                    PackEvalFactors fp = new PackEvalFactors();
                    #region 区分标段评标办法数据

                    PackEvalFactors packEvalFactor = fileSource.PackEvalFactorList.Find(delegate(PackEvalFactors s) { return s.PackId == pack.PackId; });
                    // Unlike the platform version, a saved entry is reused even when all its
                    // factor lists are empty.
                    if (packEvalFactor != null)
                    {
                        fp = packEvalFactor;
                    }
                    else
                    {
                        ImportFactorsFromFile(fp);
                    }
                    #endregion
                    fp.PackId = pack.PackId;
                    fp.PackCode = pack.PackCode;
                    fp.PackName = pack.PackName;
                    evaluationFactors.PackEvalFactorList.Add(fp);
                }
                FrmMainControl.Manager.EvaluationFactors = evaluationFactors;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 从本地工作目录加载评标办法
        /// </summary>
        protected void ImportFactorsFromFile(PackEvalFactors fp)
        {
            // Copies the first pack defined in the template's Chapters\EvaluationIndex.xml into
            // fp. Any other packs in that file are ignored, and fp is left as it was if the file
            // is missing, holds no packs, or cannot be read.
            try
            {
                //读取原始的EvaluationFactors.xml文件中的信息
                string oriFactorsFilePath = Path.Combine(Consts.EditPath, "Chapters\\EvaluationIndex.xml");

                if (!File.Exists(oriFactorsFilePath))
                {
                    LogHelper.WriteLog("模板文件中不存在EvaluationIndex.xml指标文件");
                    return;
                }

                string factorsFilePath = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");

                BiddingDocumentsOperating bdo = new BiddingDocumentsOperating(oriFactorsFilePath, true);
                List<PackEvalFactors> evalFactorsList = bdo.GetPacks();
                if (evalFactorsList.Count > 0)
                {
                    Import(evalFactorsList[0], fp);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("从文件导入失败，原因：" + ex.Message);
            }
        }

        /// <summary>
        /// Assigns the three factor lists, expert count and evaluation method from fp to
        /// targetPack; pack id, code and name are left alone.
        /// </summary>
        public void Import(PackEvalFactors fp, PackEvalFactors targetPack)
        {
            targetPack.ComplianceFactors = fp.ComplianceFactors;
            targetPack.ScoreFactors = fp.ScoreFactors;
            targetPack.PriceFactors = fp.PriceFactors;

            targetPack.ExpertNum = fp.ExpertNum;
            targetPack.EvalMethod = fp.EvalMethod;
        }


        /// <summary>
        /// 添加项目信息中的标段数据
        /// </summary>
        public void AddPrjPackDataItems()
        {
            // Treats the whole tender as pack 1, using TenderId, TenderNo and TenderName.
            // Consts.IsPrjOrPackChanged is shared by three checks in turn. A check whose file
            // exists overwrites the flag, while a missing file leaves the previous check's result
            // in place.
            PackInfo pack = new PackInfo();
            pack.PackId = Consts.TenderId;
            pack.PackCode = Consts.TenderNo;
            pack.PackName = Consts.TenderName;

            try
            {
                Consts.IsPrjOrPackChanged = false;

                #region 更新变量参数
                List<DataItem> delItem = new List<DataItem>();
                foreach (DataItem item in FrmMainControl.Manager.DataItemList.ItemList)
                {
                    //对比编号或者名称有变化，调整变量值
                    if (item.DataItemId == "pack_1_code" && item.DataItemValue != Consts.TenderNo ||
                        item.DataItemId == "pack_1_name" && item.DataItemValue != Consts.TenderName)
                    {
                        Consts.IsPrjOrPackChanged = true;
                        delItem.Add(item);
                    }
                }
                if (Consts.IsPrjOrPackChanged)
                {
                    if (delItem != null && delItem.Count >= 0)
                    {
                        foreach (DataItem item in delItem)
                        {
                            FrmMainControl.Manager.DataItemList.ItemList.Remove(item);
                        }
                    }

                    Consts.IsChangedDataItems = true;

                    // PackNumber "1" makes the new items pack_1_code and pack_1_name, matching the
                    // ids checked above.
                    pack.PackNumber = "1";
                    List<DataItem> newPack = CreatePackDataItems(pack);

                    foreach (DataItem fileItem in FrmMainControl.Manager.DataItemList.ItemList)
                    {
                        // Keeps every remaining item whose id is not one of the two new pack
                        // items, so the rebuilt list has the pack pair first and the older items
                        // after it in their original order.
                        bool isNoe = newPack.Exists(delegate(DataItem findObject)
                        {
                            if (findObject.DataItemId == fileItem.DataItemId)
                            {
                                return true;
                            }
                            return false;
                        });

                        if (!isNoe)
                        {
                            newPack.Add(fileItem);
                        }
                    }
                    FrmMainControl.Manager.DataItemList.ItemList.Clear();
                    FrmMainControl.Manager.DataItemList.ItemList.AddRange(newPack);
                }
                #endregion


                #region 保存开标一览表处理方式

                string bidPriceTableIndexPath = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                if (File.Exists(bidPriceTableIndexPath))
                {
                    BidPriceTableInfoList list = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(bidPriceTableIndexPath);
                    // The index counts as unchanged only when its first entry's code, name and id
                    // all match the tender; any mismatch clears it and writes a single entry for
                    // the tender.
                    if (!(list.ItemList != null && list.ItemList.Count > 0 && list.ItemList[0].PackCode == Consts.TenderNo && list.ItemList[0].PackName == Consts.TenderName)
                        || list.ItemList[0].PackId != Consts.TenderId)
                    {
                        Consts.IsPrjOrPackChanged = true;
                    }
                    else
                    {
                        Consts.IsPrjOrPackChanged = false;
                    }
                }

                if (Consts.IsPrjOrPackChanged)
                {
                    //清除默认添加数据
                    FrmMainControl.Manager.ClearBidPriceTableInfos();

                    // 添加项目包信息
                    FrmMainControl.Manager.AddProjectBidPriceTableInfo(pack.PackId, pack.PackCode, pack.PackName);
                    FrmMainControl.Manager.SaveBidPriceTableIndex();
                }

                #endregion
                #region 保存评标办法

                string evaluationFilePath = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");

                if (File.Exists(evaluationFilePath))
                {
                    try
                    {
                        PrjEvalFactors evaluationFactors = XmlSerializerHelper.DeserializerFromFile<PrjEvalFactors>(evaluationFilePath, "PrjEvalFactors");
                        // Same rule for the evaluation factors: the tender name and number and the
                        // first pack's id must all match.
                        if (!(evaluationFactors != null && evaluationFactors.TenderName == Consts.TenderName && evaluationFactors.TenderNo == Consts.TenderNo
                            && evaluationFactors.PackEvalFactorList != null && evaluationFactors.PackEvalFactorList.Count > 0)
                            || evaluationFactors.PackEvalFactorList[0].PackId != Consts.TenderId)
                        {
                            Consts.IsPrjOrPackChanged = true;
                        }
                        else
                        {
                            Consts.IsPrjOrPackChanged = false;
                        }
                    }
                    catch (Exception)
                    {
                        // A file that cannot be deserialized is treated as changed, so the factors
                        // are rebuilt.
                        Consts.IsPrjOrPackChanged = true;
                    }
                }
                if (Consts.IsPrjOrPackChanged)
                {
                    //清除默认添加数据
                    FrmMainControl.Manager.ClearEvaluationFactors();

                    // 添加项目包信息
                    FrmMainControl.Manager.AddProjectEvaluationFactors(pack.PackId, pack.PackCode, pack.PackName);
                    if (FrmMainControl.Manager.EvaluationFactors != null
                        && FrmMainControl.Manager.EvaluationFactors.PackEvalFactorList != null
                        && FrmMainControl.Manager.EvaluationFactors.PackEvalFactorList.Count > 0)
                    {
                        // The newly added project pack is filled from the template's first pack.
                        ImportFactorsFromFile(FrmMainControl.Manager.EvaluationFactors.PackEvalFactorList[0]);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // An exception anywhere in the three steps is logged, and the steps after the
                // failing one are skipped.
                LogHelper.WriteLog(string.Format("添加项目包信息失败:{0}", ex.Message));
            }
        }

        /// <summary>
        /// 创建标段DataItem
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        protected List<DataItem> CreatePackDataItems(PackInfo pack)
        {
            // Returns a code item and a name item for one pack, with ids built from PackNumber:
            // PackNumber "2" gives pack_2_code and pack_2_name. Both are typed "project",
            // read-only and marked hidden with "N".
            List<DataItem> dataItems = new List<DataItem>();
            DataItem itemPackCode = new DataItem();
            itemPackCode.DataItemId = "pack_" + pack.PackNumber.ToString() + "_code";
            itemPackCode.DataItemName = String.Format("{0}编号", Consts.PackNameConstValue);
            itemPackCode.DataItemType = "project";
            itemPackCode.DataItemReadOnly = "true";
            itemPackCode.DataItemIsVisible = "N";
            itemPackCode.DataItemValue = pack.PackCode;
            dataItems.Add(itemPackCode);

            DataItem itemPackName = new DataItem();
            itemPackName.DataItemId = "pack_" + pack.PackNumber.ToString() + "_name";
            itemPackName.DataItemName = String.Format("{0}名称", Consts.PackNameConstValue);
            itemPackName.DataItemType = "project";
            itemPackName.DataItemReadOnly = "true";
            itemPackName.DataItemIsVisible = "N";
            itemPackName.DataItemValue = pack.PackName;
            dataItems.Add(itemPackName);
            return dataItems;
        }

        /// <summary>
        /// 创建项目分包信息
        /// </summary>
        /// <param name="packs"></param>
        protected void CreatePackInfoDataItems(List<PackInfo> packs)
        {
            //删除DataItems中的包信息
            for (int i = FrmMainControl.Manager.DataItemList.ItemList.Count - 1; i >= 0; i--)
            {
                // Walks the list backwards, so RemoveAt does not shift items that are still to be
                // checked. Every id starting with "pack_" is removed, including those of packs
                // that no longer exist.
                if (FrmMainControl.Manager.DataItemList.ItemList[i].DataItemId.StartsWith("pack_"))
                {
                    FrmMainControl.Manager.DataItemList.ItemList.RemoveAt(i);
                }
            }
            //添加包信息
            foreach (PackInfo pack in packs)
            {
                // Appends the same code and name pair that CreatePackDataItems builds, directly
                // onto the manager's list in pack order.
                DataItem packCode = new DataItem();
                packCode.DataItemId = "pack_" + pack.PackNumber + "_code";
                packCode.DataItemValue = pack.PackCode;
                packCode.DataItemName = Consts.PackNameConstValue + "编号";
                packCode.DataItemType = "project";
                packCode.DataItemIsVisible = "N";
                packCode.DataItemReadOnly = "true";
                FrmMainControl.Manager.DataItemList.ItemList.Add(packCode);
                DataItem packName = new DataItem();
                packName.DataItemId = "pack_" + pack.PackNumber + "_name";
                packName.DataItemValue = pack.PackName;
                packName.DataItemName = Consts.PackNameConstValue + "名称";
                packName.DataItemType = "project";
                packName.DataItemIsVisible = "N";
                packName.DataItemReadOnly = "true";
                FrmMainControl.Manager.DataItemList.ItemList.Add(packName);
            }
        }

        /// <summary>
        /// 开标一览表: 更新开标一览表索引
        /// </summary>
        protected void UpdateBidPriceTableIndex()
        {
            // Reads the template's Chapters\BidPriceTableIndex.xml, which is separate from the
            // working BidPriceTableIndex.xml, and uses only its first entry's table type. The
            // finally block saves the manager's index on every path, including the early return
            // and errors.
            try
            {
                #region 新增:开标一览表设置
                string priceTableIndexPath = Path.Combine(Consts.EditPath, "Chapters\\BidPriceTableIndex.xml");

                if (File.Exists(priceTableIndexPath))
                {
                    List<BidPriceTableItemInfo> list =
                        XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(
                            priceTableIndexPath,
                            "BidPriceTableInfoList");

                    // If the template holds no entries, nothing is changed; the save in finally
                    // still runs.
                    if (list == null || list.Count <= 0)
                    {
                        LogHelper.WriteLog("招标文件范本中不存在开标一览表索引信息");
                        return;
                    }

                    // 模板开标一览表信息
                    BidPriceTableItemInfo bidPriceTableInfoItem = list[0];
                    // 当前开标一览表信息
                    string bidPriceTableIndexPath = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");

                    #region 开标一览表:给所有标段类型开标一览表赋模板定义类型
                    foreach (BidPriceTableItemInfo item in FrmMainControl.Manager._bidPriceTableInfoList.ItemList)
                    {
                        // A pack whose price table XML already exists under BidOpeningEditPath
                        // keeps its current type, so user edits are not overwritten by the
                        // template.
                        if (File.Exists(Path.Combine(Consts.BidOpeningEditPath, item.PriceTableXMLFileName)))
                        {
                            LogHelper.WriteLog(string.Format("标段{0}已经导入了模板", item.PackCode));
                        }
                        else
                        {
                            item.PriceTableType = bidPriceTableInfoItem.PriceTableType;
                            //修改平铺行表列信息
                            WELRITEC.BiddingFileMaker.BidOpeningList.BusinessLogic.BidPriceTableType.PriceTableMethodBase priceTableMethod = Factory.Manager.CreatePriceTableType(item);

                            // The factory picks a handler for the item's table type, and that
                            // handler updates the index files under EditPath for this pack.
                            priceTableMethod.UpdateBidPriceTableIndex(Consts.EditPath);
                        }
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                FrmMainControl.Manager.SaveBidPriceTableIndex();
            }
        }
    }
}
