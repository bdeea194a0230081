/*
 * Carries the joint-bidding choice and its member list as read from the service's JSON, where the
 * fields are named jointBidding and jointList and each member has departName and orgCode. In XML
 * the list is written as repeated jointList elements with no wrapping element.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BidResponseV2.Model
{
    /// <summary>
    /// 进行联合体投标 信息
    /// </summary>
    public class JointUserInfo
    {
        /// <summary>
        /// 进行联合体投标 
        /// </summary>
        [JsonProperty("jointBidding")]
        public string JointBidding { get; set; }

        /// <summary>
        /// 进行联合体投标 集合
        /// </summary>
        [JsonProperty("jointList")]
        [XmlElement("jointList")]
        public List<JointUserListModel> JointUserListModelList { get; set; }


        public class JointUserListModel
        {
            /// <summary>
            /// 单位名称
            /// </summary>
            [JsonProperty("departName")]
            public string DepartName { get; set; }

            /// <summary>
            /// 单位代码
            /// </summary>
            [JsonProperty("orgCode")]
            public string OrgCode { get; set; }

        }
    }
}
