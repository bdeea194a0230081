using System.Windows.Forms;

using WELRITEC.TenderStructure.Model;

namespace WELRITEC.TenderStructure.Models
{
    /// <summary>
    /// Holds options as public fields. Every string starts empty rather than null, and every flag
    /// starts false except single-file import, which starts allowed.
    /// </summary>
    public class FrmTenderStructVto
    {
        public bool isPrequalification = false;

        public string editPath = string.Empty;

        /// <summary>
        /// 企业法人营业执照,安全生产许可证主键
        /// </summary>
        public string fileId = "";

        /// <summary>
        /// 证书库传入标段专业类型
        /// <remarks>企业法人营业执照,安全生产许可证等资质类型：98</remarks>
        /// </summary>
        public string professionalTypeCode = "";

        /// <summary>
        /// 文件服务accessToken
        /// </summary>
        public string accessToken = "";

        /// <summary>
        /// 是否能点击"整册文件导入"按钮标记，true:能导入；false:不能导入
        /// </summary>
        public bool isSingleFileImportVisisble = true;

        /// <summary>
        /// 文件服务用户名
        /// </summary>
        public string userName = "";

        /// <summary>
        /// 文件服务密码
        /// </summary>
        public string passWord = "";

        public bool readOnly = false;
    }
}
