using System;
using System.Text;

namespace Comm.Library
{
    /// <summary>
    /// 人民币金额转大写
    /// </summary>
    public class RMBConvert
    {
        private static readonly string[] Digits = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
        private static readonly string[] Units = { "", "拾", "佰", "仟" };
        private static readonly string[] GroupUnits = { "", "万", "亿", "万亿" };

        /// <summary>
        /// 金额转大写，四舍五入到分：1005.5 为“壹仟零伍元伍角”，12 为“壹拾贰元整”，0 为“零元整”，负数前加“负”
        /// </summary>
        public string RMBMoney(decimal money)
        {
            money = Math.Round(money, 2, MidpointRounding.AwayFromZero);
            string sign = money < 0 ? "负" : "";
            money = Math.Abs(money);

            decimal yuan = decimal.Truncate(money);
            int cents = (int)((money - yuan) * 100);
            int jiao = cents / 10;
            int fen = cents % 10;

            string integerText = yuan > 0 ? IntegerToText(yuan) + "元" : "";
            if (jiao == 0 && fen == 0)
            {
                return sign + (integerText.Length > 0 ? integerText : "零元") + "整";
            }

            StringBuilder result = new StringBuilder(sign + integerText);
            if (jiao > 0)
            {
                result.Append(Digits[jiao]).Append("角");
            }
            else if (integerText.Length > 0)
            {
                result.Append("零");
            }
            if (fen > 0)
            {
                result.Append(Digits[fen]).Append("分");
            }
            return result.ToString();
        }

        /// <summary>
        /// 整数部分按四位一组（万、亿）读出，中间的连续零只读一个“零”：1,0005 为“壹万零伍”
        /// </summary>
        private static string IntegerToText(decimal value)
        {
            string digits = value.ToString("0");
            int groupCount = (digits.Length + 3) / 4;
            digits = digits.PadLeft(groupCount * 4, '0');

            StringBuilder text = new StringBuilder();
            bool pendingZero = false;
            for (int g = 0; g < groupCount; g++)
            {
                string group = digits.Substring(g * 4, 4);
                if (group == "0000")
                {
                    pendingZero = text.Length > 0;
                    continue;
                }
                for (int i = 0; i < 4; i++)
                {
                    int d = group[i] - '0';
                    if (d == 0)
                    {
                        pendingZero = text.Length > 0;
                        continue;
                    }
                    if (pendingZero)
                    {
                        text.Append("零");
                        pendingZero = false;
                    }
                    text.Append(Digits[d]).Append(Units[3 - i]);
                }
                text.Append(GroupUnits[groupCount - 1 - g]);
                // 组末的零不读：10,5000,0000 为“壹拾亿伍仟万”
                pendingZero = false;
            }
            return text.ToString();
        }
    }
}
