/*
 * Fixed Chinese error messages about finding bidding documents, returned by static properties.
 */
namespace WELRITEC.Res.Language.Errors
{
    public class CommonStr
    {
        public static string DownloadBiddingDocument => "请切换到【招标文件】模块下载招标文件后继续！";



        public static string NotFindBiddingDocument => "未找到此项目（包件）对应的标书文件";
     

    }
}
