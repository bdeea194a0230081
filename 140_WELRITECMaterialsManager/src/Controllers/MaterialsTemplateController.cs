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

namespace WELRITEC.MaterialsManager.Controllers
{
    /// <summary>
    /// 素材模板控制管理器
    /// </summary>
    public class MaterialsTemplateController
    {
        private static MaterialsTemplateController _instance = null;

        /// <summary>
        /// 管理器属性
        /// </summary>
        public static MaterialsTemplateController Manager
        {
            get
            {
                // Created lazily on first access. All callers share this instance and therefore
                // the cached defaultTemplateFile list.
                if (_instance == null)
                    _instance = new MaterialsTemplateController();
                return _instance;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        private MaterialsTemplateController()
        {

        }

        /// <summary>
        /// Cache for getDefaultFileByTempType, filled on first use. It is public and mutable, so
        /// clearing it forces the defaults file to be read again.
        /// </summary>
        public List<DefaultTemplateFileItem> defaultTemplateFile = new List<DefaultTemplateFileItem>();

        /// <summary>
        /// 获取素材类型目录列表
        /// </summary>
        /// <returns></returns>
        public List<MaterialsTypeItem> GetMaterialsTypeItemListAsZBGJ()
        {
            // The catalogue is read from a working copy under EditPath, not from the source. Any
            // earlier copy is deleted first because File.Copy without overwrite throws when the
            // target exists. A missing source or any failure gives a new empty list.
            try
            {
                //类型目录文件
                string strSrcMaterialsTypeListFilePath = Consts.ZBGJMaterialsTemplatePath + "\\MaterialsTypeList.xml";
                if (!File.Exists(strSrcMaterialsTypeListFilePath))
                {
                    LogHelper.WriteLog("异常：素材模板文件不存在");
                    return new List<MaterialsTypeItem>();
                }
                string strDestMaterialsTypeListFilePath = Consts.EditPath + "\\MaterialsTypeList.xml";
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    File.Delete(strDestMaterialsTypeListFilePath);
                }
                File.Copy(strSrcMaterialsTypeListFilePath, strDestMaterialsTypeListFilePath);

                List<MaterialsTypeItem> materialsTypeList = new List<MaterialsTypeItem>();
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    materialsTypeList = XmlSerializerHelper.DeserializerFromFile<List<MaterialsTypeItem>>(strDestMaterialsTypeListFilePath, "materialTypeList");

                    return materialsTypeList;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<MaterialsTypeItem>();
        }

        /// <summary>
        /// 获取素材列表
        /// </summary>
        /// <returns></returns>
        public List<MaterialItem> GetMaterialItemListAsZBGJ()
        {
            // Same copy-then-read pattern as the type list. MaterialsList.xml under EditPath is
            // replaced on every call.
            try
            {
                //素材列表文件
                string strSrcMaterialsTypeListFilePath = Consts.ZBGJMaterialsTemplatePath + "\\MaterialsList.xml";
                if (!File.Exists(strSrcMaterialsTypeListFilePath))
                {
                    LogHelper.WriteLog("异常：素材模板文件不存在");
                    return new List<MaterialItem>();
                }
                string strDestMaterialsTypeListFilePath = Consts.EditPath + "\\MaterialsList.xml";
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    File.Delete(strDestMaterialsTypeListFilePath);
                }
                File.Copy(strSrcMaterialsTypeListFilePath, strDestMaterialsTypeListFilePath);

                List<MaterialItem> materiaList = new List<MaterialItem>();
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    materiaList = XmlSerializerHelper.DeserializerFromFile<List<MaterialItem>>(strDestMaterialsTypeListFilePath, "materialList");
                    return materiaList;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<MaterialItem>();
        }

        /// <summary>
        /// 获取素材类型目录列表
        /// </summary>
        /// <returns></returns>
        public List<MaterialsTypeItem> GetMaterialsTypeItemListAsBiddingMaker()
        {
            // Same as the ZBGJ variant but sourced from TemplateManage_TemplateConfigPath. Both
            // write the same EditPath copy, so that copy holds whichever was loaded last.
            try
            {
                //类型目录文件
                string strSrcMaterialsTypeListFilePath = Consts.TemplateManage_TemplateConfigPath + "\\MaterialsTypeList.xml";
                if (!File.Exists(strSrcMaterialsTypeListFilePath))
                {
                    LogHelper.WriteLog("异常：素材模板文件不存在");
                    return new List<MaterialsTypeItem>();
                }
                string strDestMaterialsTypeListFilePath = Consts.EditPath + "\\MaterialsTypeList.xml";
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    File.Delete(strDestMaterialsTypeListFilePath);
                }
                File.Copy(strSrcMaterialsTypeListFilePath, strDestMaterialsTypeListFilePath);

                List<MaterialsTypeItem> materialsTypeList = new List<MaterialsTypeItem>();
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    materialsTypeList = XmlSerializerHelper.DeserializerFromFile<List<MaterialsTypeItem>>(strDestMaterialsTypeListFilePath, "materialTypeList");

                    return materialsTypeList;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<MaterialsTypeItem>();
        }

        /// <summary>
        /// 获取素材列表
        /// </summary>
        /// <returns></returns>
        public List<MaterialItem> GetMaterialItemListAsBiddingMaker()
        {
            // The source here is MaterialsTemplatePath. The EditPath copy is shared with
            // GetMaterialItemListAsZBGJ.
            try
            {
                //素材列表文件
                string strSrcMaterialsTypeListFilePath = Consts.MaterialsTemplatePath + "\\MaterialsList.xml";
                if (!File.Exists(strSrcMaterialsTypeListFilePath))
                {
                    LogHelper.WriteLog("异常：素材模板文件不存在");
                    return new List<MaterialItem>();
                }
                string strDestMaterialsTypeListFilePath = Consts.EditPath + "\\MaterialsList.xml";
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    File.Delete(strDestMaterialsTypeListFilePath);
                }
                File.Copy(strSrcMaterialsTypeListFilePath, strDestMaterialsTypeListFilePath);

                List<MaterialItem> materiaList = new List<MaterialItem>();
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    materiaList = XmlSerializerHelper.DeserializerFromFile<List<MaterialItem>>(strDestMaterialsTypeListFilePath, "materialList");
                    return materiaList;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<MaterialItem>();
        }

        /// <summary>
        ///  根据条件查询素材模板列表
        /// </summary>
        /// <param name="materialTypeId"></param>
        /// <param name="itemList"></param>
        /// <returns></returns>
        public List<MaterialItem> getMaterialsListByConditon(string materialTypeId, List<MaterialItem> itemList)
        {
            List<MaterialItem> ml;
            try
            {
                // "-1" means all types and returns the caller's list itself, not a copy.
                if (string.Equals(materialTypeId, "-1"))
                {
                    return itemList;
                }
                // A null itemList throws inside the try and yields an empty list.
                ml = itemList.FindAll(item =>
               {
                   if (item.MaterialTypeId == materialTypeId)
                   {
                       return true;
                   }
                   return false;
               });
                return ml;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常：查询素材模板列表失败，详细信息请看{0}", ex.Message), ex);
            }
            return new List<MaterialItem>();
        }

        internal List<MaterialItem> getMaterialsListByConditon(string materialName, string materialTypeId, List<MaterialItem> itemList)
        {
            List<MaterialItem> ml;
            try
            {
                ml = new List<MaterialItem>();
                // "-1" means no type filter.
                if (string.Equals(materialTypeId, "-1"))
                {
                    ml = itemList;
                }
                else
                {
                    ml = itemList.FindAll(item =>
                    {
                        if (item.MaterialTypeId == materialTypeId)
                        {
                            return true;
                        }
                        return false;
                    });
                }
                // The input box's placeholder text counts as no keyword.
                if (!string.IsNullOrEmpty(materialName) && !materialName.Contains("请输入素材名称关键词"))
                {
                    ml = itemList.FindAll(item =>
                    {
                        if (item.Name.Contains(materialName))
                        {
                            return true;
                        }
                        return false;
                    });
                }
                return ml;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常：查询素材模板列表失败，详细信息请看{0}", ex.Message), ex);
            }
            return new List<MaterialItem>();
        }


        /// <summary>
        /// 获取素材类型目录列表
        /// </summary>
        /// <returns></returns>
        public List<MaterialsTypeItem> GetMaterialsTypeItemListAsTemplateManage()
        {
            // The expected root element here is materialTypeList. GetMaterialsTemplateTypeList
            // reads a TemplateCategory.xml under the root TemplateCategorys instead.
            try
            {
                //类型目录文件
                string strSrcMaterialsTypeListFilePath = Consts.MaterialsTemplatePath + "\\TemplateCategory.xml";
                if (!File.Exists(strSrcMaterialsTypeListFilePath))
                {
                    LogHelper.WriteLog("异常：素材模板文件不存在");
                    return new List<MaterialsTypeItem>();
                }
                string strDestMaterialsTypeListFilePath = Consts.EditPath + "\\TemplateCategory.xml";
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    File.Delete(strDestMaterialsTypeListFilePath);
                }
                File.Copy(strSrcMaterialsTypeListFilePath, strDestMaterialsTypeListFilePath);

                List<MaterialsTypeItem> materialsTypeList = new List<MaterialsTypeItem>();
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    materialsTypeList = XmlSerializerHelper.DeserializerFromFile<List<MaterialsTypeItem>>(strDestMaterialsTypeListFilePath, "materialTypeList");

                    return materialsTypeList;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<MaterialsTypeItem>();
        }

        /// <summary>
        /// 获取各类型下的模板列表
        /// </summary>
        /// <returns></returns>
        public List<TemplateCategoryItem> GetMaterialItemListAsTemplateManage(List<TemplateCategory> listItem)
        {

            List<TemplateCategoryItem> newList = new List<TemplateCategoryItem>();
            try
            {
                //类型目录文件
                string strWenjianda = Consts.TemplateManage_TemplatePath + Path.DirectorySeparatorChar;
                for (int i = 0; i < listItem.Count; i++)
                {
                    // Categories without a templateList.xml are skipped without logging.
                    string fiile = strWenjianda + listItem[i].filepath + Path.DirectorySeparatorChar+"templateList.xml";

                    if (File.Exists(fiile))
                    {
                        // Every category is copied to the same scratch file, which is deleted
                        // first because File.Copy will not overwrite. The file therefore holds
                        // only the last category read.
                        string strDestMaterialsTypeListFilePath = Consts.ZBGJMaterialsTemplatePath + "\\templateList.xml";
                            
                        if (File.Exists(strDestMaterialsTypeListFilePath))
                        File.Delete(strDestMaterialsTypeListFilePath);

                        File.Copy(fiile, strDestMaterialsTypeListFilePath);

                        if (File.Exists(strDestMaterialsTypeListFilePath))
                        {
                            List<TemplateCategoryItem> materialsTypeList = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(strDestMaterialsTypeListFilePath, "templateList");

                            if (materialsTypeList != null && materialsTypeList.Count > 0)
                            {
                                newList.AddRange(materialsTypeList);
                            }
                        }
                        

                    }
                    
                }
                return newList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
                // Any failure discards the categories already gathered, so the caller gets all or
                // nothing, never a partial list.
                newList.Clear();
            }

            return newList;
        }
        /// <summary>
        /// 获取config配置列表
        /// </summary>
        /// <returns></returns>
        public List<WelritecScglConfigItem> GetConfigList()
        {
            // Returns null, not an empty list, when the file is missing or cannot be read, so
            // callers must check.
            List<WelritecScglConfigItem> WelritecScglConfigList=null;
            try
            {
                //配置文件
                string strConfigFilePath = Consts.TemplateManage_welritecScglConfigpath + "welritec_scglConfig.xml";
                if (File.Exists(strConfigFilePath))
                {
                    WelritecScglConfigList = XmlSerializerHelper.DeserializerFromFile<List<WelritecScglConfigItem>>(strConfigFilePath, "WelritecScglConfig");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：从配置xml文件中获取网络文件按钮是否显示状态发生异常，详细信息{0}", ex.Message), ex);
            }
            return WelritecScglConfigList;
        }
        public string GetConfigPathByCombine(string str) {
            string path = string.Empty;
            // Joins str under the startup root with one separator; str is used as given.
            path = Application.GetApplicationStartupRootPath() + Path.DirectorySeparatorChar + str;
            return path;
        }

        public bool GetNetButtonVisibleStatus()
        {
            bool isVisible =false;
            try
            {
                List<WelritecScglConfigItem> WelritecScglConfigList =GetConfigList();
                if (WelritecScglConfigList != null && WelritecScglConfigList.Count > 0)
                {
                    // The key is matched case-insensitively with the spelling isnetbuttonvisble.
                    // No entry, or any value other than "true" in any case, leaves the result
                    // false.
                    WelritecScglConfigItem item = WelritecScglConfigList.Find(c => !string.IsNullOrEmpty(c.key) && c.key.ToLower().Equals("isnetbuttonvisble"));  
                    if (item != null) {                    
                        // A null value throws here and is caught, giving false.
                        if (item.value.ToLower().Equals("true")) {
                            isVisible = true; 
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：从配置xml文件中获取网络文件按钮是否显示状态发生异常，详细信息{0}", ex.Message), ex);
                return isVisible;
            }
            return isVisible;
        }


        /// <summary>
        /// 根据区域类型列表，保存数据到本地文件
        /// </summary>
        /// <param name="tc"></param>
        /// <param name="materialItemList"></param>
        /// <returns></returns>
        public bool UpdateMaterialItemListToToLocalFile(TemplateCategory tc, List<TemplateCategoryItem> materialItemList)
        {
            bool isSuccess = true;
            try
            {
                //类型目录文件
                string strSrcMaterialsTypeListFilePath = Consts.TemplateManage_TemplatePath + Path.DirectorySeparatorChar + tc.filepath + Path.DirectorySeparatorChar + "templateList.xml";
                if (!File.Exists(strSrcMaterialsTypeListFilePath))
                {
                    LogHelper.WriteLog("异常：本地范本模板文件不存在");
                    // A category with no templateList.xml cannot be saved through this method,
                    // because the file is never created here.
                    return isSuccess=false;
                }
                string tmpFilePath = Consts.ZBGJMaterialsTemplatePath + "\\templateList.xml";
                // This scratch file is the same path the category loaders copy into. It is seeded
                // only when absent and is always overwritten by the serialization below, so its
                // earlier content never reaches the original.
                if (!File.Exists(tmpFilePath))
                {
                    File.Copy(strSrcMaterialsTypeListFilePath, tmpFilePath);
                }
                if (File.Exists(tmpFilePath))
                {
                    try
                    {
                        XmlSerializerHelper.SerializerToFile<List<TemplateCategoryItem>>(materialItemList, "templateList", tmpFilePath);

                        // Reloading the freshly written file as an XmlDocument makes a file that
                        // does not parse throw here, before the original is touched. The catch
                        // below then reports failure and leaves templateList.xml as it was.
                        XmlDocument tmpxmlDoc = new XmlDocument();
                        tmpxmlDoc.Load(tmpFilePath);

                        if (File.Exists(strSrcMaterialsTypeListFilePath))
                        {
                            //对原始素材模板复制一份备份文件
                            string bakFileFullPath = strSrcMaterialsTypeListFilePath.Substring(0, strSrcMaterialsTypeListFilePath.LastIndexOf(".xml")) + "_bak.xml";
                            if (File.Exists(bakFileFullPath))
                            {
                                File.Delete(bakFileFullPath);
                            }
                            // The backup is taken before the original is deleted, so if the last
                            // copy fails the previous content still exists beside it. Example:
                            // ...\templateList.xml is backed up as ...\templateList_bak.xml. An
                            // older backup is removed first because File.Copy does not overwrite.
                            File.Copy(strSrcMaterialsTypeListFilePath, bakFileFullPath);
                            //删除原始素材模板
                            File.Delete(strSrcMaterialsTypeListFilePath);
                            //将组合后的素材文件temp重新命名成原始素材模板
                            File.Copy(tmpFilePath, strSrcMaterialsTypeListFilePath);
                        }
                        else
                        {
                            isSuccess = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        string message = ex.Message;
                        LogHelper.WriteLog(string.Format("异常错误：xml序列化时发生异常，详细信息{0}", message), ex);
                        isSuccess = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
                return isSuccess = false;
            }
            return isSuccess;
        }


        /// <summary>
        /// 获取素材类型目录列表
        /// </summary>
        /// <returns></returns>
        public List<TemplateCategory> GetMaterialsTemplateTypeList()
        {
            try
            {
                //类型目录文件 
                string strSrcMaterialsTypeListFilePath = Consts.TemplateManage_TemplatePath + Path.DirectorySeparatorChar +"TemplateCategory.xml";
                if (!File.Exists(strSrcMaterialsTypeListFilePath))
                {
                    LogHelper.WriteLog("异常：模板类型文件不存在");
                    return new List<TemplateCategory>();
                }
                string strDestMaterialsTypeListFilePath = Consts.ZBGJMaterialsTemplatePath + "\\TemplateCategory.xml";
                // The target folder is created if needed, since the copy fails when it is absent.
                string dir = Path.GetDirectoryName(strDestMaterialsTypeListFilePath);
                if (!Directory.Exists(dir)) {
                    Directory.CreateDirectory(dir);
                }

                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    File.Delete(strDestMaterialsTypeListFilePath);
                }
                File.Copy(strSrcMaterialsTypeListFilePath, strDestMaterialsTypeListFilePath);

                List<TemplateCategory> materialsTypeList = new List<TemplateCategory>();
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    materialsTypeList = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategory>>(strDestMaterialsTypeListFilePath, "TemplateCategorys");

                    return materialsTypeList;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载模板类型目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<TemplateCategory>();
        }


        
        public List<IndustryTypeItem> GetMaterialsTemplateIndustryTypeList()
        {
            // Same copy-then-read pattern; the industry list uses the root element "data".
            try
            {
                //类型目录文件 
                string strSrcMaterialsTypeListFilePath = Consts.TemplateManage_CanUpdateConfigFilePath + "TemplateManageConfig" + Path.DirectorySeparatorChar + "IndustryTypeList.xml";
                if (!File.Exists(strSrcMaterialsTypeListFilePath))
                {
                    LogHelper.WriteLog("异常：行业类型模板文件不存在");
                    return new List<IndustryTypeItem>();
                }
                string strDestMaterialsTypeListFilePath = Consts.EditPath + "\\IndustryTypeList.xml";
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    File.Delete(strDestMaterialsTypeListFilePath);
                }
                File.Copy(strSrcMaterialsTypeListFilePath, strDestMaterialsTypeListFilePath);

                List<IndustryTypeItem> materialsTypeList = new List<IndustryTypeItem>();
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    materialsTypeList = XmlSerializerHelper.DeserializerFromFile<List<IndustryTypeItem>>(strDestMaterialsTypeListFilePath, "data");

                    return materialsTypeList;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载行业类型模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<IndustryTypeItem>();
        }

        public List<ProfessionalTypeItem> GetMaterialsProfessionalTypeList()
        {
            // Same pattern as the industry list, also with the root element "data".
            try
            {
                //类型目录文件 
                string strSrcMaterialsTypeListFilePath = Consts.TemplateManage_CanUpdateConfigFilePath + "TemplateManageConfig" + Path.DirectorySeparatorChar + "ProfessionalTypeList.xml";
                if (!File.Exists(strSrcMaterialsTypeListFilePath))
                {
                    LogHelper.WriteLog("异常：专业类型模板文件不存在");
                    return new List<ProfessionalTypeItem>();
                }
                string strDestMaterialsTypeListFilePath = Consts.EditPath + "\\ProfessionalTypeList.xml";
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    File.Delete(strDestMaterialsTypeListFilePath);
                }
                File.Copy(strSrcMaterialsTypeListFilePath, strDestMaterialsTypeListFilePath);

                List<ProfessionalTypeItem> materialsTypeList = new List<ProfessionalTypeItem>();
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    materialsTypeList = XmlSerializerHelper.DeserializerFromFile<List<ProfessionalTypeItem>>(strDestMaterialsTypeListFilePath, "data");

                    return materialsTypeList;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载专业类型模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<ProfessionalTypeItem>();
        }

        public void CopyFolder(string sourcePath, string destPath)
        {
            if (Directory.Exists(sourcePath))
            {
                // Files are merged into an existing destination. Same-named files are replaced and
                // all others are left in place.
                if (!Directory.Exists(destPath))
                {
                    //目标目录不存在则创建  
                    try
                    {
                        Directory.CreateDirectory(destPath);
                    }
                    catch (Exception ex)
                    {
                        // A failed create is only logged; the file copies below then throw, and
                        // that exception reaches the caller.
                        Comm.Library.LogHelper.WriteLog("创建目标目录失败：" + ex.Message, ex);
                    }
                }
                //获得源文件下所有文件    
                List<string> files = new List<string>(Directory.GetFiles(sourcePath));
                // Copy errors are not caught here and stop the whole copy partway.
                files.ForEach(c =>
                {
                    string destFile = Path.Combine(destPath, Path.GetFileName(c));
                    if (File.Exists(destFile))
                    {
                        File.Delete(destFile); ;
                    }
                    File.Copy(c, destFile);
                });

                //获得源文件下所有目录    
                List<string> folders = new List<string>(Directory.GetDirectories(sourcePath));
                folders.ForEach(c =>
                {
                    string destDir = Path.Combine(destPath, Path.GetFileName(c));
                    if (!Directory.Exists(destDir))
                    {
                        Directory.CreateDirectory(destDir);
                    }
                    // Recurses for every level of subfolders.
                    CopyFolder(c, destDir);
                });
            }
            else
            {
                // A missing source is logged and nothing is copied.
                Comm.Library.LogHelper.WriteLog("异常：源目录不存在:" + sourcePath);
            }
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

        public string TemplateManage_TemplateDir(TemplateCategory currentTC, string professionalTypeCode)
        {
            string fileFullPath = string.Empty;
            try
            {
                string _tempate = getDefaultFileByTempType(currentTC, professionalTypeCode);
                if (!string.IsNullOrEmpty(_tempate))
                {
                    // The configured name is appended as stored, with no separator added, whereas
                    // the fallback below inserts one itself.
                    fileFullPath = Consts.TemplateManage_CanUpdateConfigFilePath + _tempate;
                }
                else
                {
                    fileFullPath = Consts.TemplateManage_CanUpdateConfigFilePath + Path.DirectorySeparatorChar + "招标公告模板.docx";
                }
                // Existence is checked only for folder and doc types. For any other FileType,
                // including none, the path is returned unchecked.
                if (!string.IsNullOrEmpty(currentTC.FileType) && currentTC.FileType.ToLower().Contains("folder"))
                {
                    if (!Directory.Exists(fileFullPath))
                    {
                        LogHelper.WriteLog("异常：" + currentTC.Name + "模板文件不存在,File:" + fileFullPath);
                        return string.Empty;
                    }
                }
                else if (!string.IsNullOrEmpty(currentTC.FileType) && currentTC.FileType.ToLower().Contains("doc")) {
                    if (!File.Exists(fileFullPath))
                    {
                        LogHelper.WriteLog("异常：" + currentTC.Name + "模板文件不存在,File:" + fileFullPath);
                        return string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception, whatever path was built so far is still returned.
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }

            return fileFullPath;
        }

        public string getDefaultFileByTempType(TemplateCategory currentTC, string professionalTypeCode)
        {
            string result = string.Empty;
            try
            {
                // The defaults are read once and kept for the life of the singleton. When the file
                // is missing or holds no entries, the list stays empty and the file is looked up
                // again on the next call.
                if (defaultTemplateFile.Count <= 0)
                {
                    defaultTemplateFile.Clear();
                    //加载模板与原始文件
                    List<DefaultTemplateFileItem> tempDefaultFileList = new List<DefaultTemplateFileItem>();
                    string indexPath = Application.GetApplicationStartupRootPath() + Path.DirectorySeparatorChar + "utils\\welritec_scgl" + Path.DirectorySeparatorChar;
                    string defaultFilePath = indexPath + "TemplateTypeDefaultConfig.xml";
                    if (File.Exists(defaultFilePath))
                    {
                        tempDefaultFileList = XmlSerializerHelper.DeserializerFromFile<List<DefaultTemplateFileItem>>(defaultFilePath, "TemplateTypeFileList");
                        defaultTemplateFile.AddRange(tempDefaultFileList);
                    }
                }

                if (defaultTemplateFile.Count > 0)
                {
                    // Codes are compared case-sensitively here, while the switch below
                    // lower-cases. An entry is found only when its code has the same casing as the
                    // category code.
                    List<DefaultTemplateFileItem> tempList = defaultTemplateFile.FindAll(c => !string.IsNullOrEmpty(c.code) && c.code == currentTC.code);

                    if (tempList != null && tempList.Count > 0)
                    {
                        // Bidding and prequalification files depend on the professional code.
                        // Every other category uses its first matching entry.
                        switch (currentTC.code.ToLower())
                        {
                            case "biddingfile":
                                result = GetFileByProfessionCode(tempList, professionalTypeCode);
                                break;
                            case "prequalificationfile":
                                result = GetFileByProfessionCode(tempList, professionalTypeCode);
                                break;

                            default:
                                result = tempList[0].file;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                LogHelper.WriteLog("创建新范本的模板不存在" + message, ex);
            }
            return result;
        }

        public string GetFileByProfessionCode(List<DefaultTemplateFileItem> listAll,string professionalTypeCode) {
            string result = string.Empty;
            try
            {
                // A null or empty code gives an empty string, so TemplateManage_TemplateDir falls
                // back to its default file.
                if (!string.IsNullOrEmpty(professionalTypeCode) && professionalTypeCode.Length > 0)
                {
                    // Only the first character of the code chooses the file. A, B, C and D each
                    // pick the first entry whose file name contains the matching marker; for
                    // example, code "A12" picks an entry containing "_GCL". If no entry has the
                    // marker, the result stays empty.
                    string str = professionalTypeCode.Substring(0, 1);
                    DefaultTemplateFileItem temp ;
                    // Upper-casing makes "a12" behave like "A12".
                    switch (str.ToUpper())
                    {
                        case "A":
                             temp = listAll.Find(c => 
                                !string.IsNullOrEmpty(c.file) && c.file.Contains("_GCL")
                                );
                            if (temp != null) {
                                result = temp.file;
                            }
                            break;
                        case "B":
                            temp = listAll.Find(c =>
                               !string.IsNullOrEmpty(c.file) && c.file.Contains("_HWL")
                               );
                            if (temp != null)
                            {
                                result = temp.file;
                            }
                            break;
                        case "C":
                            temp = listAll.Find(c =>
                               !string.IsNullOrEmpty(c.file) && c.file.Contains("_FWL")
                               );
                            if (temp != null)
                            {
                                result = temp.file;
                            }
                            break;
                        case "D":
                            temp = listAll.Find(c =>
                               !string.IsNullOrEmpty(c.file) && c.file.Contains("_QTL")
                               );
                            if (temp != null)
                            {
                                result = temp.file;
                            }
                            break;

                        default:
                            // Any other leading letter takes the last entry. With an empty list
                            // this index throws, and the catch returns an empty string.
                            result = listAll[listAll.Count-1].file;
                            
                            break;

                    }
                }
            }
            catch (Exception)
            {
                LogHelper.WriteLog("范本模板文件筛选异常,listCount:" + (listAll == null ? "空" : listAll.Count.ToString()));
            }
            return result;
        }


        public string TemplateManage_GBWJInstanceDir(TemplateCategory currentTC)
        {
            //获取素材保存路径
            string materialsTemplateInstanceDir = string.Empty;
            try
            {
                // A null category yields the template root itself.
                if (currentTC == null)
                {
                    materialsTemplateInstanceDir = Consts.TemplateManage_TemplatePath;
                }
                else
                {
                    materialsTemplateInstanceDir = Consts.TemplateManage_TemplatePath + Path.DirectorySeparatorChar + currentTC.filepath;
                }
                // A missing folder is only logged; the path is returned either way.
                if (!Directory.Exists(materialsTemplateInstanceDir))
                {
                    LogHelper.WriteLog("异常：投标文件模板文件不存在");
                    return materialsTemplateInstanceDir;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }

            return materialsTemplateInstanceDir;
        }
        public string TemplateManage_GBWJMetarialFileDir(TemplateCategory currentTC)
        {
            //获取素材保存路径
            string materialsTemplateInstanceDir = string.Empty;
            try
            {

                // Unlike the method above, a null category throws here and the catch returns an
                // empty string.
                materialsTemplateInstanceDir = Consts.MaterialsFile_SavePath+ Path.DirectorySeparatorChar + currentTC.filepath;

                if (!Directory.Exists(materialsTemplateInstanceDir))
                {
                    LogHelper.WriteLog("异常：投标文件模板文件不存在");
                    return materialsTemplateInstanceDir;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }

            return materialsTemplateInstanceDir;
        }


        /// <summary>
        /// 获取素材类型目录列表
        /// </summary>
        /// <returns></returns>
        public List<TemplateCategory> GetMaterialsTypeList()
        {
            try
            {
                //类型目录文件
                string strSrcMaterialsTypeListFilePath = Consts.MaterialsFile_SavePath + "\\TemplateCategory.xml";

                // On first use the local catalogue is seeded from the program's config copy. If
                // neither exists, an empty list is returned.
                if (!File.Exists(strSrcMaterialsTypeListFilePath))
                {
                    bool isFileExist = false;
                    //如果在本地没有配置文件，则从程序目录下将配置文件读取
                    string parentDirPath2 = Consts.TemplateManage_CanUpdateConfigFilePath + Path.DirectorySeparatorChar + "TemplateCategory.xml";
                    if (File.Exists(parentDirPath2))
                    {
                        string folder = Path.GetDirectoryName(strSrcMaterialsTypeListFilePath);
                        if (!Directory.Exists(folder))
                        {
                            Directory.CreateDirectory(folder);
                        }
                        // This branch runs only when the target is missing, so the non-overwriting
                        // copy cannot collide.
                        File.Copy(parentDirPath2, strSrcMaterialsTypeListFilePath);
                        if (File.Exists(strSrcMaterialsTypeListFilePath))
                        {
                            isFileExist = true;
                        }
                        else
                        {
                            isFileExist = false;
                        }
                    }
                    if (!isFileExist)
                    {
                        LogHelper.WriteLog("异常：素材模板文件不存在");
                        return new List<TemplateCategory>();
                    }
                }
                // Reads go through a copy in a temp subfolder, replaced on each call.
                string parentDirPath = Consts.ZBGJMaterialsTemplatePath + Path.DirectorySeparatorChar + "temp";
                string strDestMaterialsTypeListFilePath = parentDirPath + Path.DirectorySeparatorChar + "TemplateCategory.xml";
                if (!Directory.Exists(parentDirPath))
                {
                    Directory.CreateDirectory(parentDirPath);
                }
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    File.Delete(strDestMaterialsTypeListFilePath);
                }
                File.Copy(strSrcMaterialsTypeListFilePath, strDestMaterialsTypeListFilePath);

                List<TemplateCategory> materialsTypeList = new List<TemplateCategory>();
                if (File.Exists(strDestMaterialsTypeListFilePath))
                {
                    materialsTypeList = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategory>>(strDestMaterialsTypeListFilePath, "TemplateCategorys");

                    return materialsTypeList;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<TemplateCategory>();
        }
        /// <summary>
        /// 获取各类型下的素材列表
        /// </summary>
        /// <returns></returns>
        public List<TemplateCategoryItem> GetMaterialItemList(List<TemplateCategory> listItem)
        {

            List<TemplateCategoryItem> newList = new List<TemplateCategoryItem>();
            try
            {
                //类型目录文件
                string strWenjianda = Consts.MaterialsFile_SavePath + Path.DirectorySeparatorChar;
                for (int i = 0; i < listItem.Count; i++)
                {
                    string fiile = strWenjianda + listItem[i].filepath + Path.DirectorySeparatorChar + "templateList.xml";
                    if (File.Exists(fiile))
                    {
                        // Same shared scratch file as in GetMaterialItemListAsTemplateManage,
                        // replaced for each category in turn.
                        string strDestMaterialsTypeListFilePath = Consts.ZBGJMaterialsTemplatePath + "\\templateList.xml";

                        if (File.Exists(strDestMaterialsTypeListFilePath))
                            File.Delete(strDestMaterialsTypeListFilePath);

                        File.Copy(fiile, strDestMaterialsTypeListFilePath);
                        
                        if (File.Exists(strDestMaterialsTypeListFilePath))
                        {
                            List<TemplateCategoryItem> materialsTypeList = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(strDestMaterialsTypeListFilePath, "templateList");

                            if (materialsTypeList != null && materialsTypeList.Count > 0)
                            {
                                newList.AddRange(materialsTypeList);
                            }
                        }
                    }

                }

                return newList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
                // A failure drops everything gathered so far instead of returning part of it.
                newList.Clear();
            }

            return newList;
        }



        /// <summary>
        ///  根据条件查询素材模板列表
        /// </summary>
        /// <param name="materialName"></param>
        /// <param name="materialTypeId"></param>
        /// <param name="itemList"></param>
        /// <returns></returns>
        internal List<TemplateCategoryItem> getMaterialsListByCondition(string materialName, string materialTypeId, List<TemplateCategoryItem> itemList)
        {
            List<TemplateCategoryItem> ml;
            try
            {
                ml = new List<TemplateCategoryItem>();
                // An empty id and "-1" both mean no type filter.
                if (string.IsNullOrEmpty(materialTypeId))
                {
                    ml = itemList;
                }
                else if (string.Equals(materialTypeId, "-1"))
                {
                    ml = itemList;
                }
                else
                {
                    // This filter matches item.id against the given value.
                    ml = itemList.FindAll(item =>
                     {
                         if (item.id == materialTypeId)
                         {
                             return true;
                         }
                         return false;
                     });
                }
                // The placeholder text is treated the same as an empty keyword.
                if (!string.IsNullOrEmpty(materialName) && !materialName.Contains("请输入素材名称关键词"))
                {
                    ml = itemList.FindAll(item =>
                    {
                        if (item.name.Contains(materialName))
                        {
                            return true;
                        }
                        return false;
                    });
                }
                return ml;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常：查询素材模板列表失败，详细信息请看{0}", ex.Message), ex);
            }
            return new List<TemplateCategoryItem>();
        }

        public List<TemplateCategoryItem> GetMaterialItemListOfSingleFileBaseInfo(string fileDir)
        {
            List<TemplateCategoryItem> newList = new List<TemplateCategoryItem>();
            try
            {

                string fileNamePath = fileDir + Path.DirectorySeparatorChar + "SingleFileBaseInfo.xml";
                // A missing SingleFileBaseInfo.xml gives an empty list, not null.
                if (File.Exists(fileNamePath))
                {
                    List<TemplateCategoryItem> materialsTypeList = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(fileNamePath, "templateList");

                    if (materialsTypeList != null && materialsTypeList.Count > 0)
                    {
                        newList.AddRange(materialsTypeList);
                    }
                }



                return newList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
                newList.Clear();
            }

            return newList;
        }

        public bool UpdateSingleFileBaseInfo(string fileDir, List<TemplateCategoryItem> SingleFleBase)
        {
            bool isSucces = true;
            try
            {

                string fileNamePath = fileDir + Path.DirectorySeparatorChar + "SingleFileBaseInfo.xml";
                // Only an existing file is rewritten. When it is missing, nothing is written and
                // true is still returned.
                if (File.Exists(fileNamePath))
                {
                    XmlSerializerHelper.SerializerToFile<List<TemplateCategoryItem>>(SingleFleBase, "templateList", fileNamePath);
                }

                return isSucces;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：{0}下SingleFileBaseInfo.xml文件更新异常，详细信息{1}", fileDir, ex.Message), ex);
                isSucces = false;
            }

            return isSucces;
        }

        public Process RunningInstance()
        {
            try
            {
                Process[] processes = Process.GetProcesses();
                // Returns the first process whose name matches exactly. Returns null when none is
                // running or the process list cannot be read.
                foreach (Process process in processes)
                {
                    if (process.ProcessName.Equals("WELRITEC.BiddingTemplateMaker"))
                    {
                        return process;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                LogHelper.WriteLog("判断当前范本文件是否正在运行 异常！", ex);
                
            }

            return null;
        }
        public void setSingleFileBaseInfoToEdit(string strDir)
        {
            try
            {
                if (Directory.Exists(strDir))
                {
                    List<TemplateCategoryItem> SingleFleBase = GetMaterialItemListOfSingleFileBaseInfo(strDir);
                    if (SingleFleBase != null && SingleFleBase.Count > 0)
                    {
                        // Only the first entry carries the edit flag, stored as the string "true".
                        SingleFleBase[0].isEdit = "true";
                        UpdateSingleFileBaseInfo(strDir, SingleFleBase);
                    }
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                LogHelper.WriteLog("设置当前范本文件正在编辑状态 异常！", ex);
                
            }
        }


        public void updateSingleFileBaseInfoToBiddingMaker(string strDir, bool isEdited)
        {
            try
            {
                if (Directory.Exists(strDir))
                {
                    List<TemplateCategoryItem> SingleFleBase = GetMaterialItemListOfSingleFileBaseInfo(strDir);
                    if (SingleFleBase != null && SingleFleBase.Count > 0)
                    {
                        // Writes the string "false" to the first entry's edit flag.
                        SingleFleBase[0].isEdit = "false";
                        UpdateSingleFileBaseInfo(strDir, SingleFleBase);
                    }
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                LogHelper.WriteLog("保存是否文件编辑完成状态 异常", ex);
                
            }
        }

        
        public List<Template> GetNetTemplateList()
        {
            List<Template> result = null;
            try
            {
                result = new List<Template>();
               
                if (result != null && result.Count > 0)
                {
                    
                }



            }
            catch (Exception ex)
            {
                string message = ex.Message;
                LogHelper.WriteLog(string.Format("异常错误：加载网络文件发生异常，详细信息{0}", ex.Message), ex);
                
            }
            return result;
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
        
        public string GetTemplateToolParaStr(string fileDir, string _TemplateType, string _TemplateTypeCode, string _IndustryType, string _IndustryTypeCode, string _ProfessionalType, string _ProfessionalTypeCode, string _guidID)
        {
            string result = string.Empty;
            string tempstr = string.Empty;
            try
            {
                // Each part is added only when its value is non-empty and ends in '&', and the
                // last '&' is cut off. Example: fileDir C:\T1 with guid g1 gives
                // "templatePath=C:\T1&FileID=g1".
                if (!string.IsNullOrEmpty(fileDir))
                {
                    tempstr += string.Format("templatePath={0}&", fileDir);
                }
                if (!string.IsNullOrEmpty(_TemplateType))
                {
                    // A code is sent with its name even when the code is empty, and is dropped
                    // whenever the name is empty.
                    tempstr += string.Format("templateType={0}&templateTypeCode={1}&", _TemplateType, _TemplateTypeCode);
                }
                if (!string.IsNullOrEmpty(_IndustryType))
                {
                    tempstr += string.Format("industryType={0}&industryTypeCode={1}&", _IndustryType, _IndustryTypeCode);
                }
                if (!string.IsNullOrEmpty(_ProfessionalType))
                {
                    tempstr += string.Format("professionalType={0}&professionalTypeCode={1}&", _ProfessionalType, _ProfessionalTypeCode);
                } 
                if (!string.IsNullOrEmpty(_guidID))
                {
                    tempstr += string.Format("FileID={0}&", _guidID);
                }
               

                // When nothing is supplied, the result is an empty string.
                if (!string.IsNullOrEmpty(tempstr))
                {
                    result = tempstr.Substring(0, tempstr.LastIndexOf('&'));
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                LogHelper.WriteLog("调用范本制作工具时，传递的参数 异常", ex);
            }
            return result;
        }

        public string GetTemplateTypeImageFromRoot(string imageName)
        {
            string imagePath = string.Empty;
            try
            {
                // An empty name gives an empty string rather than the folder path.
                if (!string.IsNullOrEmpty(imageName))
                {
                    imagePath = Consts.TemplateManage_welritecScglConfigpath + Path.DirectorySeparatorChar + "templateImage" + Path.DirectorySeparatorChar + imageName;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取图标文件的路径 异常"+ex.Message,ex);
            }
            return imagePath;

        }
    }
}
