/*
 * Declares a callback type that receives a single message string.
 */
namespace WELRITEC.BidFileMakingTool.Controller
{
    public delegate void ShowAppendFileMessageHandle(string mes);
}
