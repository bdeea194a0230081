/*
 * Holds the two data-dictionary type codes, one for mail sources and one for mail types, that
 * ReadConfig fills.
 */
using System.Xml.Serialization;

namespace WELRITEC.RecentMessages.Models
{
    public class DictionaryConfigurations
    {
        /// <summary>
        /// 邮件消息源对应的数据字典类型码
        /// </summary>

        public string mailSourceType { get; set; }

        /// <summary>
        /// 邮件类型对应的数据字典类型码
        /// </summary>

        public string mailType { get; set; }
    }
}
