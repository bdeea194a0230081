/*
 * Holds a CommonFunctions instance created with each TransferConsts.
 */
namespace Comm.Library.FileTransferV3.utils
{
   public class TransferConsts
    {
        public CommonFunctions commonFunctions = new CommonFunctions();
    }
}
