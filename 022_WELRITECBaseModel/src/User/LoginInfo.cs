/*
 * Holds a login response read and written with Newtonsoft.Json, where each attribute binds a
 * property to a JSON key. The response nests the user, organization and role types declared
 * alongside, plus an access token and status and transaction codes.
 */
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
  /// Has no JsonProperty, so Newtonsoft.Json uses the property name itself as the key; on reading
  /// it matches names case-insensitively, so a key currentRoleCode also binds here.
  /// </summary>
  public string CurrentRoleCode { get; set; }

  [JsonProperty("accessToken")]
  public string AccessToken { get; set; }

  /// <summary>
  /// 登录用户（投标人登录的应答）
  /// </summary>
  [JsonProperty("userInfo")]
  public UserInfo UserInfo { get; set; }

  /// <summary>
  /// 登录用户所属单位
  /// </summary>
  [JsonProperty("orgInfo")]
  public OrgInfo OrgInfo { get; set; }

  /// <summary>
  /// 扫码登录状态（01：已登录，02：待绑定）
  /// </summary>
  [JsonProperty("loginStatusCode")]
  public string LoginStatusCode { get; set; }

  [JsonProperty("personalTransactionCode")]
  public string PersonalTransactionCode { get; set; }

  [JsonProperty("unifiedTransactionCode")]
  public string UnifiedTransactionCode { get; set; }
}
