/*
 * Runs the launch sequence for a project started from the platform, mostly by passing each step to
 * the inherited template-file source with this object as the start type. That object chooses its
 * online overloads from the argument's type. Pack-specific steps are skipped when the project is
 * not split into packs. Pack codes are only fetched when a timestamp was supplied. Generating
 * files also adds the opening-summary-table and intelligent-evaluation parameters after the
 * template source finishes.
 */
using System;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BiddingFileMaker.BusinessLogic.Platform;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Views.Shared;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BiddingService.Model;
using WELRITEC.BiddingFileMaker.Model;
using Consts = WELRITEC.BiddingFileMaker.Common.Consts;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.StartType
{
    /// <summary>
    /// 启动方式：在平台上启动
    /// </summary>
    public class StartTypeOnline : StartTypeBase
    {
        public override void StartMainForm()
        {
            LogHelper.WriteLog(">>>平台启动，开始加载窗体");
            // The template source's Start builds and returns the main form; its return value is
            // not used here.
            _templateFileSourceBase.Start();
        }

        public override void SetMainForm(FrmFrame frmMain)
        {
            _templateFileSourceBase.Context = frmMain;
        }

        /// <summary>
        /// 获取项目标段信息
        /// </summary>
        public override void GetPackInfoList()
        {
            // The pack list is only fetched from the platform for projects split into packs;
            // otherwise nothing is loaded and later steps treat the tender itself as pack 1.
            if (!Consts.IsPack)
            {
                LogHelper.WriteLog(">>>平台启动，不分包项目");
                return;
            }
            else
            {
                LogHelper.WriteLog(">>>当前进度：开始从平台获取分包信息");
                _templateFileSourceBase.GetPackList(this);
            }
        }

        /// <summary>
        /// 根据时间戳[Workflow_StageCode]获取PackCode、StageId
        /// </summary>
        public override void GetPackCodesAndStageIds()
        {
            // An empty or null timestamp skips the lookup completely, so Consts.PackCodes keeps
            // whatever value it already had.
            if (!string.IsNullOrEmpty(Consts.TimeStamp))
            {
                LogHelper.WriteLog(">>>当前进度：利用时间戳获取PackCodes和StageIds");

                FrmMainControl.Manager.GetPackCodesAndStageIds();

                LogHelper.WriteLog(">>>当前进度：利用时间戳获取PackCodes[" + Consts.PackCodes + "]完成");
            }
        }

        /// <summary>
        /// 预处理加载基础信息到缓存
        /// </summary>
        /// <param name="preProducessDataDone"></param>
        public override void PreProcessData(EventHandler preProducessDataDone)
        {
            // Preprocessing runs first and is given the completion callback; the original start
            // arguments are saved after the call returns.
            _templateFileSourceBase.PreProducessData(this, preProducessDataDone);
            //原始的【启动参数】
            SaveStartArgs(Consts.StartArgs);
        }

        /// <summary>
        /// 加载项目变量参数
        /// </summary>
        public override void GetDataItemsInfo()
        {
            // Passes true to the manager's project-info load.
            FrmMainControl.Manager.GetProjectInfos(true);
        }

        /// <summary>
        /// 根据状态生成文件
        /// </summary>
        public override void GenerateFileByStatus()
        {
            // Pack data items, evaluation factors and the price table index are produced first.
            // The two parameter additions below each use a project-basic-info object obtained from
            // the factory at the moment of the call.
            _templateFileSourceBase.GenerateFileByStatus(this);
            //添加开标一览表片区参数
            Factory.Manager.CreateProjectBasicInfo().AddSubjectItemPriceTable();
            //添加智能化评标方式片区参数
            Factory.Manager.CreateProjectBasicInfo().AddIntelligentEval();
        }
    }
}
