/*
 * Picks the bid-opening-list template file by mapping the subtype code in the base info to a
 * file-name fragment. It searches the default template list from the inherited
 * TemplateTypeFileList, which is narrowed to the current template type code when entries match.
 * Applying or saving a template is not supported and throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using Comm.Library;

using WELRITEC.MaterialsManager.Models;
using Comm.Library.XML;


using WELRITEC.Membership.Common;
using WELRITEC.MaterialsManagerService;

namespace WELRITEC.MaterialsManager
{
    public class BidOpeningListInfo : ITemplatePathInfo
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
                //通过子类型判断改为直接通过字符串处理
                string bidOpentListSubType = baseInfo.bidOpenListSubType;
                if (!string.IsNullOrEmpty(bidOpentListSubType) && lstTemplate.Count > 0)
                {
                    string matchTemp = string.Empty;
                    // Trimming and upper-casing make " 0301 " match case "0301", which sets
                    // "_msdevice"; a code not listed here leaves matchTemp empty.
                    switch (bidOpentListSubType.Trim().ToUpper())
                    {
                        case "01":
                            matchTemp = "_single";
                            break;
                        case "02":
                            matchTemp = "_subitem";
                            break;
                        case "0301":
                            matchTemp = "_msdevice";
                            break;
                        case "0302":
                            matchTemp = "_msmaterial";
                            break;
                        default:
                            break;
                    }

                    if (!string.IsNullOrEmpty(matchTemp))
                    {
                        // The fragments are lower case, so lowering the file name makes the match
                        // case-insensitive: "Bid_MSDevice.doc" matches "_msdevice". The first such
                        // entry in list order wins; with none, the result stays empty.
                        DefaultTemplateFileItem item = lstTemplate.Find(c => !string.IsNullOrEmpty(c.file) && c.file.ToLower().Contains(matchTemp));
                        if (null != item)
                            templateFile = item.file;
                    }
                    else
                    {
                        // A subtype with no fragment falls back to the first entry of the list,
                        // whatever its file name.
                        templateFile = lstTemplate[0].file;
                    }
                }
            }
            catch (Exception)
            {
                LogHelper.WriteLog("【范本库管理】范本模板文件筛选异常,listCount:" + (lstTemplate == null ? "空" : lstTemplate.Count.ToString()));
            }

            // An empty or missing subtype skips the matching, so the empty string is returned; an
            // exception is logged with the list size and also yields the empty string.
            return templateFile;
        }
    }
}
