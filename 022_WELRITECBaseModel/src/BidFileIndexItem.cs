/*
 * Models one entry of the bid-file index: a file or chapter heading with its stored id, display
 * name, file name, location, size, type and status flags, serialized as a fileItem element.
 * Entries can nest structurally in BidFileIndexItemList, while Id and PId also link items by
 * reference. Type is compared with the FT* constants to classify an entry, the file id and file
 * name combine into a saved-file name and extension, and the size is formatted for display.
 * CopyValue copies a fixed set of shared fields from another item, and Clone builds a new item
 * through it.
 */
using Comm.Library.XML;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 定义投标文件条目结构
    /// </summary>
    [XmlType("fileItem")]
    public partial class BidFileIndexItem
    {
        //对应的xml根节点
        /// <summary>
        /// 索引文件 fileItem 的根节点名称
        /// </summary>
        public const string BidFileIndexItemRootName = "bidFileItemList";
        /// <summary>
        /// 投标文件索引文件名
        /// </summary>
        public const string BidFileIndexFileName = "BidFileIndex.xml";

        #region fileType的值 文件类型
        /// <summary>
        /// 商务无效 投标报价资料
        /// 报价文件 报价清单文件
        /// </summary>
        public const string FTBidPrice = "BidPrice";
        /// <summary>
        /// 报价清单附件
        /// </summary>
        public const string FTBidPriceAttachment = "BidPriceAttachment";
        /// <summary>
        /// Like the other *SystemAttachment values this is a full Type string; IsSystemFile does
        /// not match it, because that check needs Type to be exactly "system".
        /// </summary>
        public const string FTBidPriceSystemAttachment = "BidPriceSystemAttachment";
        /// <summary>
        /// 工作量清单文件
        /// </summary>
        public const string FTBill = "Bill";
        /// <summary>
        /// Matched by IsBillAttachment, ignoring case.
        /// </summary>
        public const string FTBillAttachment = "BillAttachment";
        //藏在评标因素对应的章节下
        public const string FTEvalFactorsLink = "EvalFactorsLink";
        /// <summary>
        /// 工作量清单附件
        /// </summary>
        public const string FTBillSystemAttachment = "BillSystemAttachment";
        /// <summary>
        /// 商务无效文件
        /// </summary>
        public const string FTBusiness = "Business";
        /// <summary>
        /// 商务无效文件
        /// </summary>
        public const string FTBusinessSystemAttachment = "BusinessSystemAttachment";
        /// <summary>
        /// 技术无效文件
        /// </summary>
        public const string FTTechnology = "Technology";
        /// <summary>
        /// IsFTBTFile is true when Type equals this value in any letter case, e.g. "none" or
        /// "NONE".
        /// </summary>
        public const string FTBT = "None";
        #endregion

        /// <summary>
        /// Starts as an empty string rather than null, so a new item already has the empty
        /// directory value described below.
        /// </summary>
        private string filePath = "";
        /// <summary>
        /// 文件所在目录，如果为空串表示和投标索引文件在同一目录下
        /// </summary>
        [XmlElement("filePath")]
        public string FilePath
        {
            get
            {
                return filePath;
            }
            set
            {
                filePath = value;
            }
        }
        /// <summary>
        /// Stored as a double; FileSizeShowStr truncates it toward zero to a long before
        /// formatting, so 1023.9 is formatted as 1023.
        /// </summary>
        private double fileSize;
        /// <summary>
        /// 文件大小
        /// </summary>
        [XmlElement("fileSize")]
        public double FileSize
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
        /// 文件大小 保留两位小数
        /// </summary>
        public string FileSizeShowStr
        {
            get
            {
                // Zero or a negative size yields an empty string, so an item with no recorded size
                // shows nothing.
                if (fileSize <= 0)
                {
                    return "";
                }
                else
                {
                    // Formatting is left to FileUtil.GetFileSizeString; GetFileSizeStr below is a
                    // separate formatter that this property does not call.
                    return Comm.Library.SystemUtils.FileUtil.GetFileSizeString((long)fileSize);
                }
            }
        }

        /// <summary>
        /// 文件大小 保留两位小数
        /// </summary>
        public string GetFileSizeStr(double size)
        {
            // Works only on the size argument, not on the fileSize field; zero or negative input
            // returns an empty string.
            if (size <= 0)
            {
                return "";
            }

            else
            {
                // Converts to kilobytes first, and every later branch works on this value, e.g.
                // 1536 becomes 1.5.
                size /= 1024.0;
                string strSize = "";
                // Anything under one kilobyte is shown as a fixed "1KB", e.g. 500 gives 0.49 and
                // then "1KB".
                if (size < 1)
                {
                    strSize = "1KB";
                }
                else if (size < 1024)
                {
                    // Below 1024 KB the value gets two decimals and a trailing ".00" is dropped:
                    // 1536 gives "1.50KB", 2048 gives "2KB", and 1048575 rounds to "1024.00" and
                    // so gives "1024KB".
                    strSize = size.ToString("0.00");
                    if (strSize.EndsWith(".00"))
                    {
                        strSize = strSize.Substring(0, strSize.Length - 3) + "KB";
                    }
                    else { strSize += "KB"; }
                }
                else
                {
                    // From 1024 KB upward it divides again for megabytes: 3145728 gives 3072 KB
                    // and then "3MB", 1572864 gives "1.50MB". There is no larger unit, so gigabyte
                    // sizes stay in MB.
                    strSize = (size / 1024.0).ToString("0.00");
                    if (strSize.EndsWith(".00"))
                    {
                        strSize = strSize.Substring(0, strSize.Length - 3) + "MB";
                    }
                    else { strSize += "MB"; }
                }
                return strSize;
            }
        }

        private CData name;
        /// <summary>
        /// 名称.
        /// 文件类型为ChaperType时，表示章节标题的名称
        /// </summary>
        [XmlElement("name")]
        public CData Name
        {
            get
            {
                return name;
            }
            set
            {

                name = value;
            }
        }

        private CData fileName;
        /// <summary>
        /// 文件名
        /// </summary>
        [XmlElement("fileName")]
        public CData FileName
        {
            get
            {
                // Substitutes a placeholder message only when the stored name is empty and
                // chapterType is empty, i.e. a file entry with nothing imported; the field itself
                // is unchanged, so DocFileName and IsPDFFile, which read the field, never see the
                // placeholder.
                return (string.IsNullOrEmpty((string)fileName) && string.IsNullOrEmpty(chapterType)) ? new CData("未导入文件！请点击导入。") : fileName;
            }
            set
            {
                // A non-null CData whose Value is null is set to "" before cleaning, which changes
                // the very object passed in; a null value is stored as null and skips cleaning.
                if (value != null && value.Value == null) value.Value = "";
                fileName = value;
                // Invalid file-name characters are removed on each non-null assignment, including
                // during XML deserialization and CopyValue.
                if (fileName != null) fileName.Value = Comm.Library.SystemUtils.FileUtil.RemoveInvalidFileNameChars(fileName.Value);
            }
        }
        //文件Id带后缀
        public string FileNameWithExt
        {
            // If FileId already has an extension it is returned as is; otherwise the extension of
            // FileName is appended, e.g. FileId "a1b2" and FileName "report.docx" give
            // "a1b2.docx". It reads FileName through the getter, whereas DocFileName reads the raw
            // field.
            get
            {
                //1、如果是主控上传的文档文件则数据库的创建时的保存名字带文件后缀 ，2、模板里面的附件则没有文件后缀。
                if (System.IO.Path.HasExtension(FileId))
                    return FileId;
                else
                    return FileId + System.IO.Path.GetExtension((string)FileName);
            }

        }

        public string FileExtName
        {
            // Makes the same choice as FileNameWithExt but returns only the extension with its
            // dot, e.g. ".docx", and an empty string when neither FileId nor FileName has one.
            get
            {
                if (System.IO.Path.HasExtension(FileId))
                    return System.IO.Path.GetExtension(fileId);
                else
                    return System.IO.Path.GetExtension((string)FileName);
            }
        }

        private string fileId;
        /// <summary>
        /// 文件Id，保存文件时的名称(不含后缀)，相当于MD5码
        /// </summary>
        [XmlElement("fileId")]
        public string FileId
        {
            get
            {
                return fileId;
            }
            set
            {
                fileId = value;
            }
        }

        /// <summary>
        /// Kept as text, like the signature flags below; nothing in this class parses it.
        /// </summary>
        string isHaveWaterMark;
        /// <summary>
        /// 是否含有水印，默认有水印
        /// </summary>
        [XmlElement("isHaveWaterMark")]
        public string IsHaveWaterMark
        {
            get
            {
                return isHaveWaterMark;
            }
            set
            {
                isHaveWaterMark = value;
            }
        }


        string isHaveSignature;

        /// <summary>
        /// 是否含有签名 false|signature（已电子签章）| e-Signature（已电子签名）
        /// </summary>
        [XmlElement("isHaveSignature")]
        public string IsHaveSignature
        {
            get
            {
                return isHaveSignature;
            }
            set
            {
                isHaveSignature = value;
            }
        }
        string isNeedSignature;


        /// <summary>
        /// 需求签名
        /// </summary>
        [XmlElement("isNeedSignature")]
        public string IsNeedSignature
        {
            get
            {
                return isNeedSignature;
            }
            set
            {
                isNeedSignature = value;
            }
        }
        /// <summary>
        /// 获取文件名称
        /// </summary>
        [XmlElement("docFileName")]
        public string DocFileName
        {
            get
            {
                if (System.IO.Path.HasExtension(fileId))
                    return fileId;
                else
                    return fileId + System.IO.Path.GetExtension((string)fileName);
            }
        }

        /// <summary>
        /// Compared ignoring case with the FT* constants by the Is* type properties, and lowered
        /// and compared with "system" by IsSystemFile.
        /// </summary>
        string type;
        /// <summary>
        /// 文件类型：报价文件、商务无效文件、工作量清单文件。可以使用其他扩展类型
        /// </summary>
        [XmlElement("type")]
        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        /// <summary>
        /// The key that PId values refer to; nothing here enforces that sibling ids are unique.
        /// </summary>
        string id;
        /// <summary>
        /// 文件编号
        /// 目录菜单项编号
        /// 同级菜单项的ID唯一
        /// </summary>
        [XmlElement("id")]
        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }

        }

        /// <summary>
        /// Links to a parent by Id, separately from the nesting in BidFileIndexItemList; this class
        /// does not keep the two in agreement.
        /// </summary>
        string pId;
        /// <summary>
        /// 上级的文件ID
        /// </summary>
        [XmlElement("pId")]
        public string PId
        {
            get
            {
                return pId;
            }
            set
            {
                pId = value;
            }
        }

        /// <summary>
        /// An empty value marks an ordinary file entry, which is the case in which the FileName
        /// getter can return its placeholder.
        /// </summary>
        string chapterType;
        /// <summary>
        /// 章节分类：空串表示是章节中的文件区域项，
        /// OpenerReview 封标上传 开标现场记录内容 底层： 开标记录内容
        /// ECTracerBItemListId 封标上传 开标现场记录内容 底层： 专家评审
        /// EvaluateBItemListId 封标上传 开标现场记录内容 底层： 评标过程
        /// ReportBItemListId 封标上传 开标现场记录内容 底层： 评价报告
        /// 
        /// 
        /// appendix 用于附件目录
        /// </summary>
        [XmlElement("chapterType")]
        public string ChapterType
        {
            get
            {
                return chapterType;
            }
            set
            {
                chapterType = value;
            }
        }


        /// <summary>
        /// 是否根据文件名称生成菜单项，true则将文档放到章节下面，false。若无父菜单项，则生成父菜单项并放在第一个
        /// </summary>
        bool isCombine;
        /// <summary>
        /// The XML element name is capitalized, unlike the other elements, and must match exactly
        /// when reading files; CopyValue does not copy this flag.
        /// </summary>
        [XmlElement("IsCombine")]
        public bool IsCombine
        {
            get
            {
                return isCombine;
            }
            set
            {
                isCombine = value;
            }
        }

        private string biddingStatus;
        /// <summary>
        /// 文件解密状态
        /// </summary>
        [XmlElement("biddingStatus")]
        public string BiddingStatus
        {
            get
            {
                return biddingStatus;
            }
            set
            {
                biddingStatus = value;
            }
        }

        private string editStatus;
        /// <summary>
        /// 编辑状态
        /// </summary>
        [XmlElement("editStatus")]
        public string EditStatus
        {
            get
            {
                return editStatus;
            }
            set
            {
                editStatus = value;
            }
        }

        string lastTenderTime;
        /// <summary>
        /// 最后一次投标时间
        /// </summary>
        [XmlElement("lastTenderTime")]
        public string LastTenderTime
        {
            get
            {
                return lastTenderTime;
            }
            set
            {
                lastTenderTime = value;
            }
        }

        /// <summary>
        /// Interpreted only by HasEncrypt; any text other than "true" in some letter case counts as
        /// not encrypted.
        /// </summary>
        string isEncrypted;
        /// <summary>
        /// 是否加密，，true|false
        /// </summary>
        [XmlElement("isEncrypted")]
        public string IsEncrypted
        {
            get
            {
                return isEncrypted;
            }
            set
            {
                isEncrypted = value;
            }
        }
        /// <summary>
        /// Not carried over by CopyValue, unlike IsHaveSignature and IsNeedSignature.
        /// </summary>
        string signatureType;

        /// <summary>
        /// 签名类型 nothing no_sealfield  signature e-Signature
        /// </summary>
        [XmlElement("signatureType")]
        public string SignatureType
        {
            get
            {
                return signatureType;
            }
            set
            {
                signatureType = value;
            }
        }
        /// <summary>
        /// 文件是否已经加密
        /// </summary>
        /// <returns></returns>
        public bool HasEncrypt()
        {
            // Null gives false; "TRUE" gives true, while "yes" or "1" give false.
            return IsEncrypted != null && IsEncrypted.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// The XML element is named inTheLastData, not after the property, and the value is not
        /// copied by CopyValue.
        /// </summary>
        string isTheLastData = null;
        /// <summary>
        /// 是否清标文件
        /// </summary>
        [XmlElement("inTheLastData")]
        public string IsTheLastData
        {
            get
            {
                return isTheLastData;
            }
            set
            {
                isTheLastData = value;
            }
        }

        /// <summary>
        /// 是否FTBT类型文件
        /// </summary>
        public bool IsFTBTFile
        {
            get
            {
                // A null Type gives false; the Is* type checks below follow the same pattern, each
                // with its own constant.
                return Type != null && Type.Equals(FTBT, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// 是否商务文件
        /// </summary>
        public bool IsBusinessFile
        {
            get
            {
                return Type != null && Type.Equals(FTBusiness, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// 是否技术文件
        /// </summary>
        public bool IsTechnologyFile
        {
            get
            {
                return Type != null && Type.Equals(FTTechnology, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// 是否报价文件
        /// </summary>
        public bool IsBidPriceFile
        {
            get
            {
                return Type != null && Type.Equals(FTBidPrice, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// 是否报价清单附件
        /// </summary>
        public bool IsBidPriceFileAttachment
        {
            get
            {
                return Type != null && Type.Equals(FTBidPriceAttachment, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// 是否工作量清单文件
        /// </summary>
        public bool IsBill
        {
            get
            {
                return Type != null && Type.Equals(FTBill, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// 是否工作量清单附件
        /// </summary>
        public bool IsBillAttachment
        {
            get
            {
                return Type != null && Type.Equals(FTBillAttachment, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// 是否本地文件的全路径
        /// </summary>
        string fileFullPath = null;
        /// <summary>
        /// 是否本地文件的全路径
        /// </summary>
        [XmlIgnore]
        public string FileFullPath
        {
            // Marked XmlIgnore, so it lives only at run time and is never written to the index,
            // yet CopyValue still copies it.
            get
            {
                return fileFullPath;
            }
            set
            {
                fileFullPath = value;
            }
        }


        /// <summary>
        /// 系统级附件 PriceFileItem 废弃,改成AppendixStructureInfo（附件标图文件）
        /// 当前菜单项是否为系统级
        /// 值为system时表示系统级，需要进行特殊的加密，实际上是用system为用户的API进行加密
        /// </summary>
        public bool IsSystemFile
        {
            get
            {
                // Lowers Type and needs an exact match, so "System" counts, while
                // "BillSystemAttachment" and a null or empty Type do not.
                if (!string.IsNullOrEmpty(type))
                {
                    return type.ToLower() == "system";
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Child entries are written inline as nested fileItem elements, as the bid-file tree
        /// (BidFileIndexTree.xml) keeps them; a flat index has none. CopyValue and Clone do not copy
        /// them, so a clone starts with an empty list.
        /// </summary>
        [XmlElement("fileItem")]
        public List<BidFileIndexItem> BidFileIndexItemList = new List<BidFileIndexItem>();
        /// <summary>
        /// 不公开招标
        /// </summary>
        bool isNotPublicBid = false;
        /// <summary>
        /// 不公开招标
        /// </summary>
        [XmlElement("isNotPublicBid")]
        public bool IsNotPublicBid
        {
            get
            {
                return isNotPublicBid;
            }
            set
            {
                isNotPublicBid = value;
            }
        }

        /// <summary>
        /// Run-time display state only, excluded from XML and not copied by CopyValue.
        /// </summary>
        bool isShowDelPic = false;
        [XmlIgnore]
        public bool IsShowDelPic
        {
            get
            {
                return isShowDelPic;
            }
            set
            {
                isShowDelPic = value;
            }

        }

        /// <summary>
        /// 是否PDF文件
        /// </summary>
        /// <returns></returns>
        public bool IsPDFFile()
        {
            // Reads the raw field, so the getter's placeholder never makes an item look like a
            // PDF; "Spec.PDF" gives true, a name without extension gives false.
            string ext = System.IO.Path.GetExtension((string)fileName);
            if (!string.IsNullOrEmpty(ext))
            {
                return ext.Equals(".pdf", StringComparison.CurrentCultureIgnoreCase);
            }
            return false;
        }

        /// <summary>
        /// 文件类型的共有属性进行赋值
        /// </summary>
        /// <param name="oriItem"></param>
        public void CopyValue(BidFileIndexItem oriItem)
        {
            // Fields not assigned here, namely FilePath, IsCombine, SignatureType, IsTheLastData,
            // IsNotPublicBid, IsShowDelPic and the child list, keep this item's own values.
            this.BiddingStatus = oriItem.BiddingStatus;
            this.FileId = oriItem.FileId;
            this.EditStatus = oriItem.EditStatus;
            // Passes through oriItem's getter and this item's setter: a source with empty file
            // name and empty chapter type hands over the placeholder message, which then becomes
            // this item's stored name.
            this.FileName = oriItem.FileName;
            this.IsEncrypted = oriItem.IsEncrypted;
            this.LastTenderTime = oriItem.LastTenderTime;
            this.Name = oriItem.Name;
            this.Type = oriItem.Type;
            this.IsHaveWaterMark = oriItem.IsHaveWaterMark;
            this.isNeedSignature = oriItem.isNeedSignature;
            this.IsHaveSignature = oriItem.IsHaveSignature;
            this.Id = oriItem.Id;
            this.PId = oriItem.PId;
            this.ChapterType = oriItem.ChapterType;
            this.FileFullPath = oriItem.FileFullPath;
            this.FileSize = oriItem.FileSize;
            //其他属性应该另外赋值
        }
        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns></returns>
        public BidFileIndexItem Clone()
        {
            // Always builds a plain BidFileIndexItem, so cloning an AppendixStructureInfo drops
            // its PackCode, and the fields CopyValue skips start at their defaults.
            var bidFileIndexItem = new BidFileIndexItem();
            bidFileIndexItem.CopyValue(this);
            return bidFileIndexItem;

        }

    }
}
