using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.MaterialsManagerService;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// The network list's binding (AsyncBindDataToGridNetWork) names these as another version of this screen did;
    /// no part declares them. Written from its calls: the platform's page of templates shown in olvNetWordList,
    /// with the pager.
    /// </summary>
    public partial class FrmMaterialsTemplateManageExeSingleNew
    {
        //网络列表每页条数
        private int netOnePageCount = 20;

        private NetTable _netTable;

        //网络列表（平台范本）
        private NetTable ctrlTableServer
        {
            get { return _netTable ?? (_netTable = new NetTable(this)); }
        }

        private Control modelTemplate
        {
            get { return olvNetWordList; }
        }

        private BidTemplatesController controllerStand
        {
            get { return BidTemplatesController.Manager; }
        }

        /// <summary>
        /// 平台范本绑定到网络列表并更新分页
        /// </summary>
        private void ReAsyncBindNetGridView(string templateTypeCode, string modelName, List<TemplateCategoryItem> netList, string pageSizeText, int totalCount, int pageNo)
        {
            List<NetTemplateTempClass> rows = new List<NetTemplateTempClass>();
            foreach (TemplateCategoryItem item in netList ?? new List<TemplateCategoryItem>())
            {
                TemplateInfo info = BidTemplatesController.Manager.GetWebTemplate(item.id) ?? new TemplateInfo();
                rows.Add(new NetTemplateTempClass
                {
                    templateId = item.id,
                    templateName = item.name,
                    templateType = item.TemplateCode,
                    industryType = item.industryCode,
                    industryName = item.industryName,
                    professionalCode = item.professionalCode,
                    professionalName = item.professionalName,
                    templateProfessionalCode = item.templateProfessionalCode,
                    templateProfessionalName = item.templateProfessionalName,
                    versionNumber = item.versionID,
                    templateSubmitter = info.templateSubmitter,
                    auditState = info.auditState,
                    auditOpinion = info.auditOpinion,
                    remark = info.remark,
                    templateDownUrl = info.templateDownUrl,
                    HistoryVersionsList = info.HistoryVersionsList
                });
            }
            this.Invoke(new MethodInvoker(() => SetOLVViewDataSourceByType(FileManageType.NetWorkFile, null, rows)));
            updateCtrlPageData(totalCount.ToString(), pageNo);
        }

        private sealed class NetTable
        {
            private readonly FrmMaterialsTemplateManageExeSingleNew _form;

            public NetTable(FrmMaterialsTemplateManageExeSingleNew form)
            {
                _form = form;
            }

            public object Tag { get; set; }

            public void ReloadData(List<TemplateCategoryItem> netList, int totalCount, int pageNo)
            {
                _form.ReAsyncBindNetGridView(_form.currentTypeCode, "StandardModel", netList, _form.cmbEveryOne.Text, totalCount, pageNo);
            }
        }
    }

    /// <summary>
    /// 取不到网络数据时：清空列表并提示。Written from the library screen's call (no part declares it).
    /// </summary>
    public static class CommonNoListMethod
    {
        public static void ExceptionErrorFunc(List<TemplateCategoryItem> netList, Control listView, string errorMessage)
        {
            listView.Invoke(new MethodInvoker(() =>
            {
                ObjectListViewEx.ObjectListView olv = listView as ObjectListViewEx.ObjectListView;
                if (olv != null)
                    olv.ClearObjects();
            }));
            FrmMessage.Show(errorMessage);
        }
    }
}
