/*
 * Defines the data shapes for bid-package file items, supplier service-fee notices and supplier
 * evaluation lists, mapped to XML element names through XmlSerializer attributes, with some
 * members also given Newtonsoft JSON names. PackFeeNoticeInfo holds a list of
 * ServiceFeeNoticeResult and PackSupplierInfo a list of SupplierEvaluationResult, so each package
 * node nests its suppliers. Read-only properties compute display text or derived values, such as a
 * PDF file name or a package index, each time they are read, and keep no state of their own.
 * PackFileItemInfo also exposes constants for a root element name and an index file name.
 */
using System;
using System.Xml.Serialization;
using Comm.Library.XML;
using Newtonsoft.Json;

namespace WELRITEC.GeneralFileService.Model
{
    /// <summary>
    /// 每个标包信息对应的文件项
    /// </summary>
    [XmlType("fileItem")]
    public class PackFileItemInfo
    {
        /// <summary>
        /// 根节点名称
        /// </summary>
        public const string RootName = "PackFileItemList";
        /// <summary>
        /// 通知单附件目录Xml
        /// </summary>
        public const string NoticeFileInfoIndexFileName = "noticeFileInfoFileIndex.xml";
        /// <summary>
        /// 组文件名(中文)
        /// </summary>
        [XmlElement("name")]
        public CData Name { get; set; }

        /// <summary>
        /// 文件识别ID
        /// </summary>
        [XmlElement("fileId")]
        public String FileId { get; set; }

