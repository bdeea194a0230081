/*
 * Groups the opening type, the packs and the bid stage used for a two-stage bid opening; it only
 * holds data and has no logic.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Comm.Library.Helper;
using Comm.Library.Log;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectService.Service;

namespace WELRITEC.BidResponseV2.Model
{
    public class TwoOpeningInfo
    {
        /// <summary>
        /// 分时开标类型
        /// </summary>
        public EnumOpenType OpenType { get; set; }

        /// <summary>
        /// 开标包件信息（投标, 技术标开标, 商务标开标时用到）
        /// </summary>
        public List<PackInfo> PackInfos { get; set; }

        /// <summary>
        /// 阶段
        /// </summary>
        public string BidStage { get; set; }
    }


}
