using System.IO;
using WELRITEC.AttachmentModels;
using WELRITEC.ComplaintsObjectionModels;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ComplaintsObjection.Views.ComplaintForCandidate
{
    /// <summary>
    /// 候选人异议表（CtrlSubmitComplaintForCandidate）填好后的提交窗口：表中内容与附件填入 FrmPutComplaint，
    /// 提交时问题类型用表中选的（objectionType，YiYiType 的编码），其余同 FrmPutComplaint（异议书、附件打包上传、确认提交，
    /// 成功后 UploadOver）。
    /// </summary>
    public class FrmPutComplaintForCandidate : FrmPutComplaint
    {
        public FrmPutComplaintForCandidate(TenderProjectPacks tenderProjectPacks, string objectionType)
            : base(tenderProjectPacks)
        {
            ObjectionTypeKey = objectionType;
        }

        public new void Init(ComplaintsObjectionInfo complaintsObjectionInfo)
        {
            base.Init(complaintsObjectionInfo);
            foreach (AttachmentFile file in complaintsObjectionInfo.AttachmentFileList)
            {
                if (!string.IsNullOrEmpty(file.FullFileName) && File.Exists(file.FullFileName))
                {
                    AddAttachment(file.FullFileName, Path.GetFileName(file.Name));
                }
            }
        }
    }
}
