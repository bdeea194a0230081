/*
 * Maps an organization record from JSON; every field is a string, so ids, sort numbers, dates and
 * flags arrive as text with no parsing.
 */
using Newtonsoft.Json;

namespace WELRITEC.BaseModel.User;

public class TOrganization {
  [JsonProperty("id")]
  public string? Id { get; set; }

  [JsonProperty("sortNo")]
  public string? SortNo { get; set; }

  [JsonProperty("departname")]
  public string DepartName { get; set; }

  [JsonProperty("orgType")]
  public string? OrgType { get; set; }

  /// <summary>
  /// Both parentdepartid and parentId are bound as separate keys, and nothing here reconciles them
  /// when both are present.
  /// </summary>
  [JsonProperty("parentdepartid")]
  public string? ParentDepartId { get; set; }

  [JsonProperty("cascadeId")]
  public string? CascadeId { get; set; }

  [JsonProperty("orgCode")]
  public string? OrgCode { get; set; }

  [JsonProperty("isAutoExpand")]
  public string? IsAutoExpand { get; set; }

  [JsonProperty("isDel")]
  public string? IsDel { get; set; }

  [JsonProperty("parentId")]
  public string? ParentId { get; set; }

  [JsonProperty("createDate")]
  public string? CreateDate { get; set; }

}
