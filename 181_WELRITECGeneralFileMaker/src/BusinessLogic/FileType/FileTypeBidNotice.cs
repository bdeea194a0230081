/*
 * Sets up the 中标通知书 file type. It renames the main form and the shared application name and adds
 * no data items. Upload-apply and completion-confirm requests go to the result-notice methods of
 * FrmMainControl.Manager with fixed "01" codes.
 */
using Comm.Library;
using WELRITEC.BaseLibrary.OfficeHelper;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.GeneralFileMaker.Common;
using WELRITEC.GeneralFileService.Model;
using System.Security.Cryptography;

namespace WELRITEC.GeneralFileMaker.BusinessLogic.FileType
{
    /// <summary>
    /// 定义FileType【中标通知书】的实体类【变量、行为】
    /// </summary>
    public class FileTypeBidNotice : FileTypeSuper
    {
        /// <summary>
        /// Writes the caption on the passed form and the static Consts.ApplicationName together, in
        /// one call.
        /// </summary>
        public override void InitialDataByFileType(FrmMain _context)
        {
            _context.Text = "中标通知书制作工具";
            Consts.ApplicationName = "中标通知书";
        }

        public override void AddNewDataItems(DataItemList dataItemList)
        {

        }

        public override bool GetUploadApply(out string fileRelationId, out string lInfo)
        {
            return FrmMainControl.Manager.GetApplyResultNotice("01", out fileRelationId, out lInfo);
        }

        public override bool GetConfirmBulletinComplete(string sourceFileName, out string lInfo)
        {
            return FrmMainControl.Manager.GetConfirmResultNoticeComplete(sourceFileName, "01", "01", out lInfo);
        }
    }
}
