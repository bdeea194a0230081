/*
 * Declares a public class with no members of its own.
 */
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.BidResponseV2.Model
{
    public class ResponseItemContainer
    {
    }
}
