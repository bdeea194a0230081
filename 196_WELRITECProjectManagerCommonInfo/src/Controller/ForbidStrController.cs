using System.IO;
using System.Text.RegularExpressions;

namespace WELRITEC.ProjectManagerCommonInfo.Controller
{
    /// <summary>
    /// 去掉或替换不允许出现的字符
    /// </summary>
    public class ForbidStrController
    {
        private static readonly ForbidStrController instance = new ForbidStrController();

        public static ForbidStrController Instance
        {
            get { return instance; }
        }

        private ForbidStrController()
        {
        }

        /// <summary>
        /// 去掉首尾空白和XML中不能出现的控制字符（保留制表、换行、回车）；null 时返回空串
        /// </summary>
        public static string CheckData(string str)
        {
            if (string.IsNullOrEmpty(str)) return "";
            return Regex.Replace(str.Trim(), @"[\x00-\x08\x0b\x0c\x0e-\x1f]", "");
        }

        /// <summary>
        /// 文件名中不允许的字符 \ / : * ? " &lt; &gt; | 替换为 _
        /// </summary>
        public string ReplaceFileForbidStr(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return fileName;
            return Regex.Replace(fileName, "[\\\\/:*?\"<>|]", "_");
        }
    }
}
