using Comm.Library;
using Comm.Library.XML;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager.Common;
using WELRITEC.MaterialsManager.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.MaterialsManager.Controllers
{
    /// <summary>
    /// 素材模板控制管理器
    /// </summary>
    public partial class MaterialsTemplateController
    {
        /// <summary>
        /// 上传中的素材的版本号（本地素材的 versionID，或平台上被更新的范本的 versionNumber）
        /// </summary>
        public string _currentFileVersionNo = string.Empty;

        /// <summary>
        /// 上传的是平台上已有范本的新版本
        /// </summary>
        public bool _isUpdateNetTemplate = false;

        /// <summary>
        /// 审核界面解压出的范本所在目录
        /// </summary>
        public string _unzippedFilePath = string.Empty;

        /// <summary>
        /// 上传走工作流审批；审批人（为空时上传前先选择）；每次上传都弹出审批人选择界面
        /// </summary>
        public bool isTemplateLibApproveWork = false;
        public WELRITEC.MaterialsManagerService.ApproverInfo approverInfo = new WELRITEC.MaterialsManagerService.ApproverInfo();
        public bool isTemplateLibApproveUserChoiceFormShowForEveryOne = false;


        /// <summary>
        /// 平台范本库中一种类型的范本（按 id、名称、专业过滤，分页），用当前登录账号查询
        /// </summary>
        public List<WELRITEC.MaterialsManagerService.TemplateInfo> GetNetGridData(string templateId, string templateType, string templateName, string professionalCode, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            List<WELRITEC.MaterialsManagerService.TemplateInfo> netData = null;
            totalCount = string.Empty;
            try
            {
                WELRITEC.MaterialsManagerService.getTemplateLibraryListDto searchCondition = new WELRITEC.MaterialsManagerService.getTemplateLibraryListDto()
                {
                    TemplateId = templateId,
                    TemplateType = templateType,
                    TemplateName = templateName,
                    ProfessionalCode = professionalCode,
                    PageNo = pageNo,
                    PageSize = pageSize,
                    AuditState = ""
                };
                netData = _biddingMakerService.GetTemplateListByTypeOrName(Consts.UserName, Consts.AccessToken, Consts.Password, searchCondition, out totalCount, ref errorMessage);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("【范本库管理】获取网络数据list时异常，异常:" + ex.Message, ex);
            }
            return netData;
        }

        /// <summary>
        /// 确认范本上传完成：上传的文件（fileRelationId）成为平台上 templateType 类型的范本；
        /// 走工作流审批时带上选定的审批人
        /// </summary>
        public bool ConfirmTmplateLibraryResultComplete(string templateType, string sourceFileName, string fileRelationId, out string errorMessage)
        {
            WELRITEC.MaterialsManagerService.processToolInitDto processToolInfo = new WELRITEC.MaterialsManagerService.processToolInitDto();
            if (isTemplateLibApproveWork && approverInfo != null)
            {
                processToolInfo.userId = approverInfo.UserId;
                processToolInfo.auditUserNames = approverInfo.RealName;
            }
            return _biddingMakerService.ConfirmTmplateLibraryResultComplete(Consts.UserName, Consts.AccessToken, Consts.Password, templateType, sourceFileName, fileRelationId, processToolInfo, out errorMessage);
        }

        /// <summary>
        /// 刷新当前登录的令牌
        /// </summary>
        public bool RefreshAccessToken(out string lInfo)
        {
            return _biddingMakerService.RefreshAccessToken(Consts.AccessToken, out lInfo);
        }

        public string CreateNewTemplateInfoXml(AddFormBaseinfo newBaseInfo)
        {
            string fileDirFullName = string.Empty;
            try
            {
                //类型目录文件
                string singleFileBaseInfo_Temp = Consts.TemplateManage_CanUpdateConfigFilePath + "TemplateManageConfig" + Path.DirectorySeparatorChar + "SingleFileBaseInfo.xml";
                if (!File.Exists(singleFileBaseInfo_Temp))
                {
                    LogHelper.WriteLog("异常：专业类型模板文件不存在");
                    return string.Empty;
                }
                // The shipped SingleFileBaseInfo.xml is only a seed. It is copied into a Temp
                // subfolder next to it, then overwritten with a one-item list built from
                // newBaseInfo.
                string destFilePath = Path.GetDirectoryName(singleFileBaseInfo_Temp)+Path.DirectorySeparatorChar+"Temp"+ Path.DirectorySeparatorChar + "SingleFileBaseInfo.xml";
                string dir = Path.GetDirectoryName(destFilePath);
                if (!Directory.Exists(dir)) {
                    Directory.CreateDirectory(dir);
                }
                if (File.Exists(destFilePath))
                {
                    File.Delete(destFilePath);
                }
                File.Copy(singleFileBaseInfo_Temp, destFilePath);

                List<TemplateCategoryItem> materialsTypeList = new List<TemplateCategoryItem>();
                TemplateCategoryItem tempFile = new TemplateCategoryItem();
                tempFile.id = newBaseInfo.guidID;
                tempFile.name = newBaseInfo.fileName;
                // When no FilePath is given, the folder name defaults to the id.
                tempFile.filePath = string.IsNullOrEmpty(newBaseInfo.FilePath) ? string.Format("{0}", tempFile.id) : newBaseInfo.FilePath;
                tempFile.createDate = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
                tempFile.TemplateName = newBaseInfo.templateType;
                tempFile.TemplateCode = newBaseInfo.templateTypeCode;
                tempFile.industryName = newBaseInfo.industryType;
                tempFile.industryCode = newBaseInfo.industryTypeCode;
                // A null professionalType throws here, and the catch returns an empty string.
                tempFile.professionalCode = newBaseInfo.professionalType.id;
                tempFile.professionalName = newBaseInfo.professionalType.purcatacategory_name;
                tempFile.versionID = newBaseInfo.version;
                tempFile.introduction = newBaseInfo.desc;
                // Status defaults to "1" when not supplied.
                tempFile.status = string.IsNullOrEmpty(newBaseInfo.status) ? "1" : newBaseInfo.status;

                materialsTypeList.Add(tempFile);

                XmlSerializerHelper.SerializerToFile<List<TemplateCategoryItem>>(materialsTypeList, "templateList", destFilePath);

                // Returns the full path of the written file, or an empty string on any failure.
                fileDirFullName = destFilePath;
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                LogHelper.WriteLog("在模板路径下创建响应的模板 ex =" + message, ex);
                fileDirFullName = string.Empty;
            }
            return fileDirFullName;
        }

        public bool DeleteNetTemplateById(Template tp, FileManage_NetType _NetType)
        {
            bool result = true;
            try
            {
                string templateID = tp.templateId;
                string versionNumber = tp.versionNumber;

                switch (_NetType)
                {
                    case FileManage_NetType.Delete:
                       
                        break;
                    case FileManage_NetType.Effect:
                        
                        break;
                    case FileManage_NetType.Abolish:
                       
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                string message = ex.Message;
                LogHelper.WriteLog(string.Format("异常错误：加载网络文件发生异常，详细信息{0}", ex.Message), ex);
                result = false;
            }
            return result;
        }

        public void StartBidMaker(string path)
        {
            try
            {
                string path2 = path;
                // The hand-off goes through the host's broadcast: the run action, this sender's
                // name, a tool id and display name joined by '|', and the path in Extras. A
                // failure only shows a message box.
                BroadcastMsg broadcastMsg = new BroadcastMsg();
                broadcastMsg.Action = "run";
                broadcastMsg.SenderName = "welritec_scgl";
                broadcastMsg.Data = "welritec_zbfbzz|招标文件范本制作工具";
                broadcastMsg.Extras = path2;
                Consts.HostApp.SendBroadcast(broadcastMsg);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                FrmMessage.Instance.ShowMessageBox("打开工具失败！");
            }
        }
            /// <summary>
        /// 本地素材类型列表文件（TemplateCategory.xml）
        /// </summary>
        public string getMaterialsTypeFilePath()
        {
            return Consts.MaterialsFile_SavePath + "\\TemplateCategory.xml";
        }

        /// <summary>
        /// 随程序发布（可更新）的素材类型列表文件
        /// </summary>
        public string getMaterialsTypeFileZeroPath()
        {
            return Consts.TemplateManage_CanUpdateConfigFilePath + "TemplateCategory.xml";
        }

        /// <summary>
        /// 按编号、名称或编码（取第一个非空的参数）查找素材类型；编号可带 "template_" 前缀。找不到时为 null。
        /// </summary>
        public TemplateCategory getCurrentTC(string _TCid, string _TCname, string _TCCode)
        {
            List<TemplateCategory> list = GetMaterialsTypeList();
            if (!string.IsNullOrEmpty(_TCid))
                return list.Find(c => c.id == _TCid.Replace("template_", "").Trim());
            if (!string.IsNullOrEmpty(_TCname))
                return list.Find(c => c.Name == _TCname);
            if (!string.IsNullOrEmpty(_TCCode))
                return list.Find(c => c.code == _TCCode);
            return null;
        }

        /// <summary>
        /// 把范本压缩包解压到目录（目标为文件时取其所在目录），解压前清空该目录。源文件不存在或未给目标时返回 false。
        /// </summary>
        public bool TemplateZipToFile(string _sourceFile, string _desDir)
        {
            if (string.IsNullOrEmpty(_sourceFile) || !File.Exists(_sourceFile) || string.IsNullOrEmpty(_desDir))
                return false;
            try
            {
                string desDir = File.Exists(_desDir) ? Path.GetDirectoryName(_desDir) : _desDir;
                if (Directory.Exists(desDir)) Directory.Delete(desDir, true);
                Directory.CreateDirectory(desDir);
                new Comm.Library.Zip.UnZipFile().UnZip(new string[] { _sourceFile, _desDir });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("范本文件解压发生异常,原因:" + ex.Message, ex);
            }
            return true;
        }

        /// <summary>
        /// 列表的一列（列名、绑定的属性、是否填满、宽度、对齐、表头样式）
        /// </summary>
        public ObjectListViewEx.OLVColumn SetOLVColumn(string title, string aspectName, bool isFillFreeSpace, int width,
            System.Windows.Forms.HorizontalAlignment textAlignType, ObjectListViewEx.HeaderFormatStyle headerFormatStyle)
        {
            return SetOlvColumn(title, aspectName, isFillFreeSpace, width, textAlignType, headerFormatStyle);
        }
    }
}
