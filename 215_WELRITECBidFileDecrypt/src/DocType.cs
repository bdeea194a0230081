/*
 * Defines seven fixed document kinds, each pairing an ASCII key with a Chinese display name, and
 * reads them back through reflection over the class's public fields. The two list methods collect
 * either the keys or the display names, and the lookup method maps a key to its display name. A
 * new public static DocTypeAndName field is picked up by all three methods without further
 * changes, though the list methods skip it if its name contains "Name".
 */
using System;
using System.Collections.Generic;

namespace WELRITEC.BidFileDecrypt
{
    public static class DocType
    {
        /// <summary>
        /// 报价
        /// </summary>
        public static DocTypeAndName BidPrice = new DocTypeAndName
        {
            docType = "BidPrice",
            docTypeName = "报价"
        };

        /// <summary>
        /// 报价附件
        /// </summary>
        public static DocTypeAndName BidPriceAttachment = new DocTypeAndName
        {
            docType = "BidPriceAttachment",
            docTypeName = "报价附件"
        };

        /// <summary>
        /// 清单
        /// </summary>
        public static DocTypeAndName Bill = new DocTypeAndName
        {
            docType = "Bill",
            docTypeName = "清单"
        };

        /// <summary>
        /// 清单附件
        /// </summary>
        public static DocTypeAndName BillAttachment = new DocTypeAndName
        {
            docType = "BillAttachment",
            docTypeName = "清单附件"
        };

        /// <summary>
        /// 商务
        /// </summary>
        public static DocTypeAndName Business = new DocTypeAndName
        {
            docType = "Business",
            docTypeName = "商务"
        };

        /// <summary>
        /// 技术
        /// </summary>
        public static DocTypeAndName Technology = new DocTypeAndName
        {
            docType = "Technology",
            docTypeName = "技术"
        };

        /// <summary>
        /// 其他
        /// </summary>
        public static DocTypeAndName Other = new DocTypeAndName
        {
            docType = "Other",
            docTypeName = "投标文件"
        };

        /// <summary>
        /// Reflection does not guarantee field order, so callers should not depend on the list
        /// following declaration order.
        /// </summary>
        public static List<string> GetDocTypeList()
        {
            List<string> docTypeList = new List<string>();
            var fieldInfos = typeof(DocType).GetFields();
            foreach (var field in fieldInfos)
            {
                // Skips any field whose name contains "Name"; none of the seven current fields do,
                // so all seven keys are returned.
                if (!field.Name.Contains("Name"))
                {
                    // GetValue ignores its argument for static fields, and the result is cast
                    // directly, so every public field of this class must hold a DocTypeAndName.
                    docTypeList.Add(((DocTypeAndName)(field.GetValue(typeof(DocType)))).docType);
                }
            }
            return docTypeList;
        }
        /// <summary>
        /// Uses the same field walk and name filter as GetDocTypeList but collects display names
        /// instead of keys.
        /// </summary>
        public static List<string> GetDocTypeNameList()
        {
            List<string> docTypeNameList = new List<string>();
            var fieldInfos = typeof(DocType).GetFields();
            foreach (var field in fieldInfos)
            {
                if (!field.Name.Contains("Name"))
                {
                    docTypeNameList.Add(((DocTypeAndName)(field.GetValue(typeof(DocType)))).docTypeName);
                }
            }
            return docTypeNameList;
        }

        /// <summary>
        /// Unlike the list methods, this lookup has no name filter and returns the first field
        /// whose key matches.
        /// </summary>
        public static string GetTypeChineseName(string docType)
        {
            var fieldInfos = typeof(DocType).GetFields();
            DocTypeAndName dtan = default(DocTypeAndName);
            foreach (var field in fieldInfos)
            {
                dtan = ((DocTypeAndName)(field.GetValue(typeof(DocType))));
                // Compares case-insensitively under the current culture, so "bill" matches Bill
                // and returns "清单"; a null argument never matches.
                if (dtan.docType.Equals(docType, StringComparison.CurrentCultureIgnoreCase))
                {
                    return dtan.docTypeName;
                }
            }
            // Unknown keys produce an empty string rather than null or an exception.
            return "";
        }
    }
}
