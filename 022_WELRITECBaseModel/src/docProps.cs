/*
 * Holds the properties kept with a bid document under a docProps XML root: its own GUID and the
 * GUID of the whole bid file, project and section codes, template name and MD5, client version,
 * stage, bill and platform types, and flags for packing, templates, encryption and tender changes.
 * It is a plain data holder with no checks. Each string with a backing field starts as an empty
 * string or a fixed default rather than null, while the three string auto-properties at the end
 * start null. The constructor gives each new instance a fresh GUID.
 */
using System;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel
{
    [XmlType("File")]
    [XmlRootAttribute("docProps")]
    public class DocProps
    {
        /// <summary>
        /// The empty initial value never survives construction, since the constructor replaces it
        /// at once.
        /// </summary>
        string guid = "";
        /// <summary>
        /// 文档唯一ID
        /// </summary>
        [XmlElement("guid")]
        public string Guid
        {
            get
            {
                return guid;
            }
            set
            {
                guid = value;
            }
        }

        string bidFileGuid = "";
        /// <summary>
        /// 投标文件唯一ID（投标包、构件中的word文档由主控客户端云端生成）
        /// 因为一个业务数据包里可能有多个业务构件文件（可以理解成文档），需要同步各文件之间的联系
        /// 如果想把完整的投标文件提出来就可以操作，比如对完整的投标文件签名
        /// </summary>
        [XmlElement("bidFileGuid")]
        public string BidFileGuid
        {
            get
            {
                return bidFileGuid;
            }
            set
            {
                bidFileGuid = value;
            }
        }

        /// <summary>
        /// A real bool, unlike IsPack and IsTemplate below, which keep their flags as text.
        /// </summary>
        bool urlStart = false;
        /// <summary>
        /// 是否显示链接(我们的投标构件不需要链接，初始值为false)
        /// </summary>
        [XmlElement("urlStart")]
        public bool UrlStart
        {
            get
            {
                return urlStart;
            }
            set
            {
                urlStart = value;
            }
        }

        string prjCode = "";
        /// <summary>
        /// SaleDocProps中TenderInfo/ProjectGuid
        /// </summary>
        [XmlElement("prjCode")]
        public string PrjCode
        {
            get
            {
                return prjCode;
            }
            set
            {
                prjCode = value;
            }
        }

        string packCode = "";
        /// <summary>
        /// SaleDocProps中TenderInfo/TenderSectionCode
        /// </summary>
        [XmlElement("packCode")]
        public string PackCode
        {
            get
            {
                return packCode;
            }
            set
            {
                packCode = value;
            }
        }

        string template = "";
        /// <summary>
        /// 数据包所依据的模板名称
        /// </summary>
        [XmlElement("template")]
        public string Template
        {
            get
            {
                return template;
            }
            set
            {
                template = value;
            }
        }

        string templateMd5 = "";
        /// <summary>
        /// 数据包所依据的模板的MD5码
        /// </summary>
        [XmlElement("templateMd5")]
        public string TemplateMD5
        {
            get
            {
                return templateMd5;
            }
            set
            {
                templateMd5 = value;
            }
        }

        string appVersion = "";
        /// <summary>
        /// 客户端版本
        /// </summary>
        [XmlElement("appVersion")]
        public string AppVersion
        {
            get
            {
                return appVersion;
            }
            set
            {
                appVersion = value;
            }
        }

        string stageType = "";
        /// <summary>
        /// 项目阶段
        /// </summary>
        [XmlElement("stageType")]
        public string StageType
        {
            get
            {
                return stageType;
            }
            set
            {
                stageType = value;
            }
        }

        /// <summary>
        /// Held as text with "false" as default; nothing here parses it, so spelling and letter
        /// case are up to whoever reads it, and the same holds for IsTemplate.
        /// </summary>
        string isPack = "false";
        /// <summary>
        /// 是否加密打包
        /// </summary>
        [XmlElement("isPack")]
        public string IsPack
        {
            get
            {
                return isPack;
            }
            set
            {
                isPack = value;
            }
        }

        string isTemplate = "false";
        /// <summary>
        /// 是否是模版文档
        /// </summary>
        [XmlElement("isTemplate")]
        public string IsTemplate
        {
            get
            {
                return isTemplate;
            }
            set
            {
                isTemplate = value;
            }
        }

        /// <summary>
        /// Defaults to "00"; this class does not map the codes to meanings.
        /// </summary>
        private string billType = "00";
        /// <summary>
        /// 清单类型
        /// </summary>
        [XmlElement("billType")]
        public string BillType
        {
            get { return billType; }
            set { billType = value; }
        }

        private string platformType = "";
        /// <summary>
        /// 平台类型
        /// </summary>
        [XmlElement("platformType")]
        public string PlatformType
        {
            get
            {
                return platformType;
            }
            set
            {
                platformType = value;
            }
        }

        /// <summary>
        /// Free text with no enforced date format.
        /// </summary>
        private string biddingFileChangedTime = "";
        /// <summary>
        /// 文件变更时间
        /// </summary>
        [XmlElement("biddingFileChangedTime")]
        public string BiddingFileChangedTime
        {
            get
            {
                return biddingFileChangedTime;
            }
            set
            {
                biddingFileChangedTime = value;
            }

        }
        /// <summary>
        /// Starts false and changes only when set or read from XML.
        /// </summary>
        bool isNeedEncrypt = false;

        /// <summary>
        /// 是否需要加密
        /// </summary>
        [XmlElement("isNeedEncrypt")]
        public bool IsNeedEncrypt
        {
            get
            {
                return isNeedEncrypt;
            }
            set
            {
                isNeedEncrypt = value;
            }

        }

        /// <summary>
        /// 招标文件是否已变更（下载新版本后由投标申请置为 true）
        /// </summary>
        [XmlElement("biddingFileHasChanged")]
        public bool BiddingFileHasChanged { get; set; }

        /// <summary>
        /// 投标文件的收集方式（投标文件制作工具）："01" 加密收集，需检查加密信息
        /// </summary>
        [XmlElement("CollectFileMethod")]
        public string CollectFileMethod { get; set; }

        /// <summary>
        /// 招标项目Id（招标文件制作工具写入）
        /// </summary>
        [XmlElement("tenderid")]
        public string Tenderid { get; set; }

        /// <summary>
        /// 标段（包）Id，多个以逗号分隔（招标文件制作工具写入，检查导入的包是否为当前项目的包）
        /// </summary>
        [XmlElement("packID")]
        public string PackID { get; set; }

        public DocProps()
        {
            // The "N" format gives 32 hexadecimal digits with no hyphens or braces. XmlSerializer
            // creates objects through this constructor before setting members, so a guid element
            // in the XML overwrites the generated value, while XML without one keeps a new id.
            guid = System.Guid.NewGuid().ToString("N");
        }
    }
}
