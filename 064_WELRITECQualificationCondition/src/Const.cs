using WELRITEC.MaterialsManagerForChoice;
using System.Windows.Forms;

namespace WELRITEC.QualificationCondition
{
  /// <summary>
  /// Every field is static, so all code in the process shares one copy; each starts as an empty
  /// string, not null, until something assigns it.
  /// </summary>
  public class Const
    {
        /// <summary>
        /// Instances carry no state of their own, so creating one neither resets nor copies any of
        /// the settings.
        /// </summary>
        public Const() { }

        /// <summary>
        /// 模板路径
        /// </summary>
        public static string templatePath = string.Empty;
        /// <summary>
        /// 模板类型
        /// </summary>
        public static string templateType = string.Empty;
        /// <summary>
        /// 模板类型编码
        /// </summary>
        public static string templateTypeCode = string.Empty;
        /// <summary>
        /// 专业类型
        /// </summary>
        public static string professionalType = string.Empty;
        /// <summary>
        /// 专业类型编码
        /// </summary>
        public static string professionalTypeCode = string.Empty;
        /// <summary>
        /// 文件Id
        /// </summary>
        public static string fileId = string.Empty;
        /// <summary>
        /// 名称
        /// </summary>
        public static string name = string.Empty;
        /// <summary>
        /// 验证令牌
        /// </summary>
        public static string accessToken = string.Empty;
        /// <summary>
        /// 用户名
        /// </summary>
        public static string userName = string.Empty;
        /// <summary>
        /// 用户密码
        /// </summary>
        public static string password = string.Empty;
    }
}
