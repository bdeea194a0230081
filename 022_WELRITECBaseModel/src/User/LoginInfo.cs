using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.BaseModel.User;

public class LoginInfo {
  [JsonProperty("user")]
  public TUser Tuser { get; set; }

  [JsonProperty("orgNum")]
  public string OrgNum { get; set; }

  [JsonProperty("org")]
  public TOrganization Torganization { get; set; }

  [JsonProperty("rolNum")]
  public string RolNum { get; set; }

  [JsonProperty("rolList")]
  public List<TRole> TRoleList { get; set; }

  /// <summary>
  /// Without a JsonProperty, Newtonsoft binds this by its own property name, unlike the other keys.
  /// </summary>
  public string CurrentRoleCode { get; set; }

  [JsonProperty("accessToken")]
  public string AccessToken { get; set; }
}
