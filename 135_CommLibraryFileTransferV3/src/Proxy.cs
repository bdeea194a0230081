/*
 * Holds one process-wide proxy, assigned to each upload and download request.
 */
using System.Net;

namespace Comm.Library.FileTransferV3
{
    public class Proxy
    {
        public static IWebProxy WebProxy
        {
            get;
            set;
        }
    }
}
