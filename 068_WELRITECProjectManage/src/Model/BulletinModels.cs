namespace WELRITEC.ProjectManage.Model
{
    /// <summary>
    /// 公告模板（BulletinMaker\Bulletin 下的 .doc）中的书签名：数据项的 DataItemId，模板中名含 gxebd_ 加此名的书签填入其值（按包含匹配，故各名互不包含）
    /// </summary>
    public static class BulletinBookmarkItem
    {
        public const string bidDocReferEndTime = "bidDocReferEndTime";
        public const string bidDocReferMethod = "bidDocReferMethod";
        public const string bidOpenPlace = "bidOpenPlace";
        public const string bidOpenTime = "bidOpenTime";
        public const string bidSectionNames = "bidSectionNames";
        public const string bidSectionNumber = "bidSectionNumber";
        public const string biddingRequirement = "biddingRequirement";
        public const string buyerAddr = "buyerAddr";
        public const string buyers = "buyerName";
        public const string buyersLinkerEmail = "buyersLinkerEmail";
        public const string buyersLinkerTel = "buyersLinkerTel";
        public const string docGetAddr = "docGetAddr";
        public const string docGetTime = "docGetTime";
        public const string fundsSources = "fundsSources";
        public const string noticeName = "noticeName";
        public const string projectRegionName = "projectRegionName";
        public const string superviseDeptName = "superviseDeptName";
        public const string syndicatedFlag = "syndicatedFlag";
        public const string tender = "tenderer";
        public const string tenderAgencyAddress = "tenderAgencyAddress";
        public const string tenderAgencyContactor = "tenderAgencyContactor";
        public const string tenderAgencyEmail = "tenderAgencyEmail";
        public const string tenderAgencyName = "tenderAgencyName";
        public const string tenderAgencyPhoneNumber = "tenderAgencyPhoneNumber";
        public const string tenderContactor = "tenderContactor";
        public const string tenderMethod = "tenderMethod";
        public const string tenderName = "tenderName";
        public const string tenderNo = "tenderNo";
        public const string tenderProjectScale = "tenderProjectScale";
    }

    /// <summary>
    /// 公告书签项的取值（招标编号、名称、招标人、代理机构、时间与地点等），填入同名书签
    /// </summary>
    public class BulletinBookmarkItemName
    {
        public string bidDocReferEndTime;
        public string bidDocReferMethod;
        public string bidOpenPlace;
        public string bidOpenTime;
        public string bidSectionNames;
        public string bidSectionNumber;
        public string biddingRequirement;
        public string buyerAddr;
        public string buyers;
        public string buyersLinkerEmail;
        public string buyersLinkerTel;
        public string docGetAddr;
        public string docGetTime;
        public string fundsSources;
        public string noticeName;
        public string projectRegionName;
        public string superviseDeptName;
        public string syndicatedFlag;
        public string tenderAgencyAddress;
        public string tenderAgencyContactor;
        public string tenderAgencyEmail;
        public string tenderAgencyName;
        public string tenderAgencyPhoneNumber;
        public string tenderCode;
        public string tenderContactor;
        public string tenderMethod;
        public string tenderName;
        public string tenderProjectScale;
    }

    /// <summary>
    /// PDF 控件关闭文档（IPdf.CloseDoc）的方式：CloseAccept 关闭且不保存
    /// </summary>
    public static class PdfLayoutSpecialEnum
    {
        public const int CloseAccept = 0;
    }
}
