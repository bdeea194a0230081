/*
 * Plain data holder for one template's details. It carries id, name, type, industry, table list,
 * professional and template-professional codes with names, version, submitter, audit state and
 * opinion, remark, download address and earlier versions. It has no logic, and every property
 * starts null.
 */
using System.Collections.Generic;
using WELRITEC.MaterialsManagerService;

namespace WELRITEC.MaterialsManager
{
   public class NetTemplateTempClass
    {
       public NetTemplateTempClass() { }

       public string templateId { get; set; }

       public string templateName { get; set; }

       public string templateType { get; set; }

       public string industryType { get; set; }

       public string industryName { get; set; }

       public string tableListCode { get; set; }

       public string tableListName { get; set; }

       public string professionalCode { get; set; }

       public string professionalName { get; set; }


        /// <summary>
       /// 范本专业code---取自新的范本专业分类
       /// </summary>
       public string templateProfessionalCode { get; set; }


       /// <summary>
       /// 范本专业名称---取自新的范本专业分类
       /// </summary>
       public string templateProfessionalName { get; set; }

       public string versionNumber { get; set; }

       public string templateSubmitter { get; set; }

       public string auditState { get; set; }

       public string auditOpinion { get; set; }

       public string remark { get; set; }

       public string templateDownUrl { get; set; }

       /// <summary>
       /// Holds TemplateInfo entries for earlier versions; it is null until set, so callers must
       /// assign it before iterating.
       /// </summary>
       public List<TemplateInfo> HistoryVersionsList { get; set; }



    }
}
