/*
 * Fallback file type that does nothing: AddNewDataItems leaves items unchanged, and both upload
 * apply and confirmation return false with empty out strings.
 */
namespace WELRITEC.GeneralFileMaker.BusinessLogic.FileType
{
    using WELRITEC.BaseModel.DataItems;

    public class FileTypeDefalut : FileTypeSuper
    {
        public override void AddNewDataItems(DataItemList dataItemList)
        {
        }

        public override bool GetUploadApply(out string fileRelationId, out string lInfo)
        {
            fileRelationId = string.Empty;
            lInfo = string.Empty;
            return false;
        }

        public override bool GetConfirmBulletinComplete(string sourceFileName, out string lInfo)
        {
            lInfo = string.Empty;
            return false;
        }
    }
}
