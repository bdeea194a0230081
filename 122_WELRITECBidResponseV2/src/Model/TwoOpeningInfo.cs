/*
 * Groups an opening type, the packs it applies to and a bid stage string into one object with
 * settable properties.
 */
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using System.Collections.Generic;

namespace WELRITEC.BidResponseV2.Model
{
    public class TwoOpeningInfo
    {
        public EnumOpenType OpenType { get; set; }

        public List<WELRITEC.ProjectService.Model.PackInfo> PackInfos { get; set; }

        public string BidStage { get; set; }
    }
}
