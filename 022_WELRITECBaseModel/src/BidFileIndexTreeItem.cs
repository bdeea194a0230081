/*
 * Describes one node of the bid file index tree, which XmlSerializer writes as a fileItem element
 * with its child nodes nested as further fileItem elements. Each node carries a stored file name
 * and id, a Type string compared with the FT file-type constants to classify it, status strings,
 * and a few runtime-only members marked XmlIgnore. Derived properties build display text and file
 * names from fileId and fileName. Copying comes in three forms that keep different amounts:
 * CopyValue and the instance Clone copy a fixed subset, Clone<T> round-trips through XML, and
 * DeepCopyByReflect copies fields recursively.
 */
using Comm.Library.XML;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Comm.Library.SystemUtils;
using System.IO;
using System.Reflection;


namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 标书文件item
    /// </summary>
    [Serializable]
    [XmlType("fileItem")]
    public class BidFileIndexTreeItem
    {
        /// <summary>
        /// 标书文件vector节点
        /// </summary>
        public const string BidFileIndexItemRootName = "bidFileItemList";

        /// <summary>
        /// 标书文件索引文件
        /// </summary>
        public const string BidFileIndexFileName = "BidFileIndex.xml";

        /// <summary>
        /// 标书文件树索引文件
        /// </summary>
        public const string BidFileIndexTreeFileName = "BidFileIndexTree.xml";

        #region 文件类型

        /// <summary>
        /// 报价文件
        /// </summary>
        public const String FTBidPrice = "BidPrice";

        /// <summary>
        /// 报价附件
        /// </summary>
        public const String FTBidPriceAttachment = "BidPriceAttachment";

        /// <summary>
        /// 报价附件（自定义列的系统附件）
        /// </summary>
        public const String FTBidPriceSystemAttachment = "BidPriceSystemAttachment";

        /// <summary>
        /// 清单文件
        /// </summary>
        public const String FTBill = "Bill";

        /// <summary>
        /// 清单附件
        /// </summary>
        public const String FTBillAttachment = "BillAttachment";

        /// <summary>
        /// 清单附件（自定义列的系统附件）
        /// </summary>
        public const String FTBillSystemAttachment = "BillSystemAttachment";

        /// <summary>
        /// 计算公式评分因素
        /// </summary>
        public const string FTEvalFactorsLink = "EvalFactorsLink";

        /// <summary>
        /// 商务标
        /// </summary>
        public const String FTBusiness = "Business";

        /// <summary>
        /// 商务附件
        /// </summary>
        public const String FTBusinessAttachment = "BusinessAttachment";

        /// <summary>
        /// 商务附件（自定义列的系统附件）
        /// </summary>
        public const String FTBusinessSystemAttachment = "BusinessSystemAttachment";

        /// <summary>
        /// 技术标
        /// </summary>
        public const String FTTechnology = "Technology";

        /// <summary>
        /// 技术附件
        /// </summary>
        public const String FTTechnologyAttachment = "TechnologyAttachment";

        /// <summary>
        /// 不需要打包上传的文件
        /// </summary>
        public const String FTBT = "None";

        #endregion

        /// <summary>
        /// 文件大小
        /// </summary>
        private double fileSize;

        /// <summary>
        /// 文件大小
        /// </summary>
        [XmlElement("fileSize")]
        public double FileSize
        {
            get { return fileSize; }
            set { fileSize = value; }
        }

        /// <summary>
        /// 显示的文件大小字符串（文件未导入时显示为空）
        /// </summary>
        public string FileSizeShowStr
        {
            get
            {
                // Unset or zero sizes show as empty text; a positive size is truncated to whole
                // bytes before formatting.
                if (fileSize <= 0)
                    return "";

                return FileUtil.GetFileSizeString((long)fileSize);
            }
        }

        /// <summary>
        /// 获取文件大小显示字符串
        /// </summary>
        /// <param name="size">根据文件大小，返回转换后的带单位的字符串</param>
        /// <returns></returns>
        public string GetFileSizeStr(double size)
        {
            // Formats a byte count independently of fileSize: under 1 KB shows 1KB, under 1024 KB
            // shows kilobytes, and anything larger shows megabytes, with a trailing .00 trimmed.
            // For example 512 gives 1KB, 2048 gives 2KB, 1536 gives 1.50KB and 3145728 gives 3MB;
            // sizes of a gigabyte or more stay in MB, so 2147483648 gives 2048MB.
            if (size <= 0)
                return "";

            size = size / 1024;
            string showStr = "";
            if (size < 1)
            {
                showStr = "1KB";
            }
            else if (size < 1024)
            {
                showStr = size.ToString("0.00");
                // ToString("0.00") follows the current culture, so this trim only matches where
                // the decimal separator is a period.
                if (showStr.EndsWith(".00"))
                {
                    showStr = showStr.Substring(0, showStr.Length - 3) + "KB";
                }
                else
                {
                    showStr = showStr + "KB";
                }
            }
            else
            {
                showStr = (size / 1024).ToString("0.00");
                if (showStr.EndsWith(".00"))
                {
                    showStr = showStr.Substring(0, showStr.Length - 3) + "MB";
                }
                else
                {
                    showStr = showStr + "MB";
                }
            }

            return showStr;
        }

        private CData name;
        [XmlElement("name")]
        public CData Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 系统文件名不为空，那么这个值会被系统自动赋值，不用程序员关心。
        /// 如果这个值为空，表示用户还没有导入任何文件。
        /// </summary>
        private CData fileName;
        /// <summary>
        /// 系统文件名不为空，那么这个值会被系统自动赋值，不用程序员关心。
        /// 如果这个值为空，表示用户还没有导入任何文件。
        /// </summary>
        [XmlElement("fileName")]
        public CData FileName
        {
            get
            {
                // The placeholder is returned only when both the stored name and the chapter type
                // are empty, so a node with a chapter type reports its empty name as is; the
                // placeholder is created per call and never stored.
                if (string.IsNullOrEmpty((string)this.fileName) && string.IsNullOrEmpty(this.chapterType))
                {
                    return new CData("未导入文件！请点击导入。");
                }
                return this.fileName;
            }
            set
            {
                // The incoming value must not be null, since its Value is read at once; a null
                // Value becomes an empty string so the character filter below always receives a
                // string.
                if (value.Value == null)
                {
                    value.Value = "";
                }
                this.fileName = value;
                // Characters not allowed in file names are stripped on every assignment, including
                // during XML deserialization, so the stored name can differ from what was
                // assigned.
                this.fileName.Value = FileUtil.RemoveInvalidFileNameChars(fileName.Value);
            }
        }

        public string FileNameWithExt
        {
            get
            {
                // If FileId already has an extension it is used as is; otherwise the extension of
                // FileName is appended, so fileId abc with name price.xlsx gives abc.xlsx. This
                // reads through the FileName getter, while DocFileName reads the stored fields.
                if (Path.HasExtension(FileId))
                    return FileId;

                return FileId + Path.GetExtension((string)FileName);
            }
        }

        public string FileExtName
        {
            get
            {
                //兼容以前复制bug
                if (Path.HasExtension(this.fileId))
                {
                    return Path.GetExtension(this.fileId);
                }
                return Path.GetExtension((string)FileName);
            }
        }


        private string fileId;
        [XmlElement("fileId")]
        public string FileId
        {
            get { return fileId; }
            set { fileId = value; }
        }


        private string isHaveWaterMark;
        [XmlElement("isHaveWaterMark")]
        public string IsHaveWaterMark
        {
            get { return isHaveWaterMark; }
            set { isHaveWaterMark = value; }
        }


        private string isHaveSignature;
        [XmlElement("isHaveSignature")]
        public string IsHaveSignature
        {
            get { return isHaveSignature; }
            set { isHaveSignature = value; }
        }

        private string isNeedSignature;
        [XmlElement("isNeedSignature")]
        public string IsNeedSignature
        {
            get { return isNeedSignature; }
            set { isNeedSignature = value; }
        }

        [XmlElement("docFileName")]
        public string DocFileName
        {
            get
            {
                // Same rule as FileNameWithExt, but built from the fields, so the FileName
                // getter's placeholder text is never involved.
                if (Path.HasExtension(fileId))
                    return fileId;

                return fileId + Path.GetExtension((string)fileName);
            }
        }


        private string type;
        [XmlElement("type")]
        public string Type
        {
            get { return type; }
            set { type = value; }
        }


        private string id;
        [XmlElement("id")]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }


        private string pId;
        [XmlElement("pId")]
        public string PId
        {
            get { return pId; }
            set { pId = value; }
        }


        private string chapterType;
        [XmlElement("chapterType")]
        public string ChapterType
        {
            get { return chapterType; }
            set { chapterType = value; }
        }


        private bool isCombine;
        [XmlElement("IsCombine")]
        public bool IsCombine
        {
            get { return isCombine; }
            set { isCombine = value; }
        }

        //投标状态（便于检查）
        private string biddingStatus;
        [XmlElement("biddingStatus")]
        public string BiddingStatus
        {
            get { return biddingStatus; }
            set { biddingStatus = value; }
        }

        //编辑状态（便于检查）
        private string editStatus;
        [XmlElement("editStatus")]
        public string EditStatus
        {
            get { return editStatus; }
            set { editStatus = value; }
        }

        private string filePath = "";
        [XmlElement("filePath")]
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        /// <summary>
        /// 是否是FTBT文件（不需要打包上传的文件）
        /// </summary>
        public bool IsFTBTFile
        {
            get
            {
                // Like the other Type checks below, the comparison ignores case, so none and NONE
                // both match FTBT; a null Type makes every such check false.
                return Type != null && Type.Equals(FTBT, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// 是否是商务文件
        /// </summary>
        public bool IsBusinessFile
        {
            get
            {
                return Type != null && Type.Equals(FTBusiness, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// 是否是技术文件
        /// </summary>
        public bool IsTechnologyFile
        {
            get
            {
                return Type != null && Type.Equals(FTTechnology, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// 是否是报价文件
        /// </summary>
        public bool IsBidPriceFile
        {
            get
            {
                return Type != null && Type.Equals(FTBidPrice, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// 是否是报价附件
        /// </summary>
        public bool IsBidPriceFileAttachment
        {
            get
            {
                return Type != null && Type.Equals(FTBidPriceAttachment, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// 是否是清单文件
        /// </summary>
        public bool IsBill
        {
            get
            {
                return Type != null && Type.Equals(FTBill, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// 是否是清单附件
        /// </summary>
        public bool IsBillAttachment
        {
            get
            {
                return Type != null && Type.Equals(FTBillAttachment, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        private string lastTenderTime;
        [XmlElement("lastTenderTime")]
        public string LastTenderTime
        {
            get { return lastTenderTime; }
            set { lastTenderTime = value; }
        }

        private string isEncrypted;
        [XmlElement("isEncrypted")]
        public string IsEncrypted
        {
            get { return isEncrypted; }
            set { isEncrypted = value; }
        }

        private string signatureType;
        [XmlElement("signatureType")]
        public string SignatureType
        {
            get { return signatureType; }
            set { signatureType = value; }
        }

        /// <summary>
        /// 是否加密了，是返回true
        /// </summary>
        /// <returns></returns>
        public bool HasEncrypt()
        {
            // Only the text true in any letter case counts; null, an empty string, 1 or yes all
            // give false.
            return IsEncrypted != null
                && IsEncrypted.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Child nodes are written directly inside this node as repeated fileItem elements, with no
        /// wrapping list element; the list starts empty for a newly created node.
        /// </summary>
        [XmlElement("fileItem")]
        public List<BidFileIndexTreeItem> BidFileIndexTreeItemList = new List<BidFileIndexTreeItem>();

        private string fileFullPath;
        /// <summary>
        /// FileFullPath, IsShowDelPic and Editor are XmlIgnore, so they are lost on save, on load
        /// and in Clone&lt;T&gt;.
        /// </summary>
        [XmlIgnore]
        public string FileFullPath
        {
            get { return fileFullPath; }
            set { fileFullPath = value; }
        }

        /// <summary>
        /// 判断是否为系统文件
        /// </summary>
        public bool IsSystemFile
        {
            get
            {
                // Ignores case, so System and SYSTEM also mark a system file; a null or empty type
                // gives false.
                if (!string.IsNullOrEmpty(type)) return type.ToLower() == "system"; return false;
            }
        }

        private bool isShowDelPic = false;
        [XmlIgnore]
        public bool IsShowDelPic
        {
            get { return isShowDelPic; }
            set { isShowDelPic = value; }
        }

        /// <summary>
        /// 是否是PDF文件
        /// </summary>
        /// <returns></returns>
        public bool IsPDFFile()
        {
            string fileExt = Path.GetExtension((string)this.fileName);
            // Checks the stored name, not FileId, so a node whose fileId ends in .pdf but whose
            // name has another extension is not reported as PDF.
            if (!string.IsNullOrEmpty(fileExt) && fileExt.Equals(".pdf", StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 复制一部分属性值
        /// </summary>
        /// <param name="oriItem"></param>
        public void CopyValue(BidFileIndexTreeItem oriItem)
        {
            // Id, PId, ChapterType, FilePath, FileSize, SignatureType, the child list and the
            // boolean flags are not copied, so the target keeps its own values for them.
            this.BiddingStatus = oriItem.BiddingStatus;
            this.FileId = oriItem.FileId;
            this.EditStatus = oriItem.EditStatus;
            // The stored field is copied directly, so the getter's placeholder text is never
            // stored and a null name stays null. Both items end up holding the same CData
            // instance.
            this.fileName = oriItem.fileName;
            this.IsEncrypted = oriItem.IsEncrypted;
            this.LastTenderTime = oriItem.LastTenderTime;
            this.Name = oriItem.Name;
            this.Type = oriItem.Type;
            this.IsHaveWaterMark = oriItem.IsHaveWaterMark;
            this.isNeedSignature = oriItem.isNeedSignature;
            this.IsHaveSignature = oriItem.IsHaveSignature;
        }

        public BidFileIndexTreeItem Clone()
        {
            // The new node receives only the subset copied by CopyValue; its ChapterType stays
            // null, so when its name is empty its FileName getter returns the placeholder text.
            BidFileIndexTreeItem newItem = new BidFileIndexTreeItem();
            newItem.CopyValue(this);
            return newItem;
        }

        private bool isOtherFile;

        /// <summary>
        /// 是否是其他文件
        /// </summary>
        [XmlElement("IsOtherFile")]
        public bool IsOtherFile
        {
            get { return isOtherFile; }
            set { isOtherFile = value; }
        }

        private bool isRootNode;
        /// <summary>
        /// 是否是清单，文件的根节点
        /// </summary>
        [XmlElement("isRootNode")]
        public bool IsRootNode
        {
            get { return isRootNode; }
            set { isRootNode = value; }
        }

        private bool isGeneratePDF;
        /// <summary>
        /// 是否是生成pdf格式的节点
        /// </summary>
        [XmlElement("isGeneratePDF")]
        public bool IsGeneratePDF
        {
            get { return isGeneratePDF; }
            set { isGeneratePDF = value; }
        }


        private Object editor;
        /// <summary>
        /// 记录创建此节点的编辑器
        /// </summary>
        [XmlIgnore]
        public Object Editor
        {
            get { return editor; }
            set { editor = value; }
        }

        /// <summary>
        /// IsFillOut, IsChangeData, IsQualificationGenerating and EditorName carry no XML
        /// attributes, so XmlSerializer still writes them, under their property names.
        /// </summary>
        private bool isFillOut = false;
        /// <summary>
        /// 当前清单节点是否被打开处理过
        /// </summary>
        public bool IsFillOut
        {
            get { return isFillOut; }
            set { isFillOut = value; }
        }

        private bool isChangeData = false;
        /// <summary>
        /// 当前清单节点数据是否被改变
        /// </summary>
        public bool IsChangeData
        {
            get { return isChangeData; }
            set { isChangeData = value; }
        }

        private bool isComplete = false;
        /// <summary>
        /// 当前清单节点是否编制完成
        /// </summary>
        [XmlElement("isComplete")]
        public bool IsComplete
        {
            get { return isComplete; }
            set { isComplete = value; }
        }

        private string isNeedMerge;
        /// <summary>
        /// 是否需要汇总
        /// </summary>
        [XmlElement("isNeedMerge")]
        public string IsNeedMerge
        {
            get { return isNeedMerge; }
            set { isNeedMerge = value; }
        }

        /// <summary>
        /// 深层复制。序列化对象的方式。
        /// 这种方式要求泛式对象是 被序列化对象。
        /// </summary>
        public static T Clone<T>(T obj)
        {
            T retObj = default(T);
            if (obj != null)
            {
                // Only what XmlSerializer writes survives, meaning public read/write members, so
                // XmlIgnore members such as Editor and FileFullPath come back at their defaults; T
                // needs a public parameterless constructor, and a null obj returns default(T)
                // without serializing.
                var xs = new XmlSerializer(typeof(T));

                MemoryStream ms = new MemoryStream();
                xs.Serialize(ms, obj);
                // Serialize leaves the position at the end of the stream, where Deserialize would
                // find no data, so the stream is rewound first.
                ms.Seek(0, SeekOrigin.Begin);
                retObj = (T)xs.Deserialize(ms);
            }
            return retObj;
        }

        /// <summary>
        /// 深层复制。使用反射的方式。
        /// </summary>
        public static T DeepCopyByReflect<T>(T obj)
        {
            //如果是字符串或值类型则直接返回
            if (obj is string || obj.GetType().IsValueType) return obj;

            // Arrays have no parameterless constructor, so they are copied element by element.
            Array array = obj as Array;
            // Only one-dimensional arrays have their elements copied recursively; arrays of higher
            // rank keep the element references from the shallow Clone, and an element whose copy
            // fails keeps its shallow reference.
            if (array != null)
            {
                Array arrayCopy = (Array)array.Clone();
                if (arrayCopy.Rank == 1)
                {
                    for (int i = arrayCopy.GetLowerBound(0); i <= arrayCopy.GetUpperBound(0); i++)
                    {
                        object item = arrayCopy.GetValue(i);
                        if (item != null)
                        {
                            try { arrayCopy.SetValue(DeepCopyByReflect<object>(item), i); } catch { }
                        }
                    }
                }
                return (T)(object)arrayCopy;
            }

            // The runtime type needs a parameterless constructor, and a failure here reaches the
            // caller because this line is outside any try. The top-level obj must not be null,
            // since GetType is called on it above.
            object retval = Activator.CreateInstance(obj.GetType());
            // Static and non-public fields are included: setting a static field replaces the value
            // shared by all instances with a copy, and const fields cannot be set, so both
            // attempts on them fail without effect.
            System.Reflection.FieldInfo[] fields = obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (System.Reflection.FieldInfo field in fields)
            {
                try
                {
                    // A field with exactly this name keeps whatever value the new instance's
                    // constructor gave it.
                    if (field.Name == "BidFileIndexItemList")
                    {
                        continue;
                    }
                    // A field that cannot be copied keeps the original's value in the copy. A null
                    // field value throws in the recursive GetType call and so stays null. The
                    // object graph must not contain cycles, because the recursion keeps no record
                    // of objects already visited.
                    field.SetValue(retval, DeepCopyByReflect<object>(field.GetValue(obj)));
                }
                catch
                {
                    try { field.SetValue(retval, field.GetValue(obj)); } catch { }
                }
            }
            return (T)retval;
        }

        /// <summary>
        /// 正在生成的qualification
        /// </summary>
        private string isQualificationGenerating;

        /// <summary>
        /// 正在生成的qualification
        /// </summary>
        public string IsQualificationGenerating
        {
            get { return isQualificationGenerating; }
            set { isQualificationGenerating = value; }
        }

        private string editorName;
        /// <summary>
        /// 记录创建此节点的编辑器名;可以用于显示文件是在哪个部分生成的
        /// </summary>
        public string EditorName
        {
            get { return editorName; }
            set { editorName = value; }
        }
    }
}
