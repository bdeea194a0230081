/*
 * Holds one package's quoted price, unit and named price items. Two instances count as equal when
 * the price matches and the items hold the same key/value pairs.
 */
using System.Collections.Generic;

namespace WELRITEC.BiddingTemplateMakerNew.Modal
{
    /// <summary>
    /// 报价信息
    /// </summary>
    public class PriceInfo
    {
        private string packageId;

        private string submitPrice;

        private string unit;

        private Dictionary<string, string> items;

        public string PackageId
        {
            get { return packageId; }
            set { packageId = value; }
        }

        public string SubmitPrice
        {
            get { return submitPrice; }
            set { submitPrice = value; }
        }

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        /// <summary>
        /// The dictionary is created on first read, so callers always get a live dictionary to add
        /// to.
        /// </summary>
        public Dictionary<string, string> Items
        {
            get
            {
                if (items == null)
                {
                    items = new Dictionary<string, string>();
                }
                return items;
            }
        }

        /// <summary>
        /// PackageId and Unit take no part in equality. Keys and values are compared as ordinal,
        /// case-sensitive strings.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is PriceInfo))
            {
                return false;
            }
            PriceInfo other = obj as PriceInfo;
            if (SubmitPrice != other.SubmitPrice)
            {
                return false;
            }
            // Reading other.Items here creates other's dictionary if it was missing, so reading
            // other.items below never meets null. For example, {"a":"1"} against {"a":"1","b":"2"}
            // fails here on counts 1 and 2.
            if (other.Items.Keys.Count != Items.Keys.Count)
            {
                return false;
            }
            foreach (string key in other.items.Keys)
            {
                if (!Items.ContainsKey(key))
                {
                    return false;
                }
                if (other.Items[key] != Items[key])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Equal objects share a price and an item count, so they hash alike. An object with no
        /// dictionary yet and one with an empty dictionary both add 0.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = SubmitPrice == null ? 0 : SubmitPrice.GetHashCode();
            return hash ^ (items == null ? 0 : items.Count);
        }
    }
}
