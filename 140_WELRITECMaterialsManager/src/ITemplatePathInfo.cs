/*
 * Base for template-type handlers: subclasses implement applying and saving and may override
 * GetFileByProfessionCode. That lookup calls TemplateTypeFileList. On first use it loads entries
 * from the XML config under the startup root into defaultTemplateFile. It then keeps the entries
 * whose code equals the template type code in the base info. Each handler instance holds its own
 * list.
 */
using System;
using System.Collections.Generic;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.Membership.Common;


using System.Windows.Forms;
using Comm.Library.XML;

namespace WELRITEC.MaterialsManager
{
    public abstract class ITemplatePathInfo
    {
        /// <summary>
        /// 默认范本类型的配置文件信息
        /// </summary>
        public List<DefaultTemplateFileItem> defaultTemplateFile = new List<DefaultTemplateFileItem>();

        /// <summary>
        /// 处理文件的保存逻辑
        /// </summary>
        /// <param name="templatesPath"></param>
        public abstract void SaveAsTemplate(string templatesPath);

        /// <summary>
        ///  范本应用逻辑
        /// </summary>
        /// <param name="templatesPath"></param>
        public abstract void ApplyTemplate(string templatesPath);

        /// <summary>
        /// 根据基本信息来查找对应的文件
        /// </summary>
        /// <param name="baseInfo"></param>
        /// <returns></returns>
        public virtual string GetFileByProfessionCode(AddFormBaseinfo baseInfo)
        {
            string templateFile = string.Empty;
            List<DefaultTemplateFileItem> lstTemplate = TemplateTypeFileList(baseInfo);
            if (null == lstTemplate || lstTemplate.Count <= 0)
            {
                return string.Empty;
            }

            try
            {
                string professionalCode = baseInfo.professionalType.id;
                if (!string.IsNullOrEmpty(professionalCode) && professionalCode.Length > 0)
                {
                    // This default ignores the code's value; once the code is non-empty, the first
                    // entry with a non-empty file name is returned.
                    DefaultTemplateFileItem item = lstTemplate.Find(c => !string.IsNullOrEmpty(c.file));
                    if (null != item)
                    {
                        templateFile = item.file;
                    }
                }
            }
            catch (Exception)
            {
                // A null professionalType ends up here; the log records the list size and the
                // result stays empty.
                LogHelper.WriteLog("【范本库管理】范本模板文件筛选异常,listCount:" + (lstTemplate == null ? "空" : lstTemplate.Count.ToString()));
            }

            return templateFile;
        }

        /// <summary>
        /// 获取对应的模板文件信息
        /// </summary>
        /// <param name="currentTC"></param>
        /// <returns></returns>
        protected List<DefaultTemplateFileItem> TemplateTypeFileList(AddFormBaseinfo currentTC)
        {
            try
            {
                // Loading runs only while the cached list is empty; a missing config file leaves
                // it empty, so the next call tries again.
                if (null == defaultTemplateFile || defaultTemplateFile.Count <= 0)
                {
                    List<DefaultTemplateFileItem> lst = new List<DefaultTemplateFileItem>();
                    string configFilePath = WELRITEC.BaseLibrary.Application.GetZBGJStartupRootPath() + "\\Config\\TemplateTypeDefaultConfig.xml";

                    if (System.IO.File.Exists(configFilePath))
                    {
                        lst = XmlSerializerHelper.DeserializerFromFile<List<DefaultTemplateFileItem>>(configFilePath, "TemplateTypeFileList");
                        defaultTemplateFile.AddRange(lst);
                    }

                    // 过滤掉不符合当前文件的范本模板
                    if (defaultTemplateFile.Count > 0)
                    {
                        // Exact, case-sensitive match: an entry with code "A1" is kept only when
                        // templateTypeCode is also "A1"; entries without a code never match.
                        List<DefaultTemplateFileItem> lstResult = defaultTemplateFile.FindAll(c => !string.IsNullOrEmpty(c.code) && c.code == currentTC.templateTypeCode);
                        if (null != lstResult && lstResult.Count > 0)
                            return lstResult;
                    }
                }
                // When no entry matches the type code, the whole loaded list is returned, so
                // subclasses then search across all types.
                return defaultTemplateFile;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // Read or parse errors are logged and yield an empty list, which callers turn into
                // an empty file name.
                return new List<DefaultTemplateFileItem>();
            }
        }




    }
}
