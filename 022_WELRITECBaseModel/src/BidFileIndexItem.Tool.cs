using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel
{
    /// <summary>
    /// The members the bid-file making tool and its step and editor plugins read on an index item.
    /// From IsOtherFile to EditorName they are those of BidFileIndexTreeItem (the same "fileItem"
    /// of BidFileIndexTree.xml under another name), the rest written from their callers.
    /// </summary>
    public partial class BidFileIndexItem
    {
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
        /// 深层复制。使用反射的方式：新对象，字段值照搬（与 Factor、Project_Base_Info 的同名方法一样），子节点列表为空。
        /// 字段值不逐个深拷贝：节点上的编辑器是窗体，深拷贝会沿整个控件树复制下去。
        /// </summary>
        public static T DeepCopyByReflect<T>(T obj)
        {
            //如果是字符串或值类型则直接返回
            if (obj is string || obj.GetType().IsValueType) return obj;

            object retval = Activator.CreateInstance(obj.GetType());
            System.Reflection.FieldInfo[] fields = obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (System.Reflection.FieldInfo field in fields)
            {
                try
                {
                    if (field.Name == "BidFileIndexItemList")
                    {
                        continue;
                    }
                    field.SetValue(retval, field.GetValue(obj));
                }
                catch
                {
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

        /// <summary>
        /// 章节中的表格（数据表格文件）
        /// </summary>
        [XmlArray("tableList")]
        public List<TableInfo> TableList { get; set; }

        /// <summary>
        /// 文件最后修改时间（与磁盘上的文件比较，判断是否有更新的文件）
        /// </summary>
        [XmlElement("fileModifyTime")]
        public DateTime FileModifyTime { get; set; }

        /// <summary>
        /// 生成的PDF文件名（编辑目录下）
        /// </summary>
        [XmlElement("pdfFileName")]
        public string PdfFileName { get; set; }

        /// <summary>
        /// 在生成的投标文件中的起始页码
        /// </summary>
        [XmlElement("pageNumInGenerateFile")]
        public int PageNumInGenerateFile { get; set; }

        /// <summary>
        /// 是否选择了填写项
        /// </summary>
        [XmlElement("isSelectFillItem")]
        public bool IsSelectFillItem { get; set; }

        /// <summary>
        /// 章节必须填写（填写编辑器不提供“是否填写”的选择）
        /// </summary>
        [XmlElement("itemNeedFill")]
        public bool ItemNeedFill { get; set; }

        /// <summary>
        /// 无文件响应（资格条件等章节不附文件时为true，050和数据检查读取）
        /// </summary>
        [XmlElement("isNoFileResponse")]
        public bool IsNoFileResponse { get; set; }

        /// <summary>
        /// 无文件响应，050的资格章节窗体以"true"/"false"写入（即 IsNoFileResponse）
        /// </summary>
        [XmlIgnore]
        public string IsNoResponse
        {
            get { return IsNoFileResponse ? "true" : "false"; }
            set { IsNoFileResponse = value == "true"; }
        }

        /// <summary>
        /// 业绩章节各状态的名称（050的业绩章节读取，未响应时逐项写明）
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string> PerformanceStatusAndName { get; set; }

        /// <summary>
        /// 文档的XML数据文件全路径
        /// </summary>
        [XmlIgnore]
        public string XMLFileFullPath { get; set; }

        /// <summary>
        /// 操作类型：01 编制生成，02 导入
        /// </summary>
        [XmlElement("operType")]
        public string OperType { get; set; }

        /// <summary>
        /// 是否附件节点 true|false
        /// </summary>
        [XmlElement("isAttachmentFile")]
        public string IsAttachmentFile { get; set; }

        /// <summary>
        /// 本节点需要加密的文件（编辑目录中的文件名及类型）
        /// </summary>
        [XmlArray("needEncryptFileNameList")]
        public List<NeedEncryptFileInfo> NeedEncryptFileNameList { get; set; }

        /// <summary>
        /// 章节是否填写（导入）成功
        /// </summary>
        [XmlElement("isFillSuccess")]
        public bool IsFillSuccess { get; set; }

        /// <summary>
        /// 编辑器的额外编辑窗体（右侧面板）
        /// </summary>
        [XmlIgnore]
        public object ExtraEditor { get; set; }

        /// <summary>
        /// 文件页数
        /// </summary>
        [XmlElement("pageCount")]
        public int PageCount { get; set; }

        /// <summary>
        /// 文件作者（导入的文档属性中的作者）
        /// </summary>
        [XmlElement("fileAuthor")]
        public string FileAuthor { get; set; }

        /// <summary>
        /// 资质章节没有数据时使用的文件名：资质编辑器合成的PDF（无数据的章节没有FileId，PDF另取名）
        /// </summary>
        [XmlIgnore]
        public string NotHasDataFileName { get { return PdfFileName; } }

        /// <summary>
        /// 资质章节是否有数据：资质编辑器在章节有数据时给出FileId（其IsFillData），无数据时清空
        /// </summary>
        [XmlIgnore]
        public bool IsHasEQData { get { return !string.IsNullOrEmpty(FileId); } }

        /// <summary>
        /// 评审指标按文件类型过滤："01" 时商务文件只关联商务指标、技术文件只关联技术指标
        /// </summary>
        [XmlElement("evalFilterType")]
        public string EvalFilterType { get; set; }

        /// <summary>
        /// 本节点或子孙节点中文件标识为 fileId 的节点
        /// </summary>
        public BidFileIndexItem GetFileItemByFileId(string fileId)
        {
            if (FileId == fileId)
            {
                return this;
            }
            return GetAllChildBidFileIndexItem().Find(o => o.FileId == fileId);
        }

        /// <summary>
        /// 是否写有投标报价的章节（报价函、投标函），报价改动时同步到这些章节
        /// </summary>
        public bool IsBidOpeningPriceListAndOfferLetter
        {
            get
            {
                return ChapterType != null && (ChapterType.Equals("PriceFile", StringComparison.CurrentCultureIgnoreCase)
                    || ChapterType.Equals("BidOfferLetter", StringComparison.CurrentCultureIgnoreCase)
                    || ChapterType.Equals("TenderLetter", StringComparison.CurrentCultureIgnoreCase));
            }
        }

        /// <summary>
        /// 是否含报价文件的根节点
        /// </summary>
        public bool IsRootContainPrice
        {
            get { return IsRootNode && (IsBidPriceFile || GetAllChildBidFileIndexItem().Exists(o => o.IsBidPriceFile)); }
        }

        /// <summary>
        /// 是否货物分项报价表（ItemizedPriceTable）
        /// </summary>
        public bool IsGoodsPriceFile
        {
            get { return !string.IsNullOrEmpty(Type) && Type.Equals("ItemizedPriceTable", StringComparison.CurrentCultureIgnoreCase); }
        }

        /// <summary>
        /// 本节点下的所有子孙节点（先序）
        /// </summary>
        public List<BidFileIndexItem> GetAllChildBidFileIndexItem()
        {
            List<BidFileIndexItem> list = new List<BidFileIndexItem>();
            foreach (BidFileIndexItem child in BidFileIndexItemList)
            {
                list.Add(child);
                list.AddRange(child.GetAllChildBidFileIndexItem());
            }
            return list;
        }

        /// <summary>
        /// 本节点下操作类型为 operType 的子孙节点（为空时全部）
        /// </summary>
        public List<BidFileIndexItem> GetFileIndexItemsByOperType(string operType)
        {
            return GetAllChildBidFileIndexItem().FindAll(o => string.IsNullOrEmpty(operType) || o.OperType == operType);
        }

        /// <summary>
        /// item 之下的末级节点（没有子节点的节点，先序）；item 没有子节点时为它本身
        /// </summary>
        public List<BidFileIndexItem> GetLastBidFileIndexItem(BidFileIndexItem item)
        {
            List<BidFileIndexItem> list = new List<BidFileIndexItem>();
            if (item.BidFileIndexItemList.Count == 0)
            {
                list.Add(item);
            }
            foreach (BidFileIndexItem child in item.BidFileIndexItemList)
            {
                list.AddRange(GetLastBidFileIndexItem(child));
            }
            return list;
        }

        /// <summary>
        /// 本节点下有文件的子孙节点（先序），生成投标文件时依次追加
        /// </summary>
        public List<BidFileIndexItem> GetPDFFileList()
        {
            return GetAllChildBidFileIndexItem().FindAll(o => !string.IsNullOrEmpty(o.FileName));
        }

        /// <summary>
        /// 深层复制。序列化对象的方式。
        /// </summary>
        public static T Clone<T>(T obj)
        {
            T retObj = default(T);
            if (obj != null)
            {
                var xs = new XmlSerializer(typeof(T));
                MemoryStream ms = new MemoryStream();
                xs.Serialize(ms, obj);
                ms.Seek(0, SeekOrigin.Begin);
                retObj = (T)xs.Deserialize(ms);
            }
            return retObj;
        }

        /// <summary>
        /// 本节点及其子孙节点中需要加密的节点（有需要加密的文件，且文件在编辑目录中）
        /// </summary>
        public List<BidFileIndexItem> GetNeedEncryptItemList(string bidEditPath)
        {
            List<BidFileIndexItem> list = new List<BidFileIndexItem>();
            if (NeedEncryptFileNameList != null && NeedEncryptFileNameList.Exists(o => File.Exists(Path.Combine(bidEditPath, o.EncryptFileName))))
            {
                list.Add(this);
            }
            foreach (BidFileIndexItem child in BidFileIndexItemList)
            {
                list.AddRange(child.GetNeedEncryptItemList(bidEditPath));
            }
            return list;
        }
    }
}
