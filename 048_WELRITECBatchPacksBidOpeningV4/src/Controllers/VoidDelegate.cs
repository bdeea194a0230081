/*
 * Callback type taking no arguments and returning nothing.
 */
namespace WELRITEC.BatchPacksBidOpeningV4.Controllers
{
    public delegate void VoidDelegate();          
}
