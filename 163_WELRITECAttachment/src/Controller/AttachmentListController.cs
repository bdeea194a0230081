using WELRITEC.AttachmentModels;
using System.Collections.Generic;

namespace WELRITEC.Attachment.Controller
{
    public class  AttachmentStatuss
    {
        public enum AttachmentStatus
        {
            Unknown,
            Modify,
            Delete,
            Read,
            // The names 109's registration gives a platform attachment (Normal) and one the bidder
            // adds (Add).
            Normal = Unknown,
            Add = Modify,
            // The name the opening tool's sign-in record gives an attachment shown for download only.
            Xiazai = Read
        }
    }

    public class AttachmentListController
    {

        /// <summary>
        /// Both lists are static, so every controller instance and every caller shares one set of
        /// attachments.
        /// </summary>
        static AttachmentListController()
        {
            AttachmentFilesString = new List<string>();
            AttachmentFiles = new List<AttachmentFile>();
        }
        public static List<AttachmentFile> AttachmentFiles {
            get;
            set;
        }

        public static List<string> AttachmentFilesString
        {
            get;
            set;
        }

        /// <summary>
        /// The two lists are kept index-aligned: entry i of AttachmentFilesString is the
        /// FullFileName of entry i of AttachmentFiles.
        /// </summary>
        public void Add(AttachmentFile attachmentFile)
        {
            AttachmentFiles.Add(attachmentFile);
            AttachmentFilesString.Add(attachmentFile.FullFileName);
        }

        /// <summary>
        /// Removes the same index from both lists to keep them aligned; an index out of range
        /// throws.
        /// </summary>
        public void RemoveAt(int v)
        {
            AttachmentFiles.RemoveAt(v);
            AttachmentFilesString.RemoveAt(v);
        }


    }
}
