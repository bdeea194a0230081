/*
 * Default project info: base-class flags unchanged, bid budget and bond kept hidden.
 */
namespace WELRITEC.TableLibManager
{
    public class WELRITECServiceProjectBasicInfo : IBidOpeningListInfo
    {
        public WELRITECServiceProjectBasicInfo()
        {
            _isShowBidBudget = false;
            _isShowBidBond = false;
        }
    }
}
