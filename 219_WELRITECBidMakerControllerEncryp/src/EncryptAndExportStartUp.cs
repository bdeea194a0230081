/*
 * Supplies a single registration pairing FrmFinish with INavControl for startup; the before and
 * after startup hooks do nothing.
 */
using System.Collections.Generic;
using WELRITEC.BidFileMakingToolController.Framework.Base;
using WELRITEC.BidFileMakingToolController.Framework.IBase;

namespace WELRITEC.BidMakerController.EncryptAndExport
{
    public class EncryptAndExportStartUp : IStartup, IDependency
    {
        public void AfterStartup()
        {
        }

        public void BeforeStartup()
        {
        }

        public List<BidFileMakingToolController.Registrations> Register()
        {
            List<BidFileMakingToolController.Registrations> lis = new List<BidFileMakingToolController.Registrations>();
            // The returned list holds only this entry, with FrmFinish as the first argument and
            // INavControl as the third.
            lis.Add(new BidFileMakingToolController.Registrations(typeof(FrmFinish), false, typeof(INavControl)));
            return lis;
        }
    }
}
