/*
 * Declares an internal class with no members other than an empty constructor.
 */
using WELRITEC.BaseModel;

namespace WELRITEC.BidFileBaseData.Controller
{
    class TreelistController
    {
        public TreelistController()
        { 
        
        }
    }
}
