using System;
using System.Globalization;
using System.Text;

namespace WELRITEC.GeneralFileMaker.Common
{
    /// <summary>
    /// 金额小写转中文大写（如 12345.6 → 壹万贰仟叁佰肆拾伍元陆角）
    /// </summary>
    public class NumConvert
    {
        private const string Digits = "零壹贰叁肆伍陆柒捌玖";
        private static readonly string[] Units = { "", "拾", "佰", "仟" };
        private static readonly string[] Sections = { "", "万", "亿", "万亿" };

        /// <summary>
        /// 小写金额（元，至多两位小数）转中文大写
        /// </summary>
        public string NumToChn(string num)
        {
            decimal value = Math.Round(decimal.Parse(num, CultureInfo.InvariantCulture), 2, MidpointRounding.AwayFromZero);
            bool negative = value < 0;
            value = Math.Abs(value);
            long integer = (long)Math.Truncate(value);
            int cents = (int)((value - integer) * 100);
            var text = new StringBuilder();
            if (integer > 0)
            {
                text.Append(IntegerToChn(integer)).Append("元");
            }
            int jiao = cents / 10, fen = cents % 10;
            if (cents == 0)
            {
                text.Append(integer > 0 ? "整" : "零元整");
            }
            else
            {
                if (jiao > 0)
                {
                    text.Append(Digits[jiao]).Append("角");
                }
                else if (integer > 0)
                {
                    text.Append("零");
                }
                if (fen > 0)
                {
                    text.Append(Digits[fen]).Append("分");
                }
            }
            return (negative ? "负" : "") + text;
        }

        private static string IntegerToChn(long integer)
        {
            // 每四位一节，从高到低：节前有零（本节不足千位，或其上一节为零）时读"零"
            var parts = new System.Collections.Generic.List<int>();
            for (; integer > 0; integer /= 10000)
            {
                parts.Add((int)(integer % 10000));
            }
            var text = new StringBuilder();
            bool pendingZero = false;
            for (int section = parts.Count - 1; section >= 0; section--)
            {
                int part = parts[section];
                if (part == 0)
                {
                    pendingZero = text.Length > 0;
                    continue;
                }
                if (text.Length > 0 && (pendingZero || part < 1000))
                {
                    text.Append("零");
                }
                text.Append(SectionToChn(part)).Append(Sections[section]);
                pendingZero = false;
            }
            return text.ToString();
        }

        private static string SectionToChn(int part)
        {
            var text = new StringBuilder();
            bool zero = false;
            for (int i = 3; i >= 0; i--)
            {
                int digit = part / (int)Math.Pow(10, i) % 10;
                if (digit == 0)
                {
                    zero = text.Length > 0;
                    continue;
                }
                if (zero)
                {
                    text.Append("零");
                    zero = false;
                }
                text.Append(Digits[digit]).Append(Units[i]);
            }
            return text.ToString();
        }
    }
}
