/*
 * Backs the materials and template library screens by querying and changing templates on the
 * platform through _biddingMakerService with the logged-in credentials held in Consts, and by
 * preparing local files for upload. Upload work is spread over several calls: the info XML is
 * built or version-bumped, a PDF can be rendered from the template's Word file, approvers come
 * from the platform, and ConfirmTmplateLibraryResultComplete finishes. The public fields carry
 * state between those calls; the confirm step reads isTemplateLibApproveWork and approverInfo, so
 * they must be set first. Other methods build list-view columns, resolve categories, unzip
 * archives and launch the authoring tool through a host broadcast.
 */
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
        /// <summary>
        /// Starts as an empty instance rather than null, so with approval on, the confirm step
        /// sends whatever UserId and RealName this object holds unless a caller assigns a chosen
        /// approver first.
        /// </summary>
        public WELRITEC.MaterialsManagerService.ApproverInfo approverInfo = new WELRITEC.MaterialsManagerService.ApproverInfo();
        public bool isTemplateLibApproveUserChoiceFormShowForEveryOne = false;


        /// <summary>
        /// 平台范本库中一种类型的范本（按 id、名称、专业过滤，分页），用当前登录账号查询
        /// </summary>
        public List<WELRITEC.MaterialsManagerService.TemplateInfo> GetNetGridData(string templateId, string templateType, string templateName, string professionalCode, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Stays null when the service call throws, so callers get null rather than an empty
            // list and must check for it.
            List<WELRITEC.MaterialsManagerService.TemplateInfo> netData = null;
            // An out parameter must be assigned on every path, including the catch, so it is set
            // before the try.
            totalCount = string.Empty;
            try
            {
                // AuditState is always sent as an empty string; the other filters and the paging
                // values pass through unchanged.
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
                // errorMessage is passed on by ref, so any text the service sets reaches the
                // caller.
                netData = _biddingMakerService.GetTemplateListByTypeOrName(Consts.UserName, Consts.AccessToken, Consts.Password, searchCondition, out totalCount, ref errorMessage);
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the caller sees the null list.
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
            // A fresh DTO is sent even when approval is off, so the service always receives an
            // object whose approver fields keep their defaults in that case.
            WELRITEC.MaterialsManagerService.processToolInitDto processToolInfo = new WELRITEC.MaterialsManagerService.processToolInitDto();
            // The approver is attached only when workflow approval is on and approverInfo is not
            // null.
            if (isTemplateLibApproveWork && approverInfo != null)
            {
                processToolInfo.userId = approverInfo.UserId;
                processToolInfo.auditUserNames = approverInfo.RealName;
            }
            // There is no try/catch here, so exceptions from the service reach the caller.
            return _biddingMakerService.ConfirmTmplateLibraryResultComplete(Consts.UserName, Consts.AccessToken, Consts.Password, templateType, sourceFileName, fileRelationId, processToolInfo, out errorMessage);
        }

        /// <summary>
        /// 刷新当前登录的令牌
        /// </summary>
        public bool RefreshAccessToken(out string lInfo)
        {
            // Only the current access token is passed; user name and password are not.
            return _biddingMakerService.RefreshAccessToken(Consts.AccessToken, out lInfo);
        }

        /// <summary>
        /// Copies the shipped SingleFileBaseInfo.xml into a Temp subfolder beside it and writes
        /// into that copy a one-item templateList built from newBaseInfo; returns the copy's full
        /// path, or an empty string when the shipped file is missing or any step throws.
        /// </summary>
        public string CreateNewTemplateInfoXml(AddFormBaseinfo newBaseInfo)
        {
            string fileDirFullName = string.Empty;
            try
            {
                //类型目录文件
                string singleFileBaseInfo_Temp = Consts.TemplateManage_CanUpdateConfigFilePath + "TemplateManageConfig" + Path.DirectorySeparatorChar + "SingleFileBaseInfo.xml";
                // A missing source file is logged and an empty path returned before anything is
                // created.
                if (!File.Exists(singleFileBaseInfo_Temp))
                {
                    LogHelper.WriteLog("异常：专业类型模板文件不存在");
                    return string.Empty;
                }
                // With a config path of C:\cfg\ the copy lands at
                // C:\cfg\TemplateManageConfig\Temp\SingleFileBaseInfo.xml.
                string destFilePath = Path.GetDirectoryName(singleFileBaseInfo_Temp)+Path.DirectorySeparatorChar+"Temp"+ Path.DirectorySeparatorChar + "SingleFileBaseInfo.xml";
                string dir = Path.GetDirectoryName(destFilePath);
                if (!Directory.Exists(dir)) {
                    Directory.CreateDirectory(dir);
                }
                // File.Copy without the overwrite flag throws if the target exists, so the earlier
                // copy is deleted first; each call therefore replaces the previous call's file.
                if (File.Exists(destFilePath))
                {
                    File.Delete(destFilePath);
                }
                File.Copy(singleFileBaseInfo_Temp, destFilePath);

                List<TemplateCategoryItem> materialsTypeList = new List<TemplateCategoryItem>();
                TemplateCategoryItem tempFile = new TemplateCategoryItem();
                tempFile.id = newBaseInfo.guidID;
                tempFile.name = newBaseInfo.fileName;
                // An empty FilePath falls back to the id, e.g. guidID "abc" gives filePath "abc".
                tempFile.filePath = string.IsNullOrEmpty(newBaseInfo.FilePath) ? string.Format("{0}", tempFile.id) : newBaseInfo.FilePath;
                // Local time, with the date written without separators, then a space and the
                // 24-hour time.
                tempFile.createDate = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
                tempFile.TemplateName = newBaseInfo.templateType;
                tempFile.TemplateCode = newBaseInfo.templateTypeCode;
                tempFile.industryName = newBaseInfo.industryType;
                tempFile.industryCode = newBaseInfo.industryTypeCode;
                // professionalType is dereferenced without a null check, so a null value throws
                // and the catch returns an empty path.
                tempFile.professionalCode = newBaseInfo.professionalType.id;
                tempFile.professionalName = newBaseInfo.professionalType.purcatacategory_name;
                tempFile.versionID = newBaseInfo.version;
                tempFile.introduction = newBaseInfo.desc;
                // An empty status defaults to "1".
                tempFile.status = string.IsNullOrEmpty(newBaseInfo.status) ? "1" : newBaseInfo.status;

                materialsTypeList.Add(tempFile);

                // The root element is named templateList, the same name
                // UpdateUploadTemplateInfoXmlVersion reads back.
                XmlSerializerHelper.SerializerToFile<List<TemplateCategoryItem>>(materialsTypeList, "templateList", destFilePath);

                fileDirFullName = destFilePath;
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                LogHelper.WriteLog("在模板路径下创建响应的模板 ex =" + message, ex);
                // Callers detect failure only by the empty return.
                fileDirFullName = string.Empty;
            }
            return fileDirFullName;
        }

        /// <summary>
        /// Reads tp's id and version and branches on _NetType; it returns false only when an
        /// exception is raised, such as when tp is null.
        /// </summary>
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

        /// <summary>
        /// 平台范本的删除、废止、生效、审核：删除走删除申请，其余改范本的审核状态（废止 02；生效、审核为 approveInfo 的结果）
        /// </summary>
        public bool DeleteNetTemplateById(NetTemplateTempClass row, FileManage_NetType _NetType, approvelResultInfo approveInfo)
        {
            // Starts empty, so the message box below appears only when the service supplied text.
            string errorMessage = string.Empty;
            bool result;
            try
            {
                if (_NetType == FileManage_NetType.Delete)
                {
                    // Delete submits a delete request keyed by templateId alone; the version is
                    // not sent.
                    result = _biddingMakerService.SubmitTemplateFileDeleteApply(Consts.UserName, Consts.AccessToken, Consts.Password, row.templateId, out errorMessage);
                }
                else
                {
                    // Every non-delete type goes through a state change. approveInfo is read only
                    // when the type is not Abolish, so it may be null for Abolish but must be
                    // non-null for the others, or the catch turns the call into false.
                    WELRITEC.MaterialsManagerService.modifyTemplateStateByIdDto state = new WELRITEC.MaterialsManagerService.modifyTemplateStateByIdDto()
                    {
                        TemplateLibraryId = row.templateId,
                        VersionNumber = row.versionNumber,
                        auditState = _NetType == FileManage_NetType.Abolish ? "02" : approveInfo.approvalResult,
                        Remark = _NetType == FileManage_NetType.Abolish ? "废止" : approveInfo.approvalRemark
                    };
                    result = _biddingMakerService.ModifyTemplateStateById(Consts.UserName, Consts.AccessToken, Consts.Password, state, out errorMessage);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：平台范本操作发生异常，详细信息{0}", ex.Message), ex);
                result = false;
            }
            // A failure is shown to the user only when errorMessage has text; otherwise it is just
            // logged in the catch, or passes without a message.
            if (!result && !string.IsNullOrEmpty(errorMessage))
            {
                LogHelper.WriteLog("平台范本操作失败：" + errorMessage);
                // Shows UI from the controller, so this method must run where a message box can be
                // displayed.
                FrmMessage.Show(errorMessage);
            }
            return result;
        }


        /// <summary>
        /// 新增素材时所用的类型模板（按新增信息的类型和专业）
        /// </summary>
        public string TemplateManage_TemplateDir(AddFormBaseinfo baseinfo)
        {
            // A null professionalType becomes an empty professional code instead of being
            // dereferenced.
            return TemplateManage_TemplateDir(baseinfo.TemplateCateg, baseinfo.professionalType == null ? string.Empty : baseinfo.professionalType.id);
        }


        public void StartBidMaker(string path)
        {
            try
            {
                // The tool is not started as a process here; a "run" broadcast goes through
                // Consts.HostApp, with path carried unchanged in Extras.
                string path2 = path;
                BroadcastMsg broadcastMsg = new BroadcastMsg();
                broadcastMsg.Action = "run";
                broadcastMsg.SenderName = "welritec_scgl";
                // Data names the target tool as an id and a display name separated by '|'.
                broadcastMsg.Data = "welritec_zbfbzz|招标文件范本制作工具";
                broadcastMsg.Extras = path2;
                Consts.HostApp.SendBroadcast(broadcastMsg);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                // A send failure is logged and reported to the user; nothing is returned to the
                // caller.
                FrmMessage.Instance.ShowMessageBox("打开工具失败！");
            }
        }
            /// <summary>
        /// 本地素材类型列表文件（TemplateCategory.xml）
        /// </summary>
        public string getMaterialsTypeFilePath()
        {
            // Joined with a backslash, so MaterialsFile_SavePath is expected to have no trailing
            // separator.
            return Consts.MaterialsFile_SavePath + "\\TemplateCategory.xml";
        }

        /// <summary>
        /// 随程序发布（可更新）的素材类型列表文件
        /// </summary>
        public string getMaterialsTypeFileZeroPath()
        {
            // Plain concatenation, so TemplateManage_CanUpdateConfigFilePath must already end with
            // a separator.
            return Consts.TemplateManage_CanUpdateConfigFilePath + "TemplateCategory.xml";
        }

        /// <summary>
        /// 按编号、名称或编码（取第一个非空的参数）查找素材类型；编号可带 "template_" 前缀。找不到时为 null。
        /// </summary>
        public TemplateCategory getCurrentTC(string _TCid, string _TCname, string _TCCode)
        {
            // The full list is loaded on every call. Only the first non-empty argument is used,
            // e.g. an id plus a name searches by id alone.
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
            // These checks run before the try, so these cases return false without logging.
            if (string.IsNullOrEmpty(_sourceFile) || !File.Exists(_sourceFile) || string.IsNullOrEmpty(_desDir))
                return false;
            try
            {
                // If _desDir names an existing file, its parent folder is the one cleared and
                // recreated.
                string desDir = File.Exists(_desDir) ? Path.GetDirectoryName(_desDir) : _desDir;
                // The recursive delete removes everything previously in the folder.
                if (Directory.Exists(desDir)) Directory.Delete(desDir, true);
                Directory.CreateDirectory(desDir);
                // The unzipper takes a two-element array: the source archive first, then the
                // destination.
                new Comm.Library.Zip.UnZipFile().UnZip(new string[] { _sourceFile, _desDir });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("范本文件解压发生异常,原因:" + ex.Message, ex);
            }
            return true;
        }

        /// <summary>
        /// 素材库界面的列表列：本地素材（名称、类型、专业、版本、修改时间，操作：编辑、修改、查看），
        /// 平台范本（名称、类型、专业、版本、审核状态，操作：历史版本）。开标一览表类型另有子类型列。
        /// </summary>
        public void AddListViewColumn(ObjectListViewEx.FastObjectListView listView, FileManageType fmType, ObjectListViewEx.HeaderFormatStyle headerFormatStyle, List<TemplateCategory> _listTemplateType, TemplateCategory selectedCategory, bool isBidOpeningList, bool previewIsVisible)
        {
            // Keeps the category list in listTemplateType for other members of the class.
            listTemplateType = _listTemplateType;
            // Clear drops the previous columns, so calling again for the other file type rebuilds
            // the view from scratch.
            listView.Clear();
            listView.UseAlternatingBackColors = true;
            // The sub-type column appears when the caller forces it or when the selected
            // category's code equals "bidopeninglist", ignoring case.
            bool showSubType = isBidOpeningList || (selectedCategory != null && !string.IsNullOrEmpty(selectedCategory.code) && selectedCategory.code.ToLower() == "bidopeninglist");
            var renderer = new ObjectListViewEx.FlagRendererEx();
            // Built first so both branches can set its renderer and aspect, but added last so it
            // stays the rightmost column.
            var operateColumn = SetOLVColumn("操作", "", false, 150, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle);
            if (fmType == FileManageType.LocalFile)
            {
                listView.Columns.Add(SetOLVColumn("素材名称", "name", true, 275, System.Windows.Forms.HorizontalAlignment.Left, headerFormatStyle));
                listView.Columns.Add(SetOLVColumn("素材类型", "TemplateName", false, 150, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
                if (showSubType)
                {
                    listView.Columns.Add(SetOLVColumn("子类型", "bidOpenListSubTypeName", false, 120, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
                }
                listView.Columns.Add(SetOLVColumn("专业类型", "professionalName", false, 170, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
                listView.Columns.Add(SetOLVColumn("版本号", "versionID", false, 80, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
                listView.Columns.Add(SetOLVColumn("修改时间", "createDate", false, 175, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
                renderer.Add(TemplateOperTypes.edit, (System.Drawing.Image)null, "编辑");
                renderer.Add(TemplateOperTypes.modify, (System.Drawing.Image)null, "修改");
                renderer.Add(TemplateOperTypes.check, (System.Drawing.Image)null, "查看");
                // Every local row shows all three operations; the aspect is a flags combination
                // that FlagRendererEx draws as separate labels.
                operateColumn.AspectGetter = delegate (object x)
                {
                    return TemplateOperTypes.edit | TemplateOperTypes.modify | TemplateOperTypes.check;
                };
            }
            else
            {
                // Platform rows bind different property names (templateName, templateType,
                // versionNumber) than local rows.
                listView.Columns.Add(SetOLVColumn("素材名称", "templateName", true, 275, System.Windows.Forms.HorizontalAlignment.Left, headerFormatStyle));
                listView.Columns.Add(SetOLVColumn("素材类型", "templateType", false, 120, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
                if (showSubType)
                {
                    listView.Columns.Add(SetOLVColumn("子类型", "tableListName", false, 120, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
                }
                listView.Columns.Add(SetOLVColumn("专业类型", "professionalName", false, 170, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
                listView.Columns.Add(SetOLVColumn("版本号", "versionNumber", false, 80, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
                listView.Columns.Add(SetOLVColumn("审核状态", "auditState", false, 100, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
                // Platform rows reuse the edit flag, labelled as history versions.
                renderer.Add(TemplateOperTypes.edit, (System.Drawing.Image)null, "历史版本");
                operateColumn.AspectGetter = delegate (object x)
                {
                    return TemplateOperTypes.edit;
                };
            }
            operateColumn.Renderer = renderer;
            listView.Columns.Add(operateColumn);
            SetOlvStyle(listView, 35, 35);
        }

        /// <summary>
        /// 范本管理的配置目录（随程序发布的范本类型模板所在目录，EmptyTemplateTypeFolder 在其下）
        /// </summary>
        public string GetTemplateConfigDir()
        {
            // Trims trailing separators of either kind, e.g. "C:\cfg\" becomes "C:\cfg".
            return Consts.TemplateManage_CanUpdateConfigFilePath.TrimEnd('\\', '/', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// 保存按钮显示配置（GetConfigList 读的 welritec_scglConfig.xml）
        /// </summary>
        public bool UpdateConfigList(List<WelritecScglConfigItem> configList)
        {
            try
            {
                // Same rule as other config paths: the base directory must end with a separator.
                string filepath = Consts.TemplateManage_welritecScglConfigpath + "welritec_scglConfig.xml";
                // The root element is WelritecScglConfig, which the reading side must use too.
                XmlSerializerHelper.SerializerToFile<List<WelritecScglConfigItem>>(configList, "WelritecScglConfig", filepath);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：保存按钮显示配置发生异常，详细信息{0}", ex.Message), ex);
                return false;
            }
        }

        /// <summary>
        /// 上传的版本号：升一版（1.0 → 2.0，与平台给新版本的编号相同）
        /// </summary>
        public string GetUploadVersion(string version)
        {
            decimal old;
            // Invariant culture means "1.5" parses with a dot on any system locale; null, blank or
            // unparseable input gives "1.0".
            if (string.IsNullOrEmpty(version) || !decimal.TryParse(version.Trim(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out old))
            {
                return "1.0";
            }
            // Adds one and keeps one decimal: "1.0" gives "2.0", "2.5" gives "3.5", and "3" gives
            // "4.0".
            return (old + 1).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 范本信息文件（SingleFileBaseInfo.xml）中的版本号升一版
        /// </summary>
        public bool UpdateUploadTemplateInfoXmlVersion(string infoXmlFileName)
        {
            try
            {
                List<TemplateCategoryItem> items = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(infoXmlFileName, "templateList");
                // A missing or empty list returns false without writing anything.
                if (items == null || items.Count <= 0)
                {
                    return false;
                }
                // Every item in the file is bumped, not only the first.
                foreach (TemplateCategoryItem item in items)
                {
                    item.versionID = GetUploadVersion(item.versionID);
                }
                // The same file is rewritten in place.
                XmlSerializerHelper.SerializerToFile<List<TemplateCategoryItem>>(items, "templateList", infoXmlFileName);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("更新范本信息文件的版本号异常：" + infoXmlFileName, ex);
                return false;
            }
        }

        /// <summary>
        /// 上传或下载后，本地范本列表（templateList.xml）中该范本的状态和是否已上传
        /// </summary>
        public bool UpdateMaterialItemListStatusByUploadOrDown(TemplateCategory tc, string itemId, string status, bool isHaveUpload)
        {
            // Loads the items of this one category only.
            List<TemplateCategoryItem> itemList = GetMaterialItemListAsTemplateManage(new List<TemplateCategory> { tc });
            // The first item with a matching id is the one changed.
            TemplateCategoryItem item = itemList.Find(c => c.id == itemId);
            if (item == null)
            {
                LogHelper.WriteLog("本地范本列表中没有该范本：" + itemId);
                return false;
            }
            item.status = status;
            // Stored as the lowercase strings "true" or "false".
            item.isHaveUpload = isHaveUpload ? "true" : "false";
            // The whole list, not only the changed item, is written back.
            return UpdateMaterialItemListToToLocalFile(tc, itemList);
        }

        /// <summary>
        /// 上传前：范本的信息文件，和（勾选上传PDF时）范本文档转成的PDF。
        /// noPdfNeeded 为真时不生成PDF。范本是文件夹时取其中第一个Word文档。
        /// </summary>
        public bool CheckOrCreatePDFFile(string templateCode, string templatePath, bool noPdfNeeded, out string pdfFileFullName, out string versionInfoXmlFullName)
        {
            pdfFileFullName = string.Empty;
            versionInfoXmlFullName = string.Empty;
            try
            {
                string wordFile = string.Empty;
                // templatePath may be a folder, holding an info file and Word documents, or a
                // single file.
                if (Directory.Exists(templatePath))
                {
                    string infoFile = Path.Combine(templatePath, "SingleFileBaseInfo.xml");
                    if (File.Exists(infoFile))
                    {
                        versionInfoXmlFullName = infoFile;
                    }
                    // The recursive "*.doc*" search matches both .doc and .docx; names starting
                    // with "~$" are skipped. The order is the file system's, so "first" is not
                    // sorted.
                    wordFile = Directory.GetFiles(templatePath, "*.doc*", SearchOption.AllDirectories).FirstOrDefault(f => !Path.GetFileName(f).StartsWith("~$"));
                }
                else if (File.Exists(templatePath))
                {
                    wordFile = templatePath;
                }
                // With noPdfNeeded the method returns true after the info-file lookup, even when
                // no Word document was found.
                if (noPdfNeeded)
                {
                    return true;
                }
                if (string.IsNullOrEmpty(wordFile))
                {
                    LogHelper.WriteLog("上传生成PDF：范本中没有Word文档，" + templateCode + "," + templatePath);
                    return false;
                }
                // The PDF sits beside the Word file under the same base name, e.g. a\b.docx gives
                // a\b.pdf.
                pdfFileFullName = Path.ChangeExtension(wordFile, "pdf");
                // Success needs both a true result from the converter and the PDF actually
                // existing afterwards.
                return Comm.Library.AsposeHelper.AsposeHelper.WordToPdf(wordFile, pdfFileFullName) && File.Exists(pdfFileFullName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("上传生成PDF异常：" + templatePath, ex);
                return false;
            }
        }

        /// <summary>
        /// 范本库上传的工作流审批人（平台的审批人列表），和他们的用户id、部门（角色）逗号串
        /// </summary>
        public List<WELRITEC.MaterialsManagerService.ApproverInfo> GetToolUserDepartByUserIdsRoleIds(out string userIds, out string rolesIds, ref string errorMessage)
        {
            userIds = string.Empty;
            rolesIds = string.Empty;
            string totalCount;
            string processDefinitionKey;
            // totalCount and processDefinitionKey are received but not used.
            List<WELRITEC.MaterialsManagerService.ApproverInfo> approvers = _biddingMakerService.GetToolTemplateLibraryByUserIdForTemplateLib(Consts.AccessToken, out totalCount, out processDefinitionKey, ref errorMessage);
            if (approvers != null)
            {
                // Approvers with ids 7 and 9 give "7,9"; department names are de-duplicated, so
                // two approvers in one department yield one entry.
                userIds = string.Join(",", approvers.Select(a => a.UserId));
                rolesIds = string.Join(",", approvers.Select(a => a.DepartName).Distinct());
            }
            // A null result from the service is returned as is, with both strings left empty.
            return approvers;
        }

        /// <summary>
        /// 素材制作工具的启动参数，加上投标文件结构树是否可见和素材的文件名
        /// </summary>
        public string GetTemplateToolParaStr(string fileDir, string _TemplateType, string _TemplateTypeCode, string _IndustryType, string _IndustryTypeCode, string _ProfessionalType, string _ProfessionalTypeCode, string _guidID, string _biddingDocStruVisble, string _fileName)
        {
            // Builds on the shorter overload's string; the two extra parameters are appended only
            // when non-empty.
            string str = GetTemplateToolParaStr(fileDir, _TemplateType, _TemplateTypeCode, _IndustryType, _IndustryTypeCode, _ProfessionalType, _ProfessionalTypeCode, _guidID);
            if (!string.IsNullOrEmpty(_biddingDocStruVisble))
            {
                str += string.Format("&biddingDocStruVisble={0}", _biddingDocStruVisble);
            }
            if (!string.IsNullOrEmpty(_fileName))
            {
                str += string.Format("&fileName={0}", _fileName);
            }
            // Values are appended without URL encoding. TrimStart removes a leading '&', e.g. an
            // empty base string plus fileName "x" gives "fileName=x".
            return str.TrimStart('&');
        }


        /// <summary>
        /// 列表的一列（列名、绑定的属性、是否填满、宽度、对齐、表头样式）
        /// </summary>
        public ObjectListViewEx.OLVColumn SetOLVColumn(string title, string aspectName, bool isFillFreeSpace, int width,
            System.Windows.Forms.HorizontalAlignment textAlignType, ObjectListViewEx.HeaderFormatStyle headerFormatStyle)
        {
            // Delegates to SetOlvColumn with the same arguments; the two names differ only in
            // casing.
            return SetOlvColumn(title, aspectName, isFillFreeSpace, width, textAlignType, headerFormatStyle);
        }
    }
}
