/*
 * Answers two questions about two-step opening. The first is whether a list of TwoOpeningInfo
 * groups holds a non-empty lot list for a given open type. The second is whether any item in the
 * shared Consts.PackItemList is in bid stage "01".
 */
using WELRITEC.BidResponseV2.Model;
using System.Collections.Generic;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.BidResponseV2.Common.Enum;
using Comm.Library.Log;
using WELRITEC.ProjectService.Model;
using IPackInfo = WELRITEC.ProjectService.Model.IPackInfo;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.BidResponseV2.Common.ProjectGet;
using WELRITEC.BidResponseV2.View;
using WELRITEC.BidResponseV2.View.Controls;
using Comm.Controls;

using WELRITEC.BidResponseV2.Common.Controller;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using Comm.Library.XML;
using Comm.Library;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.BidResponseV2.Common;


namespace WELRITEC.BidResponseV2.Controller
{
    class TwoOpeningController
    {
        private static readonly object _obj = new object();
        private static TwoOpeningController instance = null;

        public static TwoOpeningController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new TwoOpeningController();
                    }
                }
                return instance;
            }
        }

        private TwoOpeningController()
        {
        }

        public bool HasValue(List<TwoOpeningInfo> twoOpeningInfos, EnumOpenType eop)
        {
            // Only the first group with the requested OpenType is checked. A missing group, a null
            // lot list or an empty one all give false.
            TwoOpeningInfo toInfo = twoOpeningInfos.Find(x => x.OpenType == eop);

            if (toInfo != null && toInfo.PackInfos != null && toInfo.PackInfos.Count > 0)
            {
                return true;
            }

            return false;
        }


        internal bool HasTwoOpening()
        {
            bool hasTwoOpen = false;

            // Reads the shared pack item list directly, so the result reflects whatever items it
            // holds at call time.
            hasTwoOpen = Consts.PackItemList.Find(x => x.BidStage == "01") != null;

            return hasTwoOpen;
        }
    }
}
