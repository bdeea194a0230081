/*
 * Wraps the supplier list read from or written to the JSON property "pricelist".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.BaseModel
{
   public class BidPriceList
    {
        [JsonProperty("pricelist")]
        public List<Supplier> PriceList { get; set; }
    }
}
