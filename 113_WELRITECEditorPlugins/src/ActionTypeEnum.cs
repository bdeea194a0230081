namespace WELRITEC.EditorPlugins
{
    public enum ActionTypeEnum
    {
        OpenPDF = 0, // 打开pDF文件
        BindFactor = 1,// 绑定要素
        ChangePriceValue = 2,// 单价变化
        BidPriceReLoad = 4,//重新加载标段单价
        Sign = 8, // 数字签名
        SignComplete = 9,//数字签章完成
        DeleteSignComplete = 0x0000000A,//数字签章删除完成
        OtherSign = 0x0000000B,//不是自已的数字签章
        OpenBlankPageList = 5,
    }
}
