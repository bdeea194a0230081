/*
 * Holds the data items of a "dataItemList" element and offers lookups over them. Each lookup scans
 * ItemList from start to end. The id and id-plus-name lookups return the first match or null, and
 * SimilarID returns every item whose id matches a regular expression.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Comm.Library.XML;

namespace WELRITEC.MinTemplateModels.DataItems
{
    [XmlType("dataItemList")]
    public class DataItemList
    {
        /// <summary>
        /// XmlElement on a List property writes each item as its own "dataItem" element directly
        /// under "dataItemList", with no wrapping array element.
        /// </summary>
        [XmlElement("dataItem")]
        public List<DataItem> ItemList
        {
            get
            {
                return dataItemList;
            }
            set
            {
                dataItemList = value;
            }
        }
        /// <summary>
        /// The indexer returns the first item whose id equals the argument. Later items with the
        /// same id cannot be reached this way, and null is returned when none match.
        /// </summary>
        public DataItem this[string id]
        {
            get
            {
                foreach (DataItem item in ItemList)
                {
                    if (item.DataItemId == id)
                    {
                        return item;
                    }
                }
                return null;
            }

        }

        /// <summary>
        /// The argument is a regular expression, not a literal id. IsMatch finds matches anywhere
        /// in the id unless the pattern is anchored, so "X1" matches both "X1" and "X170". An
        /// invalid pattern makes the Regex constructor throw ArgumentException. Matches keep list
        /// order, and the result is an empty list when none match.
        /// </summary>
        public List<DataItem> SimilarID(string pattern)
        {
            List<DataItem> retDataItemList = new List<DataItem>();

            Regex regNum = new Regex(pattern);
            foreach (DataItem item in ItemList)
            {
                if (regNum.IsMatch(item.DataItemId))
                {
                    retDataItemList.Add(item);
                }
            }
            return retDataItemList;
        }

        /// <summary>
        ///  通过ID和名称获取数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dataItemName"></param>
        /// <returns></returns>
        public DataItem GetDataItemByID(string id, string dataItemName)
        {
            // Both id and name must be equal, and the first item that meets both conditions is
            // returned.
            foreach (DataItem item in ItemList)
            {
                if (item.DataItemId == id && item.DataItemName == dataItemName)
                {
                    return item;
                }
            }
            return null;
        }


        /// <summary>
        ///  通过ID获取数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataItem GetDataItemByID(string id)
        {
            foreach (DataItem item in ItemList)
            {
                if (item.DataItemId == id)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The field starts as an empty list, so ItemList is non-null on a new instance before
        /// anything is deserialized or assigned.
        /// </summary>
        [XmlIgnore]
        private List<DataItem> dataItemList = new List<DataItem>();
    }
}
