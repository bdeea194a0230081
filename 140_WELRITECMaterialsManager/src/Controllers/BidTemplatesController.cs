using Comm.Library;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.MaterialsManagerService;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WELRITEC.MaterialsManager.Controllers
{
    /// <summary>
    /// 平台范本列表：素材库界面的网络列表（AsyncBindDataToGridNetWork）按这些名称取一页平台范本。
    /// Written from the library screen's calls (no part declares it): one page of the platform's templates of a
    /// type through 133's service (MaterialsTemplateController.GetNetGridData), kept for the list that shows it.
    /// </summary>
    public class BidTemplatesController
    {
        private static readonly BidTemplatesController manager = new BidTemplatesController();

        public static BidTemplatesController Manager
        {
            get { return manager; }
        }

        private List<TemplateInfo> _webTemplates = new List<TemplateInfo>();

        /// <summary>
        /// 网络范本列表最后更新时间
        /// </summary>
        public DateTime NetBidTemplateLastUpdateTime { get; private set; }

        /// <summary>
        /// 取平台上 templateType 类型范本的第 pageNo 页（每页 pageSize 条）
        /// </summary>
        public List<TemplateInfo> GetMaterialFileListByWeb(string templateType, int pageSize, int pageNo, out string totalCount, out string errorMessage)
        {
            errorMessage = string.Empty;
            List<TemplateInfo> list = MaterialsTemplateController.Manager.GetNetGridData(string.Empty, templateType, string.Empty, string.Empty, pageNo, pageSize, out totalCount, ref errorMessage);
            if (list == null && string.IsNullOrEmpty(errorMessage))
            {
                errorMessage = "获取数据出错，请稍后重试";
            }
            _webTemplates = list ?? new List<TemplateInfo>();
            return _webTemplates;
        }

        /// <summary>
        /// 最后取到的一页范本（名称含 templateName 的）作为素材行；isNeedCheck 时去掉没有范本编号的行，去掉的行数记入 deleteCount
        /// </summary>
        public List<TemplateCategoryItem> GetBidTemplateListByWeb(string templateName, ref int deleteCount, bool isNeedCheck = false)
        {
            List<TemplateCategoryItem> result = new List<TemplateCategoryItem>();
            foreach (TemplateInfo info in _webTemplates)
            {
                if (!string.IsNullOrEmpty(templateName) && (info.templateName == null || !info.templateName.Contains(templateName)))
                    continue;
                if (isNeedCheck && string.IsNullOrEmpty(info.templateId))
                {
                    deleteCount++;
                    continue;
                }
                result.Add(new TemplateCategoryItem
                {
                    id = info.templateId,
                    name = info.templateName,
                    TemplateCode = info.templateType,
                    industryCode = info.industryType,
                    industryName = info.industryName,
                    professionalCode = info.professionalCode,
                    professionalName = info.professionalName,
                    templateProfessionalCode = info.templateProfessionalCode,
                    templateProfessionalName = info.templateProfessionalName,
                    versionID = info.versionNumber,
                    introduction = info.remark
                });
            }
            return result;
        }

        /// <summary>
        /// 最后取到的范本中编号为 templateId 的
        /// </summary>
        public TemplateInfo GetWebTemplate(string templateId)
        {
            return _webTemplates.FirstOrDefault(t => t.templateId == templateId);
        }

        public void SetNetBidTemplateLastUpdateTime(DateTime time)
        {
            NetBidTemplateLastUpdateTime = time;
        }
    }

    /// <summary>
    /// 素材库的错误日志。Written from the library screen's calls (no part declares it): 082's log.
    /// </summary>
    public static class ErrorLogger
    {
        public static void Log(string message)
        {
            LogHelper.WriteLog(message);
        }
    }
}
