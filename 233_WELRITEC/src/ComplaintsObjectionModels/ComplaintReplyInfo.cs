/*
 * Holds one clarification reply as a JSON data object: who replied, from which department, when,
 * what was said, its type and any attached files. Each JSON key is the camelCase form of its
 * property. Every value except the attachment list is a plain string with no parsing or checking.
 */
using WELRITEC.AttachmentModels;
using WELRITEC.ProjectService.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WELRITEC.ComplaintsObjectionModels
{
    /// <summary>
    /// 澄清回复内容
    /// </summary>
    public class ComplaintReplyInfo
    {
        /// <summary>
        /// Index and Id are separate strings, and nothing here ties one to the other or checks
        /// either for uniqueness.
        /// </summary>
        private string index;
        [JsonProperty("index")]
        public string Index { get => index; set => index = value; }
        private string id;
        [JsonProperty("id")]
        public string Id { get => id; set => id = value; }

        private string replyName;
        [JsonProperty("replyName")]
        public string ReplyName { get => replyName; set => replyName = value; }

        /// <summary>
        /// The date stays as received text, so any format or an empty value is kept unchanged.
        /// </summary>
        private string replyDate;
        [JsonProperty("replyDate")]
        public string ReplyDate { get => replyDate; set => replyDate = value; }

        private string replyDepartName;
        [JsonProperty("replyDepartName")]
        public string ReplyDepartName { get => replyDepartName; set => replyDepartName = value; }

        private string replyContent;
        [JsonProperty("replyContent")]
        public string ReplyContent { get => replyContent; set => replyContent = value; }

        private string replyType;
        [JsonProperty("replyType")]
        public string ReplyType { get => replyType; set => replyType = value; }

        /// <summary>
        /// The list has no initializer, so it is null unless the JSON supplies it or a caller sets
        /// it. Check it before iterating.
        /// </summary>
        [JsonProperty("attachmentFileList")]
        public List<AttachmentFile> AttachmentFileList
        {
            get;
            set;
        }
    }
}
