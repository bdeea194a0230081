/*
 * Acts as one shared helper for the materials and template manager screens. It reads XML
 * catalogues of material types, materials, template categories and industry or professional types,
 * writes template lists and per-file edit flags back, resolves template folders and files, and
 * sets up ObjectListView grids. Most readers copy the source XML to a fixed staging path under
 * Consts.EditPath or Consts.ZBGJMaterialsTemplatePath, deleting any earlier copy first, and then
 * deserialize that copy, so each staged file holds whatever the last call wrote there. Most
 * methods log errors and return an empty list, empty string, null or false instead of throwing.
 * AddListViewColumn stores the category list that the templateType column converter reads later at
 * render time, and getDefaultFileByTempType fills the defaultTemplateFile cache on first use.
 */
using Comm.Controls.Office;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.OfficeHelper;
using WELRITEC.MaterialsManager.Common;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.MaterialsManagerService;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace WELRITEC.MaterialsManager.Controllers
{
    public partial class MaterialsTemplateController
    {


        //Singleton
        #region
        private static MaterialsTemplateController _instance;
        /// <summary>
        /// The instance is created on the first read, and every later read returns that same
        /// object. It therefore carries the listTemplateType and defaultTemplateFile state across
        /// all callers for the life of the process.
        /// </summary>
        public static MaterialsTemplateController Manager
        {
            get
            {
                if (_instance == null)
                    _instance = new MaterialsTemplateController();

                return _instance;
            }
        }

        #endregion

        /// <summary>
        /// Captured by AddListViewColumn. The templateType column converter looks ids up in this
        /// list each time a cell is rendered, not when the column is built. While the list is null,
        /// that column shows empty text.
        /// </summary>
        public List<TemplateCategory> listTemplateType;

        /// <summary>
        /// 招标公告类型 对应 模板文件名称的集合
        /// </summary>
        public List<DefaultTemplateFileItem> defaultTemplateFile = new List<DefaultTemplateFileItem>();

        /// <summary>
        /// 范本制作工具服务对象
        /// </summary>
        private IMaterialsManagerService _biddingMakerService = MaterialsManagerServiceFactory.GetBiddingService();
        /// <summary>
        /// Private, so instances come only through Manager. The service field is initialised when
        /// that single instance is built.
        /// </summary>
        private MaterialsTemplateController()
        {

        }

        /// <summary>
        /// 加载素材库新素材时使用
        /// </summary>
        /// <returns></returns>
        public List<MaterialsTypeItem> GetMaterialsTypeItemListAsZBGJ()
        {
            #region MyRegion
            // Copies MaterialsTypeList.xml from the ZBGJ template folder into the edit folder and
            // deserializes the copy with root element materialTypeList. A missing source file, an
            // IO error or a parse error all end in an empty list, never null from this path.
            try
            {
                var filepath = Consts.ZBGJMaterialsTemplatePath + "\\MaterialsTypeList.xml";

                if (!System.IO.File.Exists(filepath))
                {
                    //提示出错
                    LogHelper.WriteLog("异常：素材模板文件不存在");
                    return new List<MaterialsTypeItem>();
                }

                //临时目录 删除重新构建
                var savepath = Consts.EditPath + "\\MaterialsTypeList.xml";
                // Delete first because File.Copy without the overwrite flag throws when the target
                // exists. GetMaterialsTypeItemListAsBiddingMaker stages into this same file name,
                // so the two methods overwrite each other's copy.
                if (System.IO.File.Exists(savepath))
                {
                    System.IO.File.Delete(savepath);
                }
                System.IO.File.Copy(filepath, savepath);

                var List = new List<MaterialsTypeItem>();
                // Rechecks the staged copy before reading. If it is absent, control falls through
                // to the empty list returned after the catch.
                if (System.IO.File.Exists(savepath))
                {
                    List = XmlSerializerHelper.DeserializerFromFile<List<MaterialsTypeItem>>(savepath, "materialTypeList");
                    return List;
                }
            }
            catch (Exception ex)
            {
                // Catches IO failures from the delete and the copy as well as deserialization
                // errors, logging the message together with the exception.
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<MaterialsTypeItem>();
            #endregion
        }

        /// <summary>
        /// 加载素材库新素材时使用
        /// </summary>
        /// <returns></returns>
        public List<MaterialItem> GetMaterialItemListAsZBGJ()
        {
            #region MyRegion
            // Same flow as the type list, for MaterialsList.xml with root element materialList.
            // The staged copy in the edit folder is shared with GetMaterialItemListAsBiddingMaker.
            try
            {
                var filepath = Consts.ZBGJMaterialsTemplatePath + "\\MaterialsList.xml";

                if (!System.IO.File.Exists(filepath))
                {
                    //提示出错
                    LogHelper.WriteLog("异常：素材模板文件不存在");
                    return new List<MaterialItem>();
                }

                //临时目录 删除重新构建
                var savepath = Consts.EditPath + "\\MaterialsList.xml";
                // The earlier staged copy must go first, for the same File.Copy reason as in the
                // type reader above.
                if (System.IO.File.Exists(savepath))
                {
                    System.IO.File.Delete(savepath);
                }
                System.IO.File.Copy(filepath, savepath);

                var List = new List<MaterialItem>();
                if (System.IO.File.Exists(savepath))
                {
                    List = XmlSerializerHelper.DeserializerFromFile<List<MaterialItem>>(savepath, "materialList");
                    return List;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<MaterialItem>();
            #endregion
        }

        /// <summary>
        /// 嵌入form到parent里面
        /// </summary>
        /// <param name="control"></param>
        /// <param name="parentControl"></param>
        public void EmbedControl(Control control, Control parentControl)
        {
            // A Form can only be placed inside another control once TopLevel is false. It is also
            // made borderless and kept hidden while it is moved into its new parent.
            if (control is Form)
            {
                ((Form)control).TopLevel = false;
                ((Form)control).FormBorderStyle = FormBorderStyle.None;
                control.Visible = false;
            }
            // Removes every control the parent already hosts, so it shows only this one
            // afterwards. Controls.Clear detaches the old children but does not dispose them.
            parentControl.Controls.Clear();
            control.Parent = parentControl;

            control.Dock = DockStyle.Fill;
            // Shown only after it has been docked to fill the parent.
            control.Visible = true;
        }

        #region 范本

        /// <summary>
        /// 加载缓存在本地的素材类型列表 (范本制作工具使用)
        /// </summary>
        /// <returns></returns>
        public List<MaterialsTypeItem> GetMaterialsTypeItemListAsBiddingMaker()
        {
            #region MyRegion
            // Reads from TemplateManage_TemplateConfigPath rather than the ZBGJ folder. Its
            // result, root element and failure handling otherwise match
            // GetMaterialsTypeItemListAsZBGJ.
            try
            {
                string filepath = Consts.TemplateManage_TemplateConfigPath + "\\MaterialsTypeList.xml";
                if (!File.Exists(filepath))
                {
                    //提示出错
                    LogHelper.WriteLog("异常：素材模板文件不存在");
                    return new List<MaterialsTypeItem>();
                }

                //临时目录 删除重新构建
                string savepath = Consts.EditPath + "\\MaterialsTypeList.xml";
                // Shares the EditPath staging name with the ZBGJ type reader, so calling either
                // replaces the other's copy.
                if (File.Exists(savepath))
                {
                    File.Delete(savepath);
                }
                File.Copy(filepath, savepath);

                var List = new List<MaterialsTypeItem>();
                if (File.Exists(savepath))
                {
                    List = XmlSerializerHelper.DeserializerFromFile<List<MaterialsTypeItem>>(
                        savepath, "materialTypeList");
                    return List;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<MaterialsTypeItem>();
            #endregion
        }

        /// <summary>
        /// 加载素材库新素材时使用
        /// </summary>
        /// <returns></returns>
        public List<MaterialItem> GetMaterialItemListAsBiddingMaker()
        {
            #region MyRegion
            try
            {
                // The source here is Consts.MaterialsTemplatePath. The staging file, root element
                // and error handling are the same as in GetMaterialItemListAsZBGJ.
                var filepath = Consts.MaterialsTemplatePath + "\\MaterialsList.xml";
                if (!File.Exists(filepath))
                {
                    //提示出错
                    LogHelper.WriteLog("异常：素材模板文件不存在");
                    return new List<MaterialItem>();
                }
                //临时目录 删除重新构建
                var savepath = Consts.EditPath + "\\MaterialsList.xml";
                if (File.Exists(savepath))
                {
                    File.Delete(savepath);
                }
                File.Copy(filepath, savepath);

                var List = new List<MaterialItem>();
                if (File.Exists(savepath))
                {
                    List = XmlSerializerHelper.DeserializerFromFile<List<MaterialItem>>(savepath, "materialList");
                    return List;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<MaterialItem>();
            #endregion
        }

        /// <summary>
        /// Filters materials by type id. The id "-1" means all types and returns the caller's list
        /// instance itself, not a copy, so changes to the result also change the source list.
        /// </summary>
        public List<MaterialItem> getMaterialsListByConditon(string materialTypeId, List<MaterialItem> itemList)
        {
            try
            {
                if (string.Equals(materialTypeId, "-1"))
                {
                    return itemList;
                }

                // The comparison is exact and case-sensitive, and FindAll builds a new list. For
                // example, id "3" keeps only items whose MaterialTypeId is "3". A null id matches
                // the items whose MaterialTypeId is null.
                var list = itemList.FindAll(item =>
                {
                    if (item.MaterialTypeId == materialTypeId)
                    {
                        return true;
                    }
                    return false;
                });

                return list;
            }
            catch (Exception ex)
            {
                // A null itemList or a null element in it ends here, and the caller gets an empty
                // list.
                LogHelper.WriteLog(string.Format("异常：查询素材模板列表失败，详细信息请看{0}", ex.Message), ex);
                return new List<MaterialItem>();
            }
        }

        /// <summary>
        /// 根据素材类别和关键字搜索素材
        /// </summary>
        /// <param name="materialName"></param>
        /// <param name="materialTypeId"></param>
        /// <param name="itemList"></param>
        /// <returns></returns>
        internal List<MaterialItem> getMaterialsListByConditon(string materialName, string materialTypeId, List<MaterialItem> itemList)
        {
            // Applies the type filter first and then the name filter to that result. Each step is
            // skipped when its input means no filter, and "-1" again means all types.
            try
            {
                var resultList = new List<MaterialItem>();
                if (string.Equals(materialTypeId, "-1"))
                {
                    // With no type filter, the result starts as the caller's own list instance.
                    // The name filter below replaces it with a new list only when a keyword
                    // applies.
                    resultList = itemList;
                }
                else
                {
                    resultList = itemList.FindAll(item =>
                    {
                        if (item.MaterialTypeId == materialTypeId)
                        {
                            return true;
                        }
                        return false;
                    });
                }

                // An empty name, or any text containing the fixed prompt phrase, is treated as no
                // keyword, so all type-filtered items are kept.
                if (!string.IsNullOrEmpty(materialName) && !materialName.Contains("请输入素材名称关键词"))
                {
                    // This is a case-sensitive substring match. For example, keyword "Pipe" keeps
                    // "Steel Pipe" but not "pipe fitting". An item whose Name is null throws, and
                    // the catch then returns an empty list.
                    resultList = resultList.FindAll(item =>
                    {
                        if (item.Name.Contains(materialName))
                        {
                            return true;
                        }
                        return false;
                    });
                }

                return resultList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常：查询素材模板列表失败，详细信息请看{0}", ex.Message), ex);
                return new List<MaterialItem>();
            }
        }
        #endregion

        #region 范本  文档模板管理器

        /// <summary>
        /// Reads TemplateCategory.xml from Consts.MaterialsTemplatePath but deserializes it as
        /// MaterialsTypeItem entries under root materialTypeList. It stages the file through
        /// EditPath like the other type readers.
        /// </summary>
        public List<MaterialsTypeItem> GetMaterialsTypeItemListAsTemplateManage()
        {
            try
            {
                //同步第一层模板类型
                var filepath = Consts.MaterialsTemplatePath + "\\TemplateCategory.xml";

                if (!File.Exists(filepath))
                {
                    //提示出错
                    LogHelper.WriteLog("异常：素材模板文件不存在");
                    return new List<MaterialsTypeItem>();
                }
                //临时目录 删除重新构建
                var savepath = Consts.EditPath + "\\TemplateCategory.xml";
                if (File.Exists(savepath))
                {
                    File.Delete(savepath);
                }
                File.Copy(filepath, savepath);

                var List = new List<MaterialsTypeItem>();
                if (File.Exists(savepath))
                {
                    List = XmlSerializerHelper.DeserializerFromFile<List<MaterialsTypeItem>>(savepath, "materialTypeList");
                    return List;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<MaterialsTypeItem>();
        }

        /// <summary>
        /// Collects the template items of every given category from TemplateManage_TemplatePath
        /// into one list, in the order the categories are given.
        /// </summary>
        public List<TemplateCategoryItem> GetMaterialItemListAsTemplateManage(List<TemplateCategory> listItem)
        {
            var list = new List<TemplateCategoryItem>();
            try
            {
                var filepath = Consts.TemplateManage_TemplatePath + Path.DirectorySeparatorChar;

                for (var i = 0; i < listItem.Count; i++)
                {
                    // Each category's filepath names its own subfolder, which holds
                    // templateList.xml. Categories without that file are skipped without logging.
                    var listFile = filepath + listItem[i].filepath + Path.DirectorySeparatorChar + "templateList.xml";

                    if (File.Exists(listFile))
                    {
                        // Every category is staged in turn through the same templateList.xml in
                        // the ZBGJ folder. UpdateMaterialItemListToToLocalFile and
                        // GetMaterialItemList use that file too, so after the loop it holds the
                        // last category read.
                        var savepath = Consts.ZBGJMaterialsTemplatePath + "\\templateList.xml";

                        if (File.Exists(savepath)) System.IO.File.Delete(savepath);
                        File.Copy(listFile, savepath);
                        if (File.Exists(savepath))
                        {
                            var materialTypeItems = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(savepath, "templateList");
                            // A category whose file deserializes to null or to no entries adds
                            // nothing.
                            if (materialTypeItems != null && materialTypeItems.Count > 0)
                            {
                                list.AddRange(materialTypeItems);
                            }
                        }
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                // Any failure discards what earlier categories added, so the caller gets an empty
                // list rather than a partial one. A null listItem also ends here.
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
                list.Clear();
            }
            return list;
        }

        /// <summary>
        /// Unlike the list readers, this returns null rather than an empty list when the file is
        /// missing or cannot be read, so callers have to check for null.
        /// </summary>
        public List<WelritecScglConfigItem> GetConfigList()
        {
            List<WelritecScglConfigItem> configList = null;
            try
            {
                //按钮显示配置文件
                string filepath = Consts.TemplateManage_welritecScglConfigpath + "welritec_scglConfig.xml";
                // The file name is appended to TemplateManage_welritecScglConfigpath with no
                // separator, so that constant has to end with one for the path to point inside the
                // folder.
                if (File.Exists(filepath))
                {
                    configList = XmlSerializerHelper.DeserializerFromFile<List<WelritecScglConfigItem>>(filepath, "WelritecScglConfig");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：从配置xml文件中获取网络文件按钮是否显示状态发生异常，详细信息{0}", ex.Message), ex);
            }
            return configList;
        }

        /// <summary>
        /// 配置文件路径拼接
        /// PS:配置文件路径与启动路径拼接组合
        /// </summary>
        /// <param name="str">配置文件相对于ZBGJ根路径相对路径</param>
        /// <returns></returns>
        public string GetConfigPathByCombine(string str)
        {
            var filepath = string.Empty;
            // Joins the ZBGJ startup root and the relative path with one separator. For example,
            // "Config\a.xml" gives root\Config\a.xml. If str already starts with a separator, the
            // result contains a doubled one.
            filepath = WELRITEC.BaseLibrary.Application.GetZBGJStartupRootPath() + Path.DirectorySeparatorChar + str;
            return filepath;
        }

        /// <summary>
        /// 文审管审招标工具中【网络文件】按钮是 是否显示
        /// </summary>
        /// <returns></returns>
        public bool GetNetButtonVisibleStatus()
        {
            // The button defaults to hidden. It shows only when the config has an entry keyed
            // isnetbuttonvisble, in any letter case, whose value is "true", also in any case.
            var status = false;
            try
            {
                var configList = GetConfigList();
                // A null config list from GetConfigList, meaning the file is missing or
                // unreadable, leaves the status at false.
                if (configList != null && configList.Count > 0)
                {
                    //查询是否配置了<key>是否显示网络按钮</key>节点 并判断value值是否是true
                    WelritecScglConfigItem tempConfig = configList.Find(c => !string.IsNullOrEmpty(c.key) && c.key.ToLower().Equals("isnetbuttonvisble"));
                    if (tempConfig != null)
                    {
                        // An entry with the key but a null value throws inside ToLower and lands
                        // in the catch, which also returns false.
                        if (tempConfig.value.ToLower().Equals("true"))
                        {
                            status = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：从配置xml文件中获取网络文件按钮是否显示状态发生异常，详细信息{0}", ex.Message), ex);
                return status;
            }
            return status;
        }

        /// <summary>
        /// 将数据缓存到本地文件中
        /// </summary>
        /// <param name="tc"></param>
        /// <param name="materialItemList"></param>
        /// <returns></returns>
        public bool UpdateMaterialItemListToToLocalFile(TemplateCategory tc, List<TemplateCategoryItem> materialItemList)
        {
            // Writes the given items over the category's templateList.xml and keeps the previous
            // file as templateList_bak.xml. It returns false when the category file is missing or
            // any step fails.
            var status = true;
            try
            {
                //1.获取本地之前缓存的本地文件list
                var filepath = Consts.TemplateManage_TemplatePath + Path.DirectorySeparatorChar + tc.filepath + Path.DirectorySeparatorChar + "templateList.xml";
                if (!System.IO.File.Exists(filepath))
                {
                    //提示出错
                    LogHelper.WriteLog("异常：本地范本模板文件不存在");
                    return status = false;
                }
                // Uses the shared staging file that the list readers also use. It is seeded from
                // the category file only if absent, and the serialization below replaces its
                // content either way.
                var savepath = Consts.ZBGJMaterialsTemplatePath + "\\templateList.xml";
                if (!File.Exists(savepath))
                {
                    //如果缓存的文件不存在，则拷贝一份
                    File.Copy(filepath, savepath);
                }
                if (File.Exists(savepath))
                {
                    try
                    {
                        //2.序列化到缓存文件
                        XmlSerializerHelper.SerializerToFile<List<TemplateCategoryItem>>(materialItemList, "templateList", savepath);
                        // Reloading the newly written file as XML makes a malformed result throw
                        // here, before the category file is touched. The inner catch then reports
                        // false and leaves the original in place.
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.Load(savepath);

                        //3.备份原文件并替换成新文件
                        if (File.Exists(filepath))
                        {
                            // The backup name is made by cutting at the last ".xml", so
                            // …\templateList.xml becomes …\templateList_bak.xml. An older backup
                            // is deleted first because File.Copy will not overwrite.
                            var bakFilePath = filepath.Substring(0, filepath.LastIndexOf(".xml")) + "_bak.xml";
                            if (File.Exists(bakFilePath))
                            {
                                File.Delete(bakFilePath);
                            }
                            File.Copy(filepath, bakFilePath);
                            // The order matters. The original is copied to the backup before it is
                            // deleted and replaced by the staged file, so a failure in the final
                            // copy still leaves the backup on disk.
                            File.Delete(filepath);
                            File.Copy(savepath, filepath);
                        }
                        else
                        {
                            // Reached only if the category file disappeared after the existence
                            // check at the start. Nothing is replaced in that case.
                            status = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        var error = ex.Message;
                        LogHelper.WriteLog(string.Format("异常错误：xml序列化时发生异常，详细信息{0}", error), ex);
                        status = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch covers failures while seeding the staging file and while
                // building the paths. A null tc also ends here with false.
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
                return status = false;
            }
            return status;
        }

        /// <summary>
        /// Reads TemplateCategory.xml from TemplateManage_TemplatePath with root element
        /// TemplateCategorys. Unlike GetMaterialsTypeList, it does not filter entries by isShow.
        /// </summary>
        public List<TemplateCategory> GetMaterialsTemplateTypeList()
        {
            try
            {
                var filepath = Consts.TemplateManage_TemplatePath + Path.DirectorySeparatorChar;

                var listShow = filepath + "TemplateCategory.xml";
                if (!File.Exists(listShow))
                {
                    //提示出错
                    LogHelper.WriteLog("异常：模板类型文件不存在");
                    return new List<TemplateCategory>();
                }

                var savepath = Consts.ZBGJMaterialsTemplatePath + "\\TemplateCategory.xml";
                // Only this reader creates the ZBGJ staging directory when it is missing. The
                // other readers that stage there rely on it already existing.
                var savepathDir = Path.GetDirectoryName(savepath);
                if (!Directory.Exists(savepathDir))
                {
                    Directory.CreateDirectory(savepathDir);
                }
                // The staging file is deleted before the copy because File.Copy will not overwrite
                // an existing target.
                if (File.Exists(savepath))
                {
                    File.Delete(savepath);
                }
                File.Copy(listShow, savepath);

                var List = new List<TemplateCategory>();
                if (File.Exists(savepath))
                {
                    List = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategory>>(savepath, "TemplateCategorys");
                    return List;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载模板类型目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<TemplateCategory>();
        }



        /// <summary>
        /// 模板管理器行业类型列表
        /// </summary>
        /// <returns></returns>
        public List<IndustryTypeItem> GetMaterialsTemplateIndustryTypeList()
        {
            // Industry types come from a TemplateManageConfig folder under the updatable config
            // path. That folder name is joined to the path with no separator, and the file uses
            // root element data.
            try
            {
                //这个范本管理器模板管理的modal文件（修改操作）
                var filepath = Consts.TemplateManage_CanUpdateConfigFilePath + "TemplateManageConfig" + Path.DirectorySeparatorChar + "IndustryTypeList.xml";
                if (!File.Exists(filepath))
                {
                    //提示出错
                    LogHelper.WriteLog("异常：行业类型模板文件不存在");
                    return new List<IndustryTypeItem>();
                }
                //临时目录 删除重新构建
                var savepath = Consts.EditPath + "\\IndustryTypeList.xml";
                // The earlier staged copy in EditPath must go first for the File.Copy rule. The
                // copy is then read instead of the source file.
                if (File.Exists(savepath))
                {
                    File.Delete(savepath);
                }
                File.Copy(filepath, savepath);

                var List = new List<IndustryTypeItem>();
                if (File.Exists(savepath))
                {
                    List = XmlSerializerHelper.DeserializerFromFile<List<IndustryTypeItem>>(savepath, "data");
                    return List;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载行业类型模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<IndustryTypeItem>();
        }

        /// <summary>
        /// 模板管理器专业类型列表
        /// </summary>
        /// <returns></returns>
        public List<ProfessionalTypeItem> GetMaterialsProfessionalTypeList()
        {
            // Same flow as the industry list, for ProfessionalTypeList.xml, staged in EditPath
            // with root element data.
            try
            {
                //这个范本管理器模板管理的modal文件（修改操作）
                var filepath = Consts.TemplateManage_CanUpdateConfigFilePath + "TemplateManageConfig" + Path.DirectorySeparatorChar + "ProfessionalTypeList.xml";
                if (!File.Exists(filepath))
                {
                    //提示出错
                    LogHelper.WriteLog("异常：专业类型模板文件不存在");
                    return new List<ProfessionalTypeItem>();
                }
                //临时目录 删除重新构建
                var savepath = Consts.EditPath + "\\ProfessionalTypeList.xml";
                if (File.Exists(savepath))
                {
                    File.Delete(savepath);
                }
                File.Copy(filepath, savepath);

                var List = new List<ProfessionalTypeItem>();
                if (File.Exists(savepath))
                {
                    List = XmlSerializerHelper.DeserializerFromFile<List<ProfessionalTypeItem>>(savepath, "data");
                    return List;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载专业类型模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<ProfessionalTypeItem>();
        }

        /// <summary>
        /// 范本制作工具目录下 范本文件夹copy工具
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="destPath"></param>
        public void CopyFolder(string sourcePath, string destPath)
        {
            // Recursively copies files and subfolders, replacing any same-named files already in
            // the destination. A missing source is only logged and nothing is copied.
            if (Directory.Exists(sourcePath))
            {
                if (!Directory.Exists(destPath))
                {
                    try
                    {
                        // A failed create is logged, and copying still goes ahead. The File.Copy
                        // calls below would then throw to the caller, since nothing else in this
                        // method catches.
                        Directory.CreateDirectory(destPath);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("创建目标目录失败：" + ex.Message, ex);
                    }
                }

                //file
                List<string> files = new List<string>(Directory.GetFiles(sourcePath));
                // Handles only the files directly in the source folder. Subfolders are handled by
                // the recursion below.
                files.ForEach(c =>
                {
                    string destFile = Path.Combine(destPath, Path.GetFileName(c));
                    // Delete before copy, because File.Copy without the overwrite flag throws on
                    // an existing target.
                    if (File.Exists(destFile))
                    {
                        File.Delete(destFile);
                    }
                    File.Copy(c, destFile);
                });
                //directory
                List<string> folders = new List<string>(Directory.GetDirectories(sourcePath));
                folders.ForEach(c =>
                {
                    string destDir = Path.Combine(destPath, Path.GetFileName(c));

                    // The subfolder is created here and checked again by the recursive call, which
                    // then fills it at the next depth.
                    if (!Directory.Exists(destDir))
                    {
                        Directory.CreateDirectory(destDir);
                    }

                    CopyFolder(c, destDir);

                });
            }
            else
            {
                LogHelper.WriteLog("异常：源目录不存在:" + sourcePath);
            }

        }

        /// <summary>
        /// TemplateManage_模板路径
        /// </summary>
        /// <param name="currentTC"></param>
        /// <param name="professionalTypeCode"></param>
        /// <returns></returns>
        public string TemplateManage_TemplateDir(TemplateCategory currentTC, string professionalTypeCode)
        {
            // Resolves which template to open for a category: the configured default file if one
            // matches, otherwise a fixed default .docx. It returns empty when the category's
            // FileType needs a folder or file that does not exist.
            string filepath = string.Empty;
            try
            {
                //获取模板文件名字，如果没有配置，则根据任务类型的不同，需要取专业类型的不同来确定模板
                var tempFile = getDefaultFileByTempType(currentTC, professionalTypeCode);

                if (!string.IsNullOrEmpty(tempFile))
                {
                    // tempFile is appended directly to the config path, so configured names need
                    // their own leading separator. The fallback path below adds one itself.
                    filepath = Consts.TemplateManage_CanUpdateConfigFilePath + tempFile;//本地范本路径
                }
                else
                {
                    //默认显示招标公告模板
                    filepath = Consts.TemplateManage_CanUpdateConfigFilePath + Path.DirectorySeparatorChar + "招标公告模板.docx";
                }

                // A FileType containing "folder", in any case, needs a directory. Otherwise a
                // FileType containing "doc", which also covers "docx", needs a file. Any other or
                // empty FileType skips the check and returns the path as built.
                if (!string.IsNullOrEmpty(currentTC.FileType) && currentTC.FileType.ToLower().Contains("folder"))
                {


                    if (!System.IO.Directory.Exists(filepath))
                    {
                        //提示出错
                        LogHelper.WriteLog("异常：" + currentTC.Name + "模板文件不存在,File:" + filepath);
                        return string.Empty;
                    }
                }
                else if (!string.IsNullOrEmpty(currentTC.FileType) && currentTC.FileType.ToLower().Contains("doc"))
                {

                    if (!System.IO.File.Exists(filepath))
                    {
                        //提示出错
                        LogHelper.WriteLog("异常：" + currentTC.Name + "模板文件不存在,File:" + filepath);
                        return string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure, the path built so far is still returned, so a non-empty result does
                // not prove that the lookup succeeded.
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }

            return filepath;
        }

        /// <summary>
        /// 获取默认的模板名称
        /// </summary>
        /// <param name="currentTC"></param>
        /// <param name="professionalTypeCode"></param>
        /// <returns></returns>
        public string getDefaultFileByTempType(TemplateCategory currentTC, string professionalTypeCode)
        {
            // Returns the configured default template file name for the category. It returns empty
            // when no entry matches, when the config is absent or when the lookup throws.
            string tempFile = string.Empty;
            try
            {
                //从配置文件中取模板类型对应的默认模板文件
                if (defaultTemplateFile.Count <= 0)
                {
                    defaultTemplateFile.Clear();
                    List<DefaultTemplateFileItem> TemplateTypeFile = new List<DefaultTemplateFileItem>();

                    #region 读取缓存到本地的模板类型默认配置xml文件
                    // The config folder is fixed relative to the ZBGJ startup root, not to any of
                    // the Consts paths used elsewhere in this class.
                    string configDir = WELRITEC.BaseLibrary.Application.GetZBGJStartupRootPath() + Path.DirectorySeparatorChar + "Config" + Path.DirectorySeparatorChar;
                    string filePath = configDir + "TemplateTypeDefaultConfig.xml";
                    if (File.Exists(filePath))
                    {
                        TemplateTypeFile = XmlSerializerHelper.DeserializerFromFile<List<DefaultTemplateFileItem>>(filePath, "TemplateTypeFileList");
                        defaultTemplateFile.AddRange(TemplateTypeFile);
                    }
                    #endregion
                }

                if (defaultTemplateFile.Count > 0)
                {
                    // Codes are compared exactly here, while the switch below lowercases them. For
                    // example, code "BiddingFile" keeps only entries coded "BiddingFile" and then
                    // takes the professional-type route.
                    var listAll = defaultTemplateFile.FindAll(c => (!string.IsNullOrEmpty(c.code) && c.code == currentTC.code));
                    if (listAll != null && listAll.Count > 0)
                    {
                        switch (currentTC.code.ToLower())
                        {
                            case "biddingfile":
                                // Bidding and prequalification files both choose among their
                                // matching entries by the first letter of the professional code.
                                tempFile = GetFileByProfessionCode(listAll, professionalTypeCode);
                                break;
                            case "prequalificationfile":
                                tempFile = GetFileByProfessionCode(listAll, professionalTypeCode);
                                break;
                            default:
                                // Every other category uses the first matching entry in config
                                // order and ignores professionalTypeCode.
                                tempFile = listAll[0].file;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var error = ex.Message;
                LogHelper.WriteLog("创建新范本的模板不存在" + error, ex);
            }
            return tempFile;
        }

        /// <summary>
        /// 拼接模板文件名称
        /// </summary>
        /// <param name="listAll"></param>
        /// <param name="professionalTypeCode"></param>
        /// <returns></returns>
        public string GetFileByProfessionCode(List<DefaultTemplateFileItem> listAll, string professionalTypeCode)
        {
            // Picks a file by the first letter of the professional code, in any case. For example,
            // "b12" selects the first entry whose file contains "_HWL". A letter from A to D with
            // no matching entry returns empty, any other letter returns the last entry of listAll,
            // and an empty code returns empty.
            string tempFile = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(professionalTypeCode) && professionalTypeCode.Length > 0)
                {
                    var startWordFirst = professionalTypeCode.Substring(0, 1);
                    switch (startWordFirst.ToUpper())
                    {
                        //工程建设类
                        case "A":
                            {
                                var matchTemp = "_GCL";
                                var tempFileItem = listAll.Find(c => (!string.IsNullOrEmpty(c.file) && c.file.Contains(matchTemp)));
                                if (tempFileItem != null)
                                {
                                    tempFile = tempFileItem.file;
                                }
                            }
                            break;
                        //货物类
                        case "B":
                            {
                                var matchTemp = "_HWL";
                                var tempFileItem = listAll.Find(c => (!string.IsNullOrEmpty(c.file) && c.file.Contains(matchTemp)));
                                if (tempFileItem != null)
                                {
                                    tempFile = tempFileItem.file;
                                }
                            }
                            break;
                        //服务类
                        case "C":
                            {
                                var matchTemp = "_FWL";
                                var tempFileItem = listAll.Find(c => (!string.IsNullOrEmpty(c.file) && c.file.Contains(matchTemp)));
                                if (tempFileItem != null)
                                {
                                    tempFile = tempFileItem.file;
                                }
                            }
                            break;
                        //其他类
                        case "D":
                            {
                                var matchTemp = "_QTL";
                                var tempFileItem = listAll.Find(c => (!string.IsNullOrEmpty(c.file) && c.file.Contains(matchTemp)));
                                if (tempFileItem != null)
                                {
                                    tempFile = tempFileItem.file;
                                }
                            }
                            break;
                        default:
                            // An empty listAll reaching this branch throws on index -1 and lands
                            // in the catch, which logs a count of 0. The result then stays empty.
                            tempFile = listAll[listAll.Count - 1].file;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("范本模板文件筛选异常,listCount:" + (listAll==null?"空":listAll.Count.ToString()));
            }
            return tempFile;
        }

        /// <summary>
        /// 范本制作工具实例目录
        /// </summary>
        /// <param name="currentTC"></param>
        /// <returns></returns>
        public string TemplateManage_GBWJInstanceDir(TemplateCategory currentTC)
        {
            // A null category yields the template root itself, and any other category yields its
            // filepath subfolder. The path is returned even when the directory does not exist,
            // after logging.
            var filepath = string.Empty;
            try
            {
                if (currentTC == null)
                {
                    filepath = Consts.TemplateManage_TemplatePath;
                }
                else
                {
                    filepath = Consts.TemplateManage_TemplatePath + Path.DirectorySeparatorChar + currentTC.filepath;
                }

                if (!Directory.Exists(filepath))
                {
                    //提示出错
                    LogHelper.WriteLog("异常：投标文件模板文件不存在");
                    return filepath;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }

            return filepath;
        }


        /// <summary>
        /// TemplateManage_模板路径对应的本地路径
        /// </summary>
        /// <param name="currentTC"></param>
        /// <returns></returns>
        public string TemplateManage_GBWJMetarialFileDir(TemplateCategory currentTC)
        {
            var filepath = string.Empty;
            try
            {
                // Builds the path the same way as TemplateManage_GBWJInstanceDir, but under
                // MaterialsFile_SavePath. A null category throws on filepath, and the catch then
                // returns the empty string.
                filepath = Consts.MaterialsFile_SavePath + Path.DirectorySeparatorChar + currentTC.filepath;

                if (!Directory.Exists(filepath))
                {
                    //提示出错
                    LogHelper.WriteLog("异常：投标文件模板文件不存在");
                    return filepath;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }

            return filepath;
        }


        /// <summary>
        /// 加载素材模板目录文件信息
        /// </summary>
        public List<TemplateCategory> GetMaterialsTypeList(FileChoiceGetMethod fileGetMethod = FileChoiceGetMethod.LocalFile)
        {
            try
            {
                string filepath = string.Empty;
                // The local save folder serves both LocalFile and LocalalAndNetwork. NetWorkFile
                // reads the published copy under the updatable config path instead.
                if (fileGetMethod == FileChoiceGetMethod.LocalFile || fileGetMethod == FileChoiceGetMethod.LocalalAndNetwork)
                {
                    filepath = Consts.MaterialsFile_SavePath + "\\TemplateCategory.xml";

                }
                else if (fileGetMethod == FileChoiceGetMethod.NetWorkFile)
                {
                    filepath = Consts.TemplateManage_CanUpdateConfigFilePath + Path.DirectorySeparatorChar + "TemplateCategory.xml";
                }


                // A missing local file is seeded from the published copy, creating its folder
                // first. If the published copy is absent too, the result is an empty list.
                if (!System.IO.File.Exists(filepath))
                {
                    //从范本工具制作下面拷贝一份过来
                    bool status = false;
                    var filepathPublish = Consts.TemplateManage_CanUpdateConfigFilePath + Path.DirectorySeparatorChar + "TemplateCategory.xml";
                    if (File.Exists(filepathPublish))
                    {
                        var savepathDir = Path.GetDirectoryName(filepath);
                        if (!Directory.Exists(savepathDir))
                        {
                            Directory.CreateDirectory(savepathDir);
                        }
                        // This copy cannot meet an existing target, because the local file was
                        // just found to be missing.
                        File.Copy(filepathPublish, filepath);
                        if (File.Exists(filepath))
                        {
                            status = true;
                        }
                    }

                    if (!status)
                    {
                        //提示出错
                        LogHelper.WriteLog("异常：素材模板文件不存在");
                        return new List<TemplateCategory>();
                    }
                }

                // Staged in a temp subfolder of the ZBGJ folder, separate from the
                // TemplateCategory.xml that GetMaterialsTemplateTypeList stages. GetMaterialsType
                // uses this same temp file.
                var savepath = Consts.ZBGJMaterialsTemplatePath + Path.DirectorySeparatorChar + "temp" + Path.DirectorySeparatorChar + "TemplateCategory.xml";
                var saveDir = Consts.ZBGJMaterialsTemplatePath + Path.DirectorySeparatorChar + "temp" + Path.DirectorySeparatorChar;

                if (!Directory.Exists(saveDir))
                {
                    Directory.CreateDirectory(saveDir);
                }

                if (File.Exists(savepath))
                {
                    File.Delete(savepath);
                }
                File.Copy(filepath, savepath);

                var listTemp = new List<TemplateCategory>();
                if (File.Exists(savepath))
                {
                    listTemp = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategory>>(savepath, "TemplateCategorys");

                    if (listTemp != null && listTemp.Count > 0)
                    {
                        // Keeps only categories whose isShow is "true" in any case, so a missing
                        // or empty isShow hides the category.
                        listTemp = listTemp.FindAll(c => (!string.IsNullOrEmpty(c.isShow) && c.isShow.ToLower().Equals("true")));
                    }

                    return listTemp;
                }


            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new List<TemplateCategory>();

        }


        public TemplateCategory GetMaterialsType(string templateCode)
        {
            try
            {
                // Looks up one visible category by code from the local save folder. It seeds that
                // folder from the published copy in the same way as GetMaterialsTypeList.
                string filepath = Consts.MaterialsFile_SavePath + "\\TemplateCategory.xml";

                if (!System.IO.File.Exists(filepath))
                {
                    //从范本工具制作下面拷贝一份过来
                    bool status = false;
                    var filepathPublish = Consts.TemplateManage_CanUpdateConfigFilePath + Path.DirectorySeparatorChar + "TemplateCategory.xml";
                    if (File.Exists(filepathPublish))
                    {
                        var filepathDir = Path.GetDirectoryName(filepath);
                        if (!Directory.Exists(filepathDir))
                        {
                            Directory.CreateDirectory(filepathDir);
                        }
                        File.Copy(filepathPublish, filepath);
                        if (File.Exists(filepath))
                        {
                            status = true;
                        }
                    }

                    if (!status)
                    {
                        //提示出错
                        LogHelper.WriteLog("异常：素材模板文件不存在");
                        // Missing sources yield a new, empty TemplateCategory rather than null.
                        return new TemplateCategory();
                    }
                }

                var savepath = Consts.ZBGJMaterialsTemplatePath + Path.DirectorySeparatorChar + "temp" + Path.DirectorySeparatorChar + "TemplateCategory.xml";
                var saveDir = Consts.ZBGJMaterialsTemplatePath + Path.DirectorySeparatorChar + "temp" + Path.DirectorySeparatorChar;

                if (!Directory.Exists(saveDir))
                {
                    Directory.CreateDirectory(saveDir);
                }

                if (File.Exists(savepath))
                {
                    File.Delete(savepath);
                }
                File.Copy(filepath, savepath);

                if (File.Exists(savepath))
                {
                    // This default instance is returned when the file deserializes to nothing.
                    // Callers can therefore receive a match, null or an empty instance.
                    var tempTC = new TemplateCategory();
                    var listTemp = new List<TemplateCategory>();
                    listTemp = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategory>>(savepath, "TemplateCategorys");

                    if (listTemp != null && listTemp.Count > 0)
                    {
                        listTemp = listTemp.FindAll(p => (!string.IsNullOrEmpty(p.isShow) && p.isShow.ToLower().Equals("true")));
                        // Find yields null when nothing matches, and that null is returned as is. Codes
                        // match in any case, as the library compares them (130 asks for EvaluationIndex).
                        tempTC = listTemp.Find(p => p.code.Equals(templateCode, StringComparison.OrdinalIgnoreCase));
                    }

                    return tempTC;
                }


            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return new TemplateCategory();

        }
        /// <summary>
        /// 加载模阪内容
        /// </summary>
        /// <param name="listItem"></param>
        /// <returns></returns>
        public List<TemplateCategoryItem> GetMaterialItemList(List<TemplateCategory> listItem)
        {
            var list = new List<TemplateCategoryItem>();
            try
            {
                // Gathers items the same way as GetMaterialItemListAsTemplateManage, but reads
                // each category's templateList.xml from MaterialsFile_SavePath.
                var filepath = Consts.MaterialsFile_SavePath + Path.DirectorySeparatorChar;

                for (var i = 0; i < listItem.Count; i++)
                {
                    var listFile = filepath + listItem[i].filepath + Path.DirectorySeparatorChar + "templateList.xml";

                    if (File.Exists(listFile))
                    {
                        // Shares the ZBGJ staging file with the other template-list methods. Any
                        // failure inside the loop clears everything collected so far.
                        var savepath = Consts.ZBGJMaterialsTemplatePath + "\\templateList.xml";
                        if (File.Exists(savepath)) File.Delete(savepath);
                        File.Copy(listFile, savepath);
                        if (File.Exists(savepath))
                        {
                            var materialTypeItems = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(savepath, "templateList");
                            if (materialTypeItems != null && materialTypeItems.Count > 0)
                            {
                                list.AddRange(materialTypeItems);
                            }
                        }
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
                // A null listItem or any IO or parse failure gives an empty list, never one that
                // holds only some categories.
                list.Clear();
            }
            return list;
        }

        /// <summary>
        /// 根据素材类别和关键字搜索全部素材
        /// </summary>
        /// <param name="materialName"></param>
        /// <param name="materialTypeId"></param>
        /// <param name="itemList"></param>
        /// <returns></returns>
        internal List<TemplateCategoryItem> getMaterialsListByCondition(string materialName, string materialTypeId, List<TemplateCategoryItem> itemList)
        {
            try
            {
                var resultList = new List<TemplateCategoryItem>();
                // Here both a null or empty id and "-1" mean all items. The value compared is the
                // item's own id, not a type field.
                if (string.IsNullOrEmpty(materialTypeId))
                {
                    // Unfiltered results are the caller's list instance itself, so changes to the
                    // result also change the source list.
                    resultList = itemList;
                }
                else if (string.Equals(materialTypeId, "-1"))
                {
                    resultList = itemList;
                }
                else
                {
                    resultList = itemList.FindAll(item =>
                    {
                        if (item.id == materialTypeId)
                        {
                            return true;
                        }
                        return false;
                    });
                }

                // Uses the same keyword rule as the MaterialItem overload, matched against name
                // with case-sensitive Contains. An item with a null name throws, and the catch
                // returns an empty list.
                if (!string.IsNullOrEmpty(materialName) && !materialName.Contains("请输入素材名称关键词"))
                {
                    resultList = resultList.FindAll(item =>
                    {
                        if (item.name.Contains(materialName))
                        {
                            return true;
                        }
                        return false;
                    });
                }

                return resultList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常：查询素材模板列表失败，详细信息请看{0}", ex.Message), ex);
                return new List<TemplateCategoryItem>();
            }
        }

        /// <summary>
        /// Reads SingleFileBaseInfo.xml straight from the given folder, with no staging copy. A
        /// missing file, or one with no entries, gives an empty list.
        /// </summary>
        public List<TemplateCategoryItem> GetMaterialItemListOfSingleFileBaseInfo(string fileDir)
        {
            var list = new List<TemplateCategoryItem>();
            try
            {
                var filepath = fileDir + Path.DirectorySeparatorChar;


                var list1 = filepath + "SingleFileBaseInfo.xml";

                if (File.Exists(list1))
                {
                    var materialTypeItems = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(list1, "templateList");
                    if (materialTypeItems != null && materialTypeItems.Count > 0)
                    {
                        list.AddRange(materialTypeItems);
                    }
                }


                //整体返回
                return list;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：加载素材模板目录文件发生异常，详细信息{0}", ex.Message), ex);
                // On a parse or IO failure, the partly filled list is cleared before it is
                // returned.
                list.Clear();
            }
            return list;
        }


        /// <summary>
        /// 保存文件状态
        /// </summary>
        /// <param name="fileDir"></param>
        /// <param name="SingleFleBase"></param>
        /// <returns></returns>
        public bool UpdateSingleFileBaseInfo(string fileDir, List<TemplateCategoryItem> SingleFleBase)
        {
            var status = true;
            try
            {
                var savepath = fileDir + Path.DirectorySeparatorChar + "SingleFileBaseInfo.xml";

                // The file is rewritten only if it already exists. When it is missing, nothing is
                // written and true is still returned.
                if (File.Exists(savepath))
                {
                    //赋值并保存
                    XmlSerializerHelper.SerializerToFile<List<TemplateCategoryItem>>(SingleFleBase, "templateList", savepath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常错误：{0}下SingleFileBaseInfo.xml文件更新异常，详细信息{1}", fileDir, ex.Message), ex);
                status = false;
            }

            return status;
        }
        /// <summary>
        /// 判断范本制作工具进程是否正在运行
        /// </summary>
        /// <returns></returns>
        public Process RunningInstance()
        {
            try
            {
                // Scans every process for the exact, case-sensitive name
                // WELRITEC.BiddingTemplateMaker, which ProcessName reports without the .exe
                // suffix. It returns the first match, or null when none is found or the scan
                // throws.
                Process[] Processes = Process.GetProcesses();

                foreach (Process process in Processes)
                {
                    if (process.ProcessName.Equals("WELRITEC.BiddingTemplateMaker"))
                    {
                        return process;
                    }
                }
            }
            catch (Exception ex)
            {
                var error = ex.Message;
                LogHelper.WriteLog("判断当前范本文件是否正在运行 异常！", ex);
            }
            return null;
        }
        /// <summary>
        ///  设置当前范本文件正在编辑状态
        /// </summary>
        /// <param name="strDir"></param>
        public void setSingleFileBaseInfoToEdit(string strDir)
        {
            try
            {
                // Only the first entry of SingleFileBaseInfo.xml carries the edit flag. It is set
                // to the string "true" and written back through UpdateSingleFileBaseInfo.
                if (System.IO.Directory.Exists(strDir))
                {
                    var SingleFleBase = GetMaterialItemListOfSingleFileBaseInfo(strDir);
                    if (SingleFleBase != null && SingleFleBase.Count > 0)
                    {
                        SingleFleBase[0].isEdit = "true";
                        UpdateSingleFileBaseInfo(strDir, SingleFleBase);
                    }
                }
            }
            catch (Exception ex)
            {
                var error = ex.Message;
                LogHelper.WriteLog("设置当前范本文件正在编辑状态 异常！", ex);
            }
        }


        /// <summary>
        ///  更新当前范本文件 编辑完成状态
        /// </summary>
        /// <param name="strDir"></param>
        /// <param name="isEdited"></param>
        public void updateSingleFileBaseInfoToBiddingMaker(string strDir, bool isEdited)
        {
            try
            {
                // Sets the same first-entry flag to the string "false". A folder without the file,
                // or with an empty list, is left unchanged.
                if (System.IO.Directory.Exists(strDir))
                {
                    var SingleFleBase = GetMaterialItemListOfSingleFileBaseInfo(strDir);
                    if (SingleFleBase != null && SingleFleBase.Count > 0)
                    {
                        SingleFleBase[0].isEdit = "false";
                        UpdateSingleFileBaseInfo(strDir, SingleFleBase);
                    }
                }
            }
            catch (Exception ex)
            {
                var error = ex.Message;
                LogHelper.WriteLog("保存是否文件编辑完成状态 异常", ex);
            }
        }

        #endregion

        //模板管理器获取网络数据
        public List<Template> GetNetTemplateList()
        {
            List<Template> listShowType = null;
            try
            {
                listShowType = new List<Template>();
                if (listShowType != null && listShowType.Count > 0)
                {
                }
            }
            catch (Exception ex)
            {
                var error = ex.Message;
                LogHelper.WriteLog(string.Format("异常错误：加载网络文件发生异常，详细信息{0}", ex.Message), ex);
            }
            return listShowType;
        }


        /// <summary>
        /// 传递给工具栏一些自定义的参数
        /// </summary>
        /// <param name="fileDir"></param>
        /// <param name="_TemplateType"></param>
        /// <param name="_TemplateTypeCode"></param>
        /// <param name="_IndustryType"></param>
        /// <param name="_IndustryTypeCode"></param>
        /// <param name="_ProfessionalType"></param>
        /// <param name="_ProfessionalTypeCode"></param>
        /// <param name="_guidID"></param>
        /// <returns></returns>
        public string GetTemplateToolParaStr(string fileDir, string _TemplateType, string _TemplateTypeCode, string _IndustryType, string _IndustryTypeCode, string _ProfessionalType, string _ProfessionalTypeCode, string _guidID)
        {
            string str = string.Empty;
            string paraStr = string.Empty;
            try
            {
                // Builds a query-style string of key=value pairs joined by &, adding each group
                // only when its name argument is non-empty. Values are inserted as given. For
                // example, fileDir D:\t with template type X and code x1 gives
                // templatePath=D:\t&templateType=X&templateTypeCode=x1.
                if (!string.IsNullOrEmpty(fileDir))
                {
                    paraStr += string.Format("templatePath={0}&", fileDir);
                }
                if (!string.IsNullOrEmpty(_TemplateType))
                {
                    // The code is written next to the name even when the code is empty, which
                    // gives, for example, templateTypeCode= with no value.
                    paraStr += string.Format("templateType={0}&templateTypeCode={1}&", _TemplateType, _TemplateTypeCode);
                }
                if (!string.IsNullOrEmpty(_IndustryType))
                {
                    paraStr += string.Format("industryType={0}&industryTypeCode={1}&", _IndustryType, _IndustryTypeCode);
                }
                if (!string.IsNullOrEmpty(_ProfessionalType))
                {
                    paraStr += string.Format("professionalType={0}&professionalTypeCode={1}&", _ProfessionalType, _ProfessionalTypeCode);
                }
                if (!string.IsNullOrEmpty(_guidID))
                {
                    paraStr += string.Format("FileID={0}&", _guidID);
                }
                if (!string.IsNullOrEmpty(paraStr))
                {
                    // Cuts off the trailing & left by the last group. With no groups at all, the
                    // result stays empty.
                    str = paraStr.Substring(0, paraStr.LastIndexOf('&'));
                }
            }
            catch (Exception ex)
            {
                var error = ex.Message;
                LogHelper.WriteLog("调用范本制作工具时，传递的参数 异常", ex);
            }
            return str;
        }

        /// <summary>
        /// 硬盘工具栏图标初始化
        /// </summary>
        /// <param name="imageName"></param>
        /// <returns></returns>
        public string GetTemplateTypeImageFromRoot(string imageName)
        {
            var imagePath = string.Empty;
            try
            {
                // Builds the path of imageName inside a templateImage folder under the config
                // path. An empty name gives an empty string, and the file itself is not checked.
                if (!string.IsNullOrEmpty(imageName))
                {
                    imagePath += Consts.TemplateManage_welritecScglConfigpath + Path.DirectorySeparatorChar + "templateImage" + Path.DirectorySeparatorChar + imageName;

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取图标文件的路径 异常" + ex.Message, ex);
            }
            return imagePath;
        }

        /// <summary>
        /// 文件下载目录
        /// </summary>
        /// <returns></returns>
        public string GetTemplateFileNetDownPath()
        {
            var returnStr = string.Empty;
            try
            {

                // Gives a fresh download folder on each call by first deleting the previous
                // NetDownForTemplateChoice folder and everything in it.
                var dirStr = Consts.TemplateManage_CanUpdateConfigFilePath + Path.DirectorySeparatorChar + "NetDownForTemplateChoice";

                //删除上一次的下载缓存内容
                try
                {
                    if (Directory.Exists(dirStr))
                    {
                        Directory.Delete(dirStr, true);
                    }
                }
                catch (Exception exx)
                {
                    // A failed delete is only logged. The folder is then kept and returned with
                    // whatever content is left.
                    LogHelper.WriteLog("删除上一次的缓存文件时，异常：" + exx.Message, exx);
                }
                //重新创建
                if (!Directory.Exists(dirStr))
                {
                    Directory.CreateDirectory(dirStr);
                }

                returnStr = dirStr;
            }
            catch (Exception ex)
            {
                // A failure to create the folder returns the empty string, so callers have to
                // check the result before using it.
                returnStr = string.Empty;
                LogHelper.WriteLog("获取素材选取时,从网络平台上下载的文件存放路径 异常" + ex.Message, ex);
            }
            return returnStr;
        }

        #region 方法合并
        public void AddListViewColumn(FastObjectListView listView, FileChoiceGetMethod fmType, HeaderFormatStyle headerFormatStyle, System.Collections.Generic.List<WELRITEC.MaterialsManager.Models.TemplateCategory> _listTemplateType, bool previewIsVisible = false)
        {
            // Stores the categories for the templateType converter before the columns are built.
            // ListView.Clear drops all earlier columns and items.
            listTemplateType = _listTemplateType;
            listView.Clear();
            listView.UseAlternatingBackColors = true;
            // LocalFile gets columns for name, type, professional type, date and operations.
            // NetWorkFile gets name, type, professional type, version and operations. Any other
            // method adds no columns but is still styled.
            if (fmType == FileChoiceGetMethod.LocalFile)
            {
                listView.Columns.Add(SetOlvColumn("素材名称", "name", true, 275, HorizontalAlignment.Left, headerFormatStyle));
                listView.Columns.Add(SetOlvColumn("素材类型", "TemplateName", false, 150, HorizontalAlignment.Center, headerFormatStyle));
                listView.Columns.Add(SetOlvColumn("专业类型", "professionalName", false, 170, HorizontalAlignment.Center, headerFormatStyle));
                listView.Columns.Add(SetOlvColumn("修改时间", "createDate", false, 175, HorizontalAlignment.Center, headerFormatStyle));
                var operateColumn = SetOlvColumn("操作", "", false, 100, HorizontalAlignment.Center, headerFormatStyle);
                // Sets the width again after SetOlvColumn, replacing the 100 it gave, and raises
                // the minimum width to match.
                operateColumn.Width = 150;
                operateColumn.MinimumWidth = 150;
                var renderer = new FlagRendererEx();
                if (previewIsVisible)
                {
                    renderer.Add(TemplateChoiceOperTypes.preview, Properties.Resources.素材库_预览, "预览", Colors.SKIN_BG);
                    renderer.Add(TemplateChoiceOperTypes.application, Properties.Resources.素材库_应用, "应用", Colors.SKIN_BG);
                    operateColumn.Renderer = renderer;//作为渲染器
                    // Every row returns the same value, the preview and apply flags combined with
                    // bitwise OR, for the renderer to draw.
                    operateColumn.AspectGetter = delegate (object x)
                    {
                        return TemplateChoiceOperTypes.preview | TemplateChoiceOperTypes.application;//返回预览和应用
                    };
                }
                else
                {
                    renderer.Add(TemplateChoiceOperTypes.application, Properties.Resources.素材库_应用, "应用", Colors.SKIN_BG);
                    operateColumn.Renderer = renderer;//作为渲染器
                    // Without preview, each row's aspect is the apply flag alone.
                    operateColumn.AspectGetter = delegate (object x)
                    {
                        return TemplateChoiceOperTypes.application;//返回应用
                    };
                }
                listView.Columns.Add(operateColumn);
            }
            else if (fmType == FileChoiceGetMethod.NetWorkFile)
            {
                // Network rows are bound to templateName and templateType. The templateType value
                // is shown through the category lookup that SetOlvColumn attaches.
                listView.Columns.Add(SetOlvColumn("素材名称", "templateName", true, 275, HorizontalAlignment.Left, headerFormatStyle));
                listView.Columns.Add(SetOlvColumn("素材类型", "templateType", false, 100, HorizontalAlignment.Center, headerFormatStyle));
                listView.Columns.Add(SetOlvColumn("专业类型", "professionalName", false, 170, HorizontalAlignment.Center, headerFormatStyle));
                listView.Columns.Add(SetOlvColumn("版本号", "versionNumber", false, 150, HorizontalAlignment.Center, headerFormatStyle));
                var operateColumn = SetOlvColumn("操作", "", false, 100, HorizontalAlignment.Center, headerFormatStyle);
                operateColumn.Width = 100;
                operateColumn.MinimumWidth = 100;
                var renderer = new FlagRendererEx();
                renderer.Add(TemplateChoiceOperTypes.application, Properties.Resources.素材库_应用, "应用", Colors.SKIN_BG);
                operateColumn.Renderer = renderer;//作为渲染器
                operateColumn.AspectGetter = delegate (object x)
                {
                    return TemplateChoiceOperTypes.application;//返回应用
                };
                listView.Columns.Add(operateColumn);
            }
            // Styling is applied last, once all columns exist, with header and row heights both
            // set to 35.
            SetOlvStyle(listView, 35, 35);
        }

        /// <summary>
        /// 设置OLV的样式
        /// </summary>
        /// <param name="olv"></param>
        /// <param name="headerHeight"></param>
        /// <param name="rowHeight"></param>
        public void SetOlvStyle(ObjectListView olv, int headerHeight, int rowHeight)
        {
            //备选美工颜色，#FAFAFA
            olv.AlternateRowBackColor = Color.FromArgb(250, 250, 250);

            //背景颜色#FFFFFF
            olv.BackColor = Color.White;
            // The header's Hot and Normal styles below use the same colors and font, so a header
            // keeps its look under the pointer.
            olv.RowHeight = rowHeight;

            //前景色
            olv.ForeColor = Color.FromArgb(51, 51, 51);
            olv.SelectedBackColor = Color.FromArgb(234, 240, 248);
            olv.SelectedForeColor = Color.FromArgb(51, 51, 51);
            olv.UnfocusedSelectedBackColor = Color.FromArgb(255, 236, 230);
            olv.UnfocusedSelectedForeColor = Color.FromArgb(51, 51, 51);

            // Grid lines are drawn on all four sides of each cell in the light gray set below.
            olv.GridLineStyle.HasTopLine = true;
            olv.GridLineStyle.HasBottomLine = true;
            olv.GridLineStyle.HasLeftLine = true;
            olv.GridLineStyle.HasRightLine = true;
            olv.GridLineStyle.LineColor = Color.FromArgb(224, 224, 224);
            olv.GridLineStyle.LineDashStyle = DashStyle.Solid;

            olv.HeaderMinimumHeight = headerHeight;

            olv.HeaderFormatStyle.Hot.BackColor = Color.FromArgb(240, 240, 240);
            olv.HeaderFormatStyle.Hot.ForeColor = Color.FromArgb(51, 51, 51);
            olv.HeaderFormatStyle.Hot.Font = new Font("微软雅黑", 12, FontStyle.Bold, GraphicsUnit.Pixel);

            olv.HeaderFormatStyle.Normal.BackColor = Color.FromArgb(240, 240, 240);
            olv.HeaderFormatStyle.Normal.ForeColor = Color.FromArgb(51, 51, 51);
            olv.HeaderFormatStyle.Normal.Font = new Font("微软雅黑", 12, FontStyle.Bold, GraphicsUnit.Pixel);

            // Hot-item tracking is off, so rows are not highlighted under the pointer.
            olv.UseHotItem = false;

            //整体字体
            olv.Font = new Font("微软雅黑", 12, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 设置olv列样式
        /// </summary>
        /// <param name="title"></param>
        /// <param name="aspectName"></param>
        /// <param name="isFillFreeSpace"></param>
        /// <param name="width"></param>
        /// <param name="textAlignType"></param>
        /// <param name="headerFormatStyle"></param>
        /// <returns></returns>
        private OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace, int width,
            HorizontalAlignment textAlignType, HeaderFormatStyle headerFormatStyle)
        {
            // Builds one column bound by name to the model property aspectName, after trimming it.
            // Formatting and converters are attached only for the specific names checked below.
            var olvColumn = new OLVColumn();
            //列标题
            olvColumn.Text = title;
            //ModelProperty.Fileds
            olvColumn.AspectName = aspectName.Trim();
            //列表数据column内容项格式
            if (aspectName.Equals("name") || aspectName.Equals("templateName"))
            {
                // Name columns are formatted with four leading spaces, which pad the text away
                // from the cell edge.
                olvColumn.AspectToStringFormat = "    {0:S}";
            }
            if (aspectName.Equals("status"))
            {
                // Status codes "1" to "4" map to fixed labels and "0" maps to an empty label. Any
                // other code, and a null or empty value, get the same label as "1".
                olvColumn.AspectToStringConverter = delegate (Object x)
                {
                    string strStatus = "";
                    if (x != null && !string.IsNullOrEmpty(x.ToString()))
                    {

                        switch (x.ToString())
                        {
                            case "0":
                                strStatus = "";
                                break;
                            case "1":
                                strStatus = "未上传";
                                break;
                            case "2":
                                strStatus = "已上传";
                                break;
                            case "3":
                                strStatus = "未审核";
                                break;
                            case "4":
                                strStatus = "已审核";
                                break;
                            default:
                                strStatus = "未上传";
                                break;
                        }
                    }
                    else
                    {
                        strStatus = "未上传";
                    }

                    return strStatus;
                };
            }
            if (aspectName.Equals("templateType"))
            {
                // Shows the category name for a type id. For example, "template_12" becomes "12"
                // and is looked up by id in listTemplateType. Replace removes every occurrence,
                // not only a prefix. No match, a null list or an empty value shows empty text.
                olvColumn.AspectToStringConverter = delegate (Object x)
                {
                    string strMaterialTypeName = "";
                    if (x != null && !string.IsNullOrEmpty(x.ToString()))
                    {
                        if (listTemplateType != null)
                        {
                            string matchStr = x.ToString();
                            if (matchStr.Contains("template_"))
                            {
                                matchStr = matchStr.Replace("template_", "").Trim();
                            }
                            //获取素材类型-回显，文档传参中记录了文件模板类型id
                            var tempType = listTemplateType.Find(c => !string.IsNullOrEmpty(c.id) && c.id.Equals(matchStr));
                            if (tempType != null)
                            {
                                strMaterialTypeName = tempType.Name;
                            }
                            else
                            {
                                strMaterialTypeName = "";
                            }
                        }
                        else
                        {
                            strMaterialTypeName = "";
                        }
                    }
                    else
                    {
                        strMaterialTypeName = "";
                    }

                    return strMaterialTypeName;
                };
            }

            if (aspectName.Equals("auditState"))
            {
                // Audit codes "00" to "03" map to labels. Unknown, null or empty values get the
                // same label as "00".
                olvColumn.AspectToStringConverter = delegate (Object x)
                {
                    string auditStateName = "";
                    if (x != null && !string.IsNullOrEmpty(x.ToString()))
                    {

                        switch (x.ToString())
                        {
                            case "00":
                                auditStateName = "待审核";
                                break;
                            case "01":
                                auditStateName = "审核通过";
                                break;
                            case "02":
                                auditStateName = "废止";
                                break;
                            case "03":
                                auditStateName = "审核不通过";
                                break;
                            default:
                                auditStateName = "待审核";
                                break;
                        }
                    }
                    else
                    {
                        auditStateName = "待审核";
                    }

                    return auditStateName;
                };
            }
            olvColumn.FillsFreeSpace = isFillFreeSpace;
            olvColumn.Width = width;
            // The width is also the minimum, so the column cannot be shrunk below it.
            // FillsFreeSpace lets the name column grow into spare width.
            olvColumn.MinimumWidth = width;

            //正文字体格式
            olvColumn.TextAlign = textAlignType;
            //表头样式
            olvColumn.HeaderFormatStyle = headerFormatStyle;
            //表头文字大小
            olvColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvColumn.HeaderFont = new Font("Microsoft Yahei", 13, GraphicsUnit.Pixel);
            //声明编辑自动补全组件
            olvColumn.AutoCompleteEditor = true;
            //自动补全模式
            olvColumn.AutoCompleteEditorMode = AutoCompleteMode.Append;
            // Only the operation column, found by its title, is marked editable. Every other
            // column is read-only.
            if (!string.IsNullOrEmpty(title) && title.Equals("操作")) olvColumn.IsEditable = true;
            else olvColumn.IsEditable = false;
            return olvColumn;
        }

        #endregion

        public List<WELRITEC.MaterialsManagerService.TemplateInfo> GetNetMaterialItemList(string userName, string accessToken, string password, string templateCate, string FileNameFilter, string IndustryTypeFilter, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Asks the bidding service for one page of templates filtered by type, name and
            // professional code, with the audit state left empty. It returns null when the call
            // throws.
            List<WELRITEC.MaterialsManagerService.TemplateInfo> netData = null;
            totalCount = string.Empty;
            try
            {
                string strTotalCount = string.Empty;
                string strTotalRows = "0";

                getTemplateLibraryListDto searchCondition = new getTemplateLibraryListDto()
                {
                    TemplateType = templateCate,
                    TemplateName = FileNameFilter,
                    ProfessionalCode = IndustryTypeFilter,
                    PageNo = pageNo,
                    PageSize = pageSize,
                    AuditState = ""
                };

                // errorMessage is passed through by reference, so the service can set it.
                // strTotalRows starts as "0", but as an out argument it is always assigned by the
                // service.
                netData = _biddingMakerService.GetTemplateListByTypeOrName(userName, accessToken, password, searchCondition, out strTotalRows, ref errorMessage);

                if (netData != null && netData.Count > 0)
                {
                    // totalCount receives the service's row count whether or not rows came back.
                    // It stays empty only when the call throws.
                    totalCount = strTotalRows;
                }
                else
                {
                    totalCount = strTotalRows;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("【范本库管理】获取网络数据list时异常，异常:" + ex.Message, ex);
            }
            return netData;
        }
    }
}
