/*
 * Chooses a bidding-file template by the first letter of the professional type id, adds "Whole"
 * unless the document-structure flag is the exact string "true", and returns the first listed file
 * whose name contains that fragment. Apply and save throw NotSupportedException. Failures are
 * logged and yield an empty string.
 */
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
    public class BiddingFileInfo : ITemplatePathInfo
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
                    string firstStr = professionalCode.Substring(0, 1);
                    string matchTemp = string.Empty;
                    // Example: id "b07" gives "B" after upper-casing, so "_HWL"; any first
                    // character other than A, B or C gives "_QTL".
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

                    // The comparison is case-sensitive, so "True" or null also selects the "Whole"
                    // variant, e.g. "_HWLWhole".
                    if (baseInfo.tenderingDocStruVisble != "true")
                    {
                        matchTemp = matchTemp + "Whole";
                    }

                    //通过专业分类匹配模板文件
                    DefaultTemplateFileItem item = lstTemplate.Find(c => !string.IsNullOrEmpty(c.file) && c.file.Contains(matchTemp));
                    // Contains is case-sensitive here. Because "_HWLWhole" also contains "_HWL",
                    // list order decides which entry a plain "_HWL" search returns. No match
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