        /// <summary>
        /// 文件扩展名
        /// </summary>
        [XmlElement("fileExt")]
        public string FileExt { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        [XmlElement("fileName")]
        public string FileNameWithExt { get; set; }
        /// <summary>
        /// PDF文件名
        /// </summary>
        [XmlElement("fileName")]
        public string FileNameWithPDFExt
        {
            // Built from FileId on each read, not from FileNameWithExt or FileExt. XmlSerializer
            // skips get-only properties, so the shared fileName element is written from
            // FileNameWithExt only.
            get
            {
                // Example: FileId "a1b2" gives "a1b2.pdf". A null FileId concatenates as empty,
                // which gives just ".pdf".
                return FileId + ".pdf";
            }
        }

        /// <summary>
        /// 项目编码
        /// </summary>
        [XmlElement("prjId")]
        public String prjId { get; set; }

        /// <summary>
        /// 文件类型
        /// </summary>
        [XmlElement("type")]
        public string Type { get; set; }
    
        /// <summary>
        /// 标包Id
        /// 标包序号
        /// </summary>
        [XmlElement("packId")]
        public string PackId { get; set; }
        /// <summary>
        /// 标包编号
        /// </summary>
        [XmlElement("packCode")]
        public string PackCode { get; set; }
        /// <summary>
        /// 标包名称
        /// </summary>
        [XmlElement("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 纸质打印日期
        /// </summary>
        [XmlElement("sendPaperDate")]
        public string SendPaperDate { get; set; }

        /// <summary>
        /// 发送日期
        /// </summary>
        [XmlElement("sendDate")]
        public string SendDate { get; set; }

        /// <summary>
        /// 确认发送费用日期
        /// </summary>
        [XmlElement("sendFeeDate")]
        public string SendFeeDate { get; set; }

        /// <summary>
        /// 供应商ID
        /// </summary>
        [XmlElement("supplierId")]
        public string SupplierId { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        [XmlElement("supplierName")]
        public string SupplierName { get; set; }

        /// <summary>
        /// 报价总额
        /// </summary>
        [XmlElement("quotestum")]
        public string Quotestum { get; set; }

        /// <summary>
        /// 通知单内容
        /// </summary>
        [XmlElement("noticecontent")]
        public string NoticeContent { get; set; }

        /// <summary>
        /// 通知单编码
        /// </summary>
        [XmlElement("noticeCode")]
        public string NoticeCode { get; set; }

        /// <summary>
        /// 应收服务费（元）(不税率)
        /// </summary>
        [XmlElement("departReceiveFee")]
        public string DepartReceiveFee { get; set; }

        /// <summary>
        /// 应收服务费（元）
        /// </summary>
        [XmlElement("receiveFee")]
        public string ReceiveFee { get; set; }

        /// <summary>
        /// 实收服务费（元）
        /// </summary>
        [XmlElement("realFee")]
        public string RealFee { get; set; }


    }

    /// <summary>
    /// 供应商服务费实体
    /// </summary>
    [XmlType("packSupplier")]
    public class PackFeeNoticeInfo
    {
        /// <summary>
        /// 标包ID
        /// </summary>
        [XmlElement("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 标包编号
        /// </summary>
        [XmlElement("packCode")]
        public string PackCode { get; set; }

        /// <summary>
        /// 标包名称
        /// </summary>
        [XmlElement("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 是否确认费用
        /// </summary>
        [XmlElement("isFeeSend")]
        public string IsFeeSend { get; set; }

        /// <summary>
        /// 纸质打印日期
        /// </summary>
        [XmlElement("sendPaperDate")]
        public string SendPaperDate { get; set; }

        /// <summary>
        /// 发送日期
        /// </summary>
        [XmlElement("sendDate")]
        public string SendDate { get; set; }

        /// <summary>
        /// 确认发送费用日期
        /// </summary>
        [XmlElement("sendFeeDate")]
        public string SendFeeDate { get; set; }

        /// <summary>
        /// 供应商信息列表
        /// </summary>
        [XmlElement("serviceFeeInfoList")]
        [JsonProperty("serviceFeeInfoList")]
        public System.Collections.Generic.List<ServiceFeeNoticeResult> ServiceFeeNoticeResultList { get; set; }

        /// <summary>
        /// 采购内容
        /// </summary>
        [XmlElement("purContent")]
        public string PurContent { get; set; }

    }

    /// <summary>
    /// 供应商服务费实体
    /// </summary>
    [XmlType("serviceFeeNoticeResult")]
    public class ServiceFeeNoticeResult
    {
        /// <summary>
        /// 供应商ID
        /// </summary>
        [XmlElement("supplierId")]
        [JsonProperty("supplierId")]
        public string SupplierId { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        [XmlElement("supplierName")]
        [JsonProperty("supplierName")]
        public string SupplierName { get; set; }

        /// <summary>
        /// 投标人类型
        /// </summary>
        [XmlElement("allyStatus")]
        [JsonProperty("allyStatus")]
        public string ApplyType { get; set; }
        /// <summary>
        /// Turns the ApplyType code into a display label. Note that the code comes from the
        /// allyStatus element and JSON key, not from one named applyType.
        /// </summary>
        public string ApplyTypeStr
        {
            // Recomputed on every read, so changing ApplyType changes the label immediately.
            get
            {
                // String == compares exactly, so only "00" matches here, not "0" or " 00". A null
                // code, or any code other than the two handled, falls through to the empty string.
                if (ApplyType == "00")
                {
                    // Label for code "00", meaning an independent bidder.
                    return "独立投标人";
                }
                else if (ApplyType == "01")
                {
                    // Label for code "01", meaning a consortium.
                    return "联合体";
                }
                else return "";
            }
        }

        /// <summary>
        /// 报价总额
        /// </summary>
        [XmlElement("quotestum")]
        [JsonProperty("quotestum")]
        public string Quotestum { get; set; }

        /// <summary>
        /// 通知单内容
        /// </summary>
        [XmlElement("noticecontent")]
        [JsonProperty("noticecontent")]
        public string NoticeContent { get; set; }

        /// <summary>
        /// 通知单编码
        /// </summary>
        [XmlElement("noticeCode")]
        [JsonProperty("noticeCode")]
        public string NoticeCode { get; set; }

        /// <summary>
        /// 服务费收费方式
        /// </summary>
        [XmlElement("receiveFeeType")]
        [JsonProperty("receiveFeeType")]
        public string ReceiveFeeType { get; set; }

        /// <summary>
        /// 应收服务费（元）(不税率)
        /// </summary>
        [XmlElement("departReceiveFee")]
        [JsonProperty("departReceiveFee")]
        public string DepartReceiveFee { get; set; }

        /// <summary>
        /// 应收服务费（元）
        /// </summary>
        [XmlElement("receiveFee")]
        [JsonProperty("receiveFee")]
        public string ReceiveFee { get; set; }

        /// <summary>
        /// 实收服务费（元）
        /// </summary>
        [XmlElement("realFee")]
        [JsonProperty("realFee")]
        public string RealFee { get; set; }

        /// <summary>
        /// 开票类型/发票类型
        /// </summary>
        [XmlElement("invoiceType")]
        [JsonProperty("invoiceType")]
        public string InvoiceType { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        [XmlElement("sortNo")]
        [JsonProperty("sortNo")]
        public string SortNo { get; set; }

        /// <summary>
        /// 是否确认签字（00未签字、01已签字）
        /// </summary>
        [XmlElement("isSign")]
        [JsonProperty("isSign")]
        public string IsSign { get; set; }

        /// <summary>
        /// 是否其他公司支付服务费(00是、01否)
        /// </summary>
        [XmlElement("isBidCompanyDirectPayFee")]
        [JsonProperty("isBidCompanyDirectPayFee")]
        public string IsBidCompanyDirectPayFee { get; set; }

        /// <summary>
        /// 其他公司名称
        /// </summary>
        [XmlElement("payFeeCompanyForBidCompany")]
        [JsonProperty("payFeeCompanyForBidCompany")]
        public string PayFeeCompanyForBidCompany { get; set; }

        /// <summary>
        /// 服务费说明
        /// </summary>
        [XmlElement("payFeeCaption")]
        [JsonProperty("payFeeCaption")]
        public string PayFeeCaption { get; set; }

        /// <summary>
        /// 签字信息
        /// </summary>
        public string SignInfo
        {
            // A fixed label with no backing field. It reads neither IsSign nor any other member.
            get
            {
                // Always returns "查看" (view), whatever the signing state.
                return "查看";
            }
        }

        /// <summary>
        /// 是否退回
        /// </summary>
        [XmlElement("isBack")]
        [JsonProperty("isBack")]
        public string IsBack { get; set; }

        /// <summary>
        /// Turns the IsBack code into a yes/no label: "00" gives "否" (no), "01" gives "是" (yes),
        /// and null or any other value gives an empty string.
        /// </summary>
        public string IsBackStr
        {
            // Evaluated on each read with no caching.
            get
            {
                // An exact match is required, so a code such as "1" yields an empty string rather
                // than "是".
                if (IsBack == "00") return "否";
                else if (IsBack == "01") return "是";
                else return "";
            }
        }
    }


    /// <summary>
    /// 标包供应商对象
    /// </summary>
    [XmlType("packSupplier")]
    public class PackSupplierInfo
    {
        /// <summary>
        /// 标包ID
        /// </summary>
        [XmlElement("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 标包编号
        /// </summary>
        [XmlElement("packCode")]
        public string PackCode { get; set; }

        /// <summary>
        /// 标包名称
        /// </summary>
        [XmlElement("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 标包顺序号
        /// </summary>
        [XmlElement("packNumber")]
        public string PackNumber { get; set; }

        /// <summary>
        /// 供应商信息列表
        /// </summary>
        [XmlElement("supplierInfoList")]
        [JsonProperty("supplierInfoList")]
        public System.Collections.Generic.List<SupplierEvaluationResult> SupplierInfoList { get; set; }

        /// <summary>
        /// 采购内容
        /// </summary>
        [XmlElement("purContent")]
        public string PurContent { get; set; }

        /// <summary>
        /// XmlIgnore keeps this derived index out of the XML, so PackNumber stays the only
        /// serialized source.
        /// </summary>
        [XmlIgnore]
        public int PackIndex
        {
            // A null or empty PackNumber is treated as package 1.
            get
            {
                //标包索引
                if (!string.IsNullOrEmpty(PackNumber))
                {
                    // int.Parse accepts surrounding whitespace, so " 3 " gives 3. A non-numeric
                    // value such as "A1", a whitespace-only string, or a number beyond the int
                    // range throws instead of falling back to 1.
                    return int.Parse(PackNumber);
                }
                else
                    return 1;
            }
        }
    }
}
