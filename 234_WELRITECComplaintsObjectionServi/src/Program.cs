/*
 * Entry point for the Windows service process: Main builds an array of services, here with no
 * entries, and passes it to ServiceBase.Run.
 */
using System.ServiceProcess;

namespace WELRITEC.ComplaintsObjectionService
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
			};
            ServiceBase.Run(ServicesToRun);
        }
    }
}
