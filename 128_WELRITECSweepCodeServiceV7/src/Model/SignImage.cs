/*
 * Describes one seal image returned by GetSignaturePicListInfo. SealId and SealImageType match the
 * sealId and sealImageType arguments of SetHashToApp.
 */
using Newtonsoft.Json;
using System;

namespace WELRITEC.SweepCodeServiceV7.Model
{
    public class SignImage
    {
        [JsonProperty("sealUrl")]
        public String SealUrl { get; set; }

        [JsonProperty("sealId")]
        public String SealId { get; set; }

        [JsonProperty("sealToOrgId")]
        public String SealToOrgId { get; set; }

        [JsonProperty("signTypeValue")]
        public String SignTypeValue { get; set; }

        [JsonProperty("sealImageType")]
        public String SealImageType { get; set; }

        [JsonProperty("sealImage")]
        public String SealImage { get; set; }
        [JsonProperty("sealBelong")]
        public string SealBelong { get; set; }
    }
}
