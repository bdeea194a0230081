using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using Comm.Library;
using WELRITEC.MaterialsManager.Models;


using WELRITEC.Membership.Common;
using WELRITEC.MaterialsManagerService;

namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// Picks the prequalification template by professional category and by the document-structure
    /// setting.
    /// </summary>
    public class PrequalificationFileInfo : ITemplatePathInfo
    {
        public override void ApplyTemplate(string templatesPath)
        {
            throw new NotSupportedException();
        }

        public override void SaveAsTemplate(string templatesPath)
        {
            throw new NotSupportedException();
        }

        public override string GetFileByProfessionCode(AddFormBaseinfo baseInfo)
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
                    // Only the first letter of the code picks the file-name fragment. Any letter
                    // other than A, B or C falls to "_QTL".
                    string firstStr = professionalCode.Substring(0, 1);
                    string matchTemp = string.Empty;
                    switch (firstStr.ToUpper())
                    {
                        case "A":
                            matchTemp = "_GCL";
                            break;
                        case "B":
                            matchTemp = "_HWL";
                            break;
                        case "C":
                            matchTemp = "_FWL";
                            break;
                        default:
                            matchTemp = "_QTL";
                            break;
                    }
                    // Compared with the exact string "true", so any other value, null or "True"
                    // included, selects the "Whole" variant. Example: code "B03" with "false"
                    // gives "_HWLWhole".
                    if (baseInfo.tenderingDocStruVisble != "true")
                    {
                        matchTemp = matchTemp + "Whole";
                    }

                    //通过专业分类匹配模板文件
                    DefaultTemplateFileItem item = lstTemplate.Find(c => !string.IsNullOrEmpty(c.file) && c.file.Contains(matchTemp));
                    // Contains is case-sensitive and Find returns the first hit. Because "_GCL" is
                    // also contained in "_GCLWhole", list order decides between them. No hit
                    // leaves the result empty.
                    if (null != item)
                    {
                        templateFile = item.file;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            return templateFile;
        }
    }
}
