/*
 * Adds no data items and reuses the manager's invitation calls for bid-section data, upload-apply
 * and completion-confirm with fixed code "01", just as FileTypePreInvitation does. It does not
 * override InitialDataByFileType, so the base class behaviour applies.
 */
using System.Collections.Generic;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.GeneralFileService.Model;
using Comm.Library;

namespace WELRITEC.GeneralFileMaker.BusinessLogic.FileType
{

    public class FileTypePosInvitation : FileTypeSuper
    {

        public override void AddNewDataItems(DataItemList dataItemList)
        {
        }

        public override bool GetUploadApply(out string fileRelationId, out string lInfo)
        {
            return FrmMainControl.Manager.GetApplyInvitation(out fileRelationId, out lInfo);
        }

        /// <summary>
        /// bulletinInfo is whatever QueryAllInvitationInfo assigns; the empty dictionary created
        /// first is replaced.
        /// </summary>
        public override Dictionary<string, string> QueryAllBulletinInfo(out QueryAllBulletinInfoVo bulletinInfo, ref string lInfo)
        {
            Dictionary<string, string> packs = new Dictionary<string, string>();
            packs = FrmMainControl.Manager.QueryAllInvitationInfo(out bulletinInfo, ref lInfo);
            return packs;
        }

        public override bool GetConfirmBulletinComplete(string sourceFileName, out string lInfo)
        {
            return FrmMainControl.Manager.GetConfirmInvitationComplete(sourceFileName, "01", out lInfo);
        }
    }
}
