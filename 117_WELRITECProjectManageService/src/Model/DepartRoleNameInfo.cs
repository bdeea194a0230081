namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 通过角色名获取区划下的供应商信息
    /// </summary>
   public class DepartRoleNameInfo
   {
       /// <summary>
       /// id
       /// </summary>
       [Newtonsoft.Json.JsonProperty("id")]
       public string Id { get; set; }
       /// <summary>
       /// 地址
       /// </summary>
       [Newtonsoft.Json.JsonProperty("address")]
       public string Address { get; set; }
       /// <summary>
       /// 供应商名称
       /// </summary>
       [Newtonsoft.Json.JsonProperty("departName")]
       public string DepartName { get; set; }
       /// <summary>
       /// email
       /// </summary>
       [Newtonsoft.Json.JsonProperty("email")]
       public string Email { get; set; }
       /// <summary>
       /// linkerName
       /// </summary>
       [Newtonsoft.Json.JsonProperty("linkerName")]
       public string LinkerName { get; set; }
       /// <summary>
       /// mobilePhone
       /// </summary>
       [Newtonsoft.Json.JsonProperty("mobilePhone")]
       public string MobilePhone { get; set; }
       /// <summary>
       /// orgCode
       /// </summary>
       [Newtonsoft.Json.JsonProperty("orgCode")]
       public string OrgCode { get; set; }
       /// <summary>
       /// 选中状态
       /// </summary>
       public bool IsSelected { get; set; }
   }
}
