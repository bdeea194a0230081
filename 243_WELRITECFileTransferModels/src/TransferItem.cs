/*
 * Holds the state of one file transfer as plain settable properties: the display name, progress
 * and busy flag, alongside the download address, platform file name and related identifiers. No
 * logic or validation runs here, so callers set and read each value directly.
 */
using CA.Helper.Model;
using System;
namespace WELRITEC.FileTransferModels
{
    public class TransferItem
    {
        /// <summary>
        /// 展示给用户的文件名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 是否处理中
        /// </summary>
        public bool IsOnProcess { get; set; }
        /// <summary>
        /// 传输进度
        /// </summary>
        public int Progress { get; set; }
        /// <summary>
        /// 从平台下载的文件地址
        /// </summary>
        public string DownloadUrl { get; set; }
        /// <summary>
        /// 使用平台为文件赋予的名称
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 保存于数据库中显示为文件的唯一ID
        /// </summary>
        public string FileRelationId { get; set; }
        /// <summary>
        /// Comes from CA.Helper.Model, the only imported namespace used here.
        /// </summary>
        public BidEnvelop BidEnvelop { get; set; }
        /// <summary>
        /// This is a string, so no date parsing or format check happens when it is set.
        /// </summary>
        public string LastTime { get; set; }
        public string ChapterType { get; set; }
        public string StageId { get; set; }
        public string TenderNoNumber { get; set; }
        public string EditBufferPath { get; set; }
        public string EncCertId { get; set; }
        public string CaMobilePhone { get; set; }
        public string CaUserName { get; set; }
        public string CaType { get; set; }
        public string EncMethod { get; set; }
        public string BidStage { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// This is declared as object, so it accepts any value, including null, and readers must
        /// cast or convert it themselves.
        /// </summary>
        public object PackNo { get; set; }
        public string ChapterName { get; set; }
        public string PackName { get; set; }
        public string TenderNameAndCode { get; set; }
    }
}
