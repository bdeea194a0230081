/*
 * Groups an achieved rate, an average compute count, elapsed time and an integer difference into
 * one value.
 */
namespace WELRITEC.BidLibrary.Common
{
    public struct Result
    {
        /// <summary>达到率</summary>
        public decimal Rate;
        /// <summary>平均运算次数</summary>
        public string ComputeTimes;
        /// <summary>花费时间</summary>
        public string UseTime;
        public int Difference;
    }
}
