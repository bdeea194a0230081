/*
 * Adds to the FrmGuide form a pen width of 2, shared by every instance, and a private enum of four
 * project kinds numbered 0 to 3: New, Net, Import and Open.
 */
using System.Windows.Forms;
using WELRITEC.Res;
using Comm.Controls;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BiddingService;
using WELRITEC.BiddingService.Model;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using WELRITEC.GeneralFileService;
using WELRITEC.PublicBiddingInfoService;
using WELRITEC.PublicBiddingInfoService.Model;
using WELRITEC.UserService;
using WELRITEC.EngineeringBill;
using WELRITEC.Bill.HB;
using WELRITEC.ShowDoc;
using EnvironmentalMonitoringTool;

using Comm.Controls.Office;
using WELRITEC.MaterialsManager;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.BidOpeningList;
using WELRITEC.BiddingFileMaker;
namespace WELRITEC.BiddingFileMaker
{
    public partial class FrmGuide : Form
    {
        /// <summary>
        /// Static, so one value is shared by every FrmGuide instance.
        /// </summary>
        private static float penWidth = 2f;
        /// <summary>
        /// Nested with default private access, so only FrmGuide can use it; the explicit values
        /// keep each member's number fixed even if members are reordered.
        /// </summary>
        enum PrjType
        {
            New = 0,
            Net = 1,
            Import = 2,
            Open = 3
        }
    }
}
