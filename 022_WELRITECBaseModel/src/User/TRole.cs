/*
 * Maps a role from JSON with its audit fields, all as strings; LoginInfo holds a list of these and
 * TUser holds one current role.
 */
using Newtonsoft.Json;

namespace WELRITEC.BaseModel.User;

public class TRole {
  [JsonProperty("id")]
  public string? Id { get; set; }

  [JsonProperty("roleName")]
  public string RoleName { get; set; }

  [JsonProperty("roleCode")]
  public string RoleCode { get; set; }

  [JsonProperty("createDate")]
  public string? CreateDate { get; set; }

  [JsonProperty("createBy")]
  public string? CreateBy { get; set; }

  [JsonProperty("createName")]
  public string? CreateName { get; set; }

  [JsonProperty("updateDate")]
  public string? UpdateDate { get; set; }

  [JsonProperty("updateBy")]
  public string? UpdateBy { get; set; }

  [JsonProperty("updateName")]
  public string? UpdateName { get; set; }

  /// <summary>
  /// Makes a role show by its name wherever it is turned into text, and yields null when RoleName
  /// is unset.
  /// </summary>
  public override string ToString() {
    return RoleName;
  }
}
