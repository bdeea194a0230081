/*
 * Sets up the 澄清公告 file type. It names the application and the form caption and adds no data
 * items. Bid-section data comes from GetAllClarificationInfo, and upload-apply and
 * completion-confirm calls go to the addendum-clarification methods of the manager.
 */
using WELRITEC.BaseModel.DataItems;
using WELRITEC.GeneralFileMaker.Common;
using WELRITEC.GeneralFileService.Model;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.GeneralFileMaker.BusinessLogic.FileType
{
    /// <summary>
    /// 定义FileType【澄清公告】的实体类【变量、行为】
    /// </summary>
    public class FileTypeClarificationNotice : FileTypeSuper
    {
        public override void InitialDataByFileType()
        {
            Consts.ApplicationName = "澄清公告";
        }

        public override void InitialDataByFileType(FrmMain _context)
        {
            _context.Text = "澄清公告制作工具";
            Consts.ApplicationName = "澄清公告";
        }

        public override void AddNewDataItems(DataItemList dataItemList)
        {

        }

        /// <summary>
        /// bulletinInfo is always null on return; the dictionary and the lInfo message come from
        /// the manager.
        /// </summary>
        public override Dictionary<string, string> QueryAllBulletinInfo(out QueryAllBulletinInfoVo bulletinInfo, ref string lInfo)
        {
            Dictionary<string, string> packs = new Dictionary<string, string>();
            bulletinInfo = null;
            packs = FrmMainControl.Manager.GetAllClarificationInfo(ref lInfo);
            return packs;
        }

        public override bool GetUploadApply(out string fileRelationId, out string lInfo)
        {
            return FrmMainControl.Manager.GetApplyAddendumClarification(out fileRelationId, out lInfo);
        }

        public override bool GetConfirmBulletinComplete(string sourceFileName, out string lInfo)
        {
            // Completion is confirmed with the source file name and the fixed code "01".
            return FrmMainControl.Manager.GetConfirmAddendumClarificationComplete(sourceFileName, "01", out lInfo);
        }
    }
}
