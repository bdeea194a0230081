/*
 * Offline start-up mode that forwards each stage to the template source given to Accept, passing
 * itself so the source's offline overloads run. Pack codes are not fetched, data items are read
 * with GetProjectInfos(false), and preprocessing saves Consts.StartArgs after calling the source.
 */
using System;
using WELRITEC.BiddingFileMaker.Views.Shared;
using Comm.Library;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.StartType
{
    /// <summary>
    /// 启动方式  离线项目
    /// </summary>
    public class StartTypeOffline : StartTypeBase
    {
        /// <summary>
        /// 开始显示主窗体
        /// </summary>
        public override void StartMainForm()
        {
            LogHelper.WriteLog("离线启动");
            // The frame returned by Start is discarded.
            _templateFileSourceBase.Start();
        }

        public override void SetMainForm(FrmFrame frmMain)
        {
            // The main form is stored on the template source as its Context.
            _templateFileSourceBase.Context = frmMain;
        }

        /// <summary>
        /// 离线项目不用获取网络数据，包文件自行提供
        /// </summary>
        public override void GetPackCodesAndStageIds()
        {
            LogHelper.WriteLog("离线项目不调用接口获取PackCodes和StageIds");
        }

        /// <summary>
        /// 离线项目获取分包信息
        /// </summary>
        public override void GetPackInfoList()
        {
            LogHelper.WriteLog(">>>当前进度：开始获取分包信息");
            _templateFileSourceBase.GetPackList(this);
        }

        /// <summary>
        /// 数据预处理
        /// </summary>
        /// <param name="preProducessDataDone">数据预处理完成后需处理的事件</param>
        public override void PreProcessData(EventHandler preProducessDataDone)
        {
            // Every offline overload shown calls back synchronously, so the callback has already
            // run when the start arguments are saved.
            _templateFileSourceBase.PreProducessData(this, preProducessDataDone);
            SaveStartArgs(Common.Consts.StartArgs);
        }

        /// <summary>
        /// 获取数据项信息
        /// </summary>
        public override void GetDataItemsInfo()
        {
            FrmMainControl.Manager.GetProjectInfos(false);
        }

        /// <summary>
        /// 根据状态产生相关文件
        /// </summary>
        public override void GenerateFileByStatus()
        {
            _templateFileSourceBase.GenerateFileByStatus(this);
        }
    }
}
