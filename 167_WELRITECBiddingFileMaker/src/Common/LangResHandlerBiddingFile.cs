using WELRITEC.BaseLibrary;

namespace WELRITEC.BiddingFileMaker.Common
{
    /// <summary>
    /// 招标文件制作工具的本地化文字：语言资源（WELRITEC.Res）中的键值
    /// </summary>
    public class LangResHandlerBiddingFile : ILocalizedPropertyHandler
    {
        public string GetText(string key)
        {
            string val;
            if (WELRITEC.Res.LangRes.Instance().GetKeyRes(key, out val) && !string.IsNullOrEmpty(val))
            {
                return val;
            }
            return key;
        }
    }
}
