/*
 * Sets the form title and the process-wide Consts.ApplicationName for this notice type and adds no
 * data items. Upload relation lookup and completion confirmation go to FrmMainControl.Manager's Zs
 * notice calls with type "01". FileTypeQualifiedNoNotice makes the same calls with "00", so that
 * argument alone separates the two types.
 */
using WELRITEC.GeneralFileMaker;
using WELRITEC.GeneralFileMaker.Common;

namespace WELRITEC.GeneralFileMaker.BusinessLogic.FileType
{
    /// <summary>
    /// 资格预审合格通知书类型
    /// </summary>
    public class FileTypeQualifiedNotice : FileTypeSuper
    {
        /// <summary>
        /// 初始化数据文件对话框显示标题
        /// </summary>
        public override void InitialDataByFileType(FrmMain _context)
        {
            _context.Text = "资格预审合格通知书制作工具";
            // Static, so this value replaces whatever label an earlier file type set.
            Consts.ApplicationName = "资格预审合格通知书";
        }

        /// <summary>
        /// 添加新增的数据项
        /// </summary>
        public override void AddNewDataItems(DataItemList dataItemList)
        {
            
        }

        /// <summary>
        /// 获取上传时文件关联申请
        /// </summary>
        public override bool GetUploadApply(out string fileRelationId, out string lInfo)
        {
            //获取资格预审合格通知样书关联ID fileRelationId               
            return FrmMainControl.Manager.GetApplyZsNotice("01", out fileRelationId, out lInfo);
        }

        /// <summary>
        /// 进入下一步，确认公告完成
        /// </summary>
        public override bool GetConfirmBulletinComplete(string sourceFileName, out string lInfo)
        {
            // Both string arguments are "01" here; the second one matches the type passed in
            // GetUploadApply.
            return FrmMainControl.Manager.GetConfirmZsNoticeComplete(sourceFileName, "01", "01", out lInfo);
        }
    }
}
