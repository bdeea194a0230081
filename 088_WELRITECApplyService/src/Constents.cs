/*
 * Declares an empty Constents class in the WELRITEC.ApplyService namespace.
 */
namespace WELRITEC.ApplyService
{
    public class Constents
    {
    }
}
