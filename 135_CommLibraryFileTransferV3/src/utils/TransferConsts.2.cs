/*
 * Holds a CommonFunctions instance that is created anew for each TransferConsts object.
 */
namespace Comm.Library.FileTransferV3.utils
{
    public class TransferConsts
    {
        public CommonFunctions commonFunctions = new CommonFunctions();
    }
}
