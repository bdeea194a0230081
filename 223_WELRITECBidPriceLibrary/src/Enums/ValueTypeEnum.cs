/*
 * Value kinds numbered 0 to 3: number, String, dateTime and money.
 */
using System;

namespace WELRITEC.BidPriceLibrary.Enums
{
    public enum ValueTypeEnum
    {
        //数值类型
        number = 0,

        //字符串类型
        String = 1,

        //日期类型
        dateTime = 2,

        //money类型
        money = 3
    }
}
