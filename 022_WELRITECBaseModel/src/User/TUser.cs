/*
 * Maps a user from JSON and extends UserInfo, adding identity, contact and current organization
 * and role fields read from the same JSON object.
 */
using Newtonsoft.Json;

namespace WELRITEC.BaseModel.User;

public class TUser : UserInfo {
  [JsonProperty("id")]
  public string? Id { get; set; }

  [JsonProperty("userName")]
  public string? UserName { get; set; }

  [JsonProperty("realName")]
  public string RealName { get; set; }

  [JsonProperty("password")]
  public string? Password { get; set; }

  [JsonProperty("departid")]
  public string? DepartId { get; set; }

  [JsonProperty("mobilePhone")]
  public string MobilePhone { get; set; }

  [JsonProperty("email")]
  public string? Email { get; set; }

  /// <summary>
  /// The currentDepart and currentRol keys bind to nested objects of the types declared alongside,
  /// and stay null when the JSON omits them.
  /// </summary>
  [JsonProperty("currentDepart")]
  public TOrganization? Torganization { get; set; }

  [JsonProperty("currentRol")]
  public TRole? Trole { get; set; }

  [JsonProperty("imgUrl")]
  public string ImgUrl { get; set; }

}
