/*
 * Carries one bid or receipt record as plain strings: its type, operation time, archived file size
 * and download address, and the receipt file path, plus a download flag. Each string property
 * reads and writes its own private field with no checks or conversion, so unset values stay null.
 * The class is marked serializable, so its fields travel with it.
 */
using System;

namespace WELRITEC.DeliveryBidServiceV3.Model
{
    /// <summary>
    /// 投标%回执记录信息.描述:用于获取该企业提交的投标%回执信息。
    /// </summary>
    [Serializable()]
    public class BidRecordInfo
    {
        /// <summary>
        /// These private fields hold the string property values. Because the class is serializable,
        /// renaming them can change the serialized form that existing stored data relies on.
        /// </summary>
        private string receiptType;
        private string oprateTime;
        private string fileSize;
        private string downUrl;
        private string huizhiFilePath;
        /// <summary>
        /// 申请单类型.美:获取申请单的类型,两个值:申请单、回执。
        /// </summary>
        public string ReceiptType
        {
            get
            {
                return receiptType;
            }
            set
            {
                receiptType = value;
            }
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OprateTime
        {
            get
            {
                return oprateTime;
            }
            set
            {
                oprateTime = value;
            }
        }
        /// <summary>
        /// 归档投标文件大小
        /// sample:2M
        /// </summary>
        public string FileSize
        {
            get
            {
                return fileSize;
            }
            set
            {
                fileSize = value;
            }
        }
        /// <summary>
        /// 归档投标文件下载地址
        /// </summary>
        public string DownUrl
        {
            get
            {
                return downUrl;
            }
            set
            {
                downUrl = value;
            }
        }

        /// <summary>
        /// 回执文件下载地址。
        /// </summary>
        public string HuizhiFilePath
        {
            get
            {
                return huizhiFilePath;
            }
            set
            {
                huizhiFilePath = value;
            }
        }

        /// <summary>
        /// This flag is stored apart from the string fields and stays false until something sets
        /// it.
        /// </summary>
        public bool IsDownloadReceptFile { get; set; }
    }
}
