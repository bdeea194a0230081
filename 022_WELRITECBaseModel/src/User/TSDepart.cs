/*
 * Holds only a department name read from the departname key.
 */
using System;
using Newtonsoft.Json;

namespace WELRITEC.BaseModel.User;

[Serializable]
public class TSDepart {
  [JsonProperty("departname")]
  public string? DepartName { get; set; }
}
