/*
 * Callback type taking one error message string and returning nothing.
 */
namespace WELRITEC.BatchPacksBidOpeningV4.Controllers
{
    public delegate void FailDelegate(string errorMsg);
}
