/*
 * Declares the two operations that implementers provide: Init and RefreshData.
 */
namespace WELRITEC.BiddingAndProcurementProject.Interface
{
    public interface IBiddingAndProcurementProject
    {
        void Init();
        void RefreshData();
    }
}
