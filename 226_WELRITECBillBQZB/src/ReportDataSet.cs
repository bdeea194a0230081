/*
 * Declares an empty class with no fields, methods or behaviour.
 */
namespace WELRITEC.Bill.BQZB
{
    /// <summary>
    /// Without an access modifier, this class is internal to its assembly.
    /// </summary>
    class ReportDataSet
    {
    }
}
