using System.Collections.Generic;
using WELRITEC.BaseModel;
using WELRITEC.InquireComparePriceService.Model;

namespace WELRITEC.InquireComparePriceService
{
    /// <summary>
    /// Every method takes the login name, password and access token on each call; the notes mark
    /// those and the tender fields as non-nullable.
    /// </summary>
    public interface IInquireComparePriceService
    {
        //询比价和竞价-获取轮次信息

        //方法： getInquireCompareRoundInfoList

        //请求方式： post

        //请求参数：

        //参数名 参数说明 是否可空 备注

        //userName 用户登录名 N

        //password 用户密码 N

        //accessToken 用户令牌 N

        //tenderNo 招标单编号 N

        //tenderNoNumber 投标轮次 N

        List<InquireCompareRoundInfo> GetInquireCompareRoundInfoList(string userName, string password, string accessToken, string tenderNo, string tenderNoNumber, ref string lInfo);




        //询比价和竞价-提交报价

        //方法： submitBidPriceInfo

        //请求方式： post

        //请求参数：

        //参数名 参数说明 是否可空 备注

        //userName 用户登录名 N

        //password 用户密码 N

        //accessToken 用户令牌 N

        //tenderNo 招标单编号 N

        //tenderNoNumber 投标轮次 N

        //bidPrice 报价金额 Y

        //currency 报价币种 Y CNY:人民币 USD:美元 EUR:欧元 HKD:港币 JPY:日元 KRW:韩元 GBP:英镑 CHF:瑞士法郎 CAD:加拿大元 AUD:澳大利亚元 SEK:瑞典克朗

        //若不为空，必须传国际标准简码；

        //若为空，该币种默认为CNY的人名币

        //relationFileId 相关附件 Y

        //inquireCompareType 询比价类型 Y

        bool SubmitBidPriceInfo(string userName, string password, string accessToken, string tenderNo, string tenderNoNumber, string bidPrice, string currency, string relationFileId, string inquireCompareType, ref string lInfo);

        


        //询比价和竞价-撤销报价

        //方法： revokeBidPriceInfo

        //请求方式： post

        //请求参数：

        //参数名 参数说明 是否可空 备注

        //userName 用户登录名 N

        //password 用户密码 N

        //accessToken 用户令牌 N

        //tenderNo 招标单编号 N

        //tenderNoNumber 投标轮次 N

        //roundCode 询比价轮次编号 Y

        bool RevokeBidPriceInfo(string userName, string password, string accessToken, string tenderNo, string tenderNoNumber, string roundCode, ref string lInfo);



        //逆向竞拍-获取当前竞价信息

        //方法： getReverseAuctionBidPriceInfoByTenderNo

        //请求方式： post

        //请求参数：

        //参数名 参数说明 是否可空 备注

        //userName 用户登录名 N

        //password 用户密码 N

        //accessToken 用户令牌 N

        //tenderNo 招标单编号 N

        //tenderNoNumber 投标轮次 N

        ReverseAuctionBidPriceinfo GetReverseAuctionBidPriceInfoByTenderNo(string userName, string password, string accessToken, string tenderNo, string tenderNoNumber, ref string lInfo);

        //逆向竞拍-获取我的竞价列表信息

        //方法： getMyReverseAuctionBidPriceInfoList

        //请求方式： post

        //请求参数：

        //参数名 参数说明 是否可空 备注

        //userName 用户登录名 N

        //password 用户密码 N

        //accessToken 用户令牌 N

        //tenderNo 招标单编号 N

        //tenderNoNumber 投标轮次 N

        List<InquireCompareBidPriceInfo> GetMyReverseAuctionBidPriceInfoList(string userName, string password, string accessToken, string tenderNo, string tenderNoNumber, ref string lInfo);
    }
}
