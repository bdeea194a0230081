/*
 * Leaves the data items unchanged and forwards bid-section queries, upload-apply and
 * completion-confirm to the manager's invitation methods, passing "01" on confirmation. It does
 * not override InitialDataByFileType, so the base class behaviour applies.
 */
using Comm.Library;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.GeneralFileService.Model;
using System.Collections.Generic;

namespace WELRITEC.GeneralFileMaker.BusinessLogic.FileType
{

    public class FileTypePreInvitation : FileTypeSuper
    {
        public override void AddNewDataItems(DataItemList dataItemList)
        {
        }

        /// <summary>
        /// Both bulletinInfo and the returned dictionary come from QueryAllInvitationInfo, and
        /// lInfo carries its message.
        /// </summary>
        public override Dictionary<string, string> QueryAllBulletinInfo(out QueryAllBulletinInfoVo bulletinInfo, ref string lInfo)
        {
            Dictionary<string, string> packs = new Dictionary<string, string>();
            packs = FrmMainControl.Manager.QueryAllInvitationInfo(out bulletinInfo, ref lInfo);
            return packs;
        }
        public override bool GetUploadApply(out string fileRelationId, out string lInfo)
        {
            return FrmMainControl.Manager.GetApplyInvitation(out fileRelationId, out lInfo);
        }

        public override bool GetConfirmBulletinComplete(string sourceFileName, out string lInfo)
        {
            return FrmMainControl.Manager.GetConfirmInvitationComplete(sourceFileName, "01", out lInfo);
        }
    }
}
