/*
 * Sets the application name (and, with the form overload, the window title) for the 中标公告 tool, and
 * sends upload apply and completion confirmation to the manager's result-bulletin calls. Data
 * items are left untouched.
 */
namespace WELRITEC.GeneralFileMaker.BusinessLogic.FileType
{
    using WELRITEC.BaseModel.DataItems;
    using WELRITEC.GeneralFileMaker.Common;

    public class FileTypeResultBulletin : FileTypeSuper
    {
        public override void InitialDataByFileType()
        {
            Consts.ApplicationName = "中标公告";
        }

        public override void InitialDataByFileType(FrmMain _context)
        {
            // This overload also sets the main form's title; both overloads give
            // Consts.ApplicationName the same value.
            _context.Text = "中标公告制作工具";
            Consts.ApplicationName = "中标公告";
        }

        public override void AddNewDataItems(DataItemList dataItemList)
        {
        }

        public override bool GetUploadApply(out string fileRelationId, out string lInfo)
        {
            lInfo = string.Empty;
            fileRelationId = string.Empty;
            return FrmMainControl.Manager.GetApplyWinBidResultBulletin(out fileRelationId, out lInfo);
        }

        public override bool GetConfirmBulletinComplete(string sourceFileName, out string lInfo)
        {
            // Confirmation passes the fixed code "01" and returns the manager's result and message
            // unchanged.
            return (FrmMainControl.Manager.GetConfirmResultBulletinComplete(sourceFileName, "01", out lInfo));
        }
    }
}
