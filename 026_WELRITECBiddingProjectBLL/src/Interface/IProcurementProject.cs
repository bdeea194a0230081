/*
 * Declares how a project is entered and how its generic pack is saved for a platform.
 */
using static WELRITEC.BaseLibrary.Common.PlatFormInfo;

namespace WELRITEC.BiddingProject.BLL.Interface {
    public interface IProcurementProject {
      void EnterProject<T>(T tenderProjectPacks);
        void SaveProjectInfo<T>(T tenderProjectPacks, PlatFormTypes platForm);
    }
}
