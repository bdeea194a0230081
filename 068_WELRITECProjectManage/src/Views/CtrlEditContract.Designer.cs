using Comm.Controls;
using WELRITEC.BaseLibrary;
using WELRITEC.Membership.Library;
using WELRITEC.ProjectManageService.Contract;
using WELRITEC.ProjectManageService.Contract.Result;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views
{
    public partial class CtrlEditContract
    {
        private IEnumerable<Control> GetInputControls()
        {
            yield return txtContractName;
            yield return txtMinCharge;
            yield return rtxContent;
            yield return txtConsignorName;
            yield return txtConsignorLinker;
            yield return txtConsignorDept;
            yield return txtConsignorFixedTel;
            yield return txtConsignorTel;
            yield return txtAgencyName;
            yield return txtAgencyLinker;
            yield return txtAgencyDept;
            yield return txtAgencyFixedTel;
            yield return txtAgencyTel;
        }
    }
}
