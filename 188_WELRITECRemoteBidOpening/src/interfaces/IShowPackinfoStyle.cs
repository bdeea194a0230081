/*
 * Display style contract with an initialization step and a data refresh.
 */
namespace WELRITEC.RemoteBidOpening.interfaces
{
    public interface IShowPackinfoStyle
    {
        void Init();
        void RefreshData();
    }
}
