using System.Collections.Generic;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 项目分类
    /// </summary>
   public class ProjectClassificationIndustry
    {
        /// <summary>
        /// typeList
        /// </summary>
       [Newtonsoft.Json.JsonProperty("typeList")]
       public List<ProjectClassificationSub> TypeList { get; set; }
    }
}
