using System;

namespace WELRITEC.BidQualification.Common
{
    /// <summary>
    /// 两个字符串的相似度（编辑距离）：业绩的货物名称与评审要素的产品名称匹配时用
    /// </summary>
    public class StringCompute
    {
        public class Result
        {
            /// <summary>相似度，0~1</summary>
            public decimal Rate { get; set; }

            /// <summary>编辑距离</summary>
            public int Difference { get; set; }
        }

        public Result ComputeResult { get; private set; } = new Result();

        /// <summary>
        /// 计算 str1 与 str2 的编辑距离及相似度（1 - 距离 / 较长的长度）
        /// </summary>
        public void SpeedyCompute(string str1, string str2)
        {
            str1 = str1 ?? string.Empty;
            str2 = str2 ?? string.Empty;
            int[] prev = new int[str2.Length + 1];
            int[] curr = new int[str2.Length + 1];
            for (int j = 0; j <= str2.Length; j++) prev[j] = j;
            for (int i = 1; i <= str1.Length; i++)
            {
                curr[0] = i;
                for (int j = 1; j <= str2.Length; j++)
                {
                    int cost = str1[i - 1] == str2[j - 1] ? 0 : 1;
                    curr[j] = Math.Min(Math.Min(prev[j] + 1, curr[j - 1] + 1), prev[j - 1] + cost);
                }
                int[] t = prev; prev = curr; curr = t;
            }
            int max = Math.Max(str1.Length, str2.Length);
            ComputeResult = new Result
            {
                Difference = prev[str2.Length],
                Rate = max == 0 ? 1m : 1m - (decimal)prev[str2.Length] / max
            };
        }
    }
}
