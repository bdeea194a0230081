/*
 * Holds one process-wide IWebProxy that upload and download requests assign to
 * HttpWebRequest.Proxy.
 */
using System.Net;
namespace Comm.Library.FileTransfer
{
    public class Proxy
    {
        private static IWebProxy webProxy;
        public static  IWebProxy WebProxy
        {
        get { return Proxy.webProxy; }
        set { Proxy.webProxy = value; }
        }
    }
}
