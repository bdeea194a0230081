/*
 * Plain value struct grouping Rate, ComputeTimes, UseTime and Difference fields.
 */
namespace WELRITEC.BidLibrary.Common
{
    public struct Result
    {

        public decimal Rate;

        public string ComputeTimes;

        public string UseTime;


        public int Difference;
    }
}
