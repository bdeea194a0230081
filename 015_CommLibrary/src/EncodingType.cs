/*
 * Guesses a text encoding for a file or an HTML string. The text is lowercased, spaces and quotes
 * are removed, and it is searched for a charset declaration of utf-8 or gb2312, falling back to
 * Encoding.Default. The file path reads the whole stream through a StreamReader and hands the text
 * to the string overload. Two byte-level UTF-8 checks also live here: a score over valid multibyte
 * sequences and a strict structural walk.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace Comm.Library
{
    /// <summary>
    /// EncodingType 的摘要说明。
    /// </summary>
    public class EncodingType
    {
        #region 获取文件的编码
        /// <summary>
        /// 传入文件名（.txt,.html格式的文件）
        /// </summary>
        /// <param name="FILE_NAME"></param>
        public static Encoding GetTypeByFile(string FILE_NAME)
        {
            FileStream fs = new FileStream(FILE_NAME, FileMode.Open, FileAccess.Read);
            // Resolves to the FileStream overload, which reads the whole file as text before the
            // charset search.
            Encoding r = GetType(fs);
            fs.Close();
            return r;
        }
        #endregion

        #region 判断是否是UTF-8无签名编码
        //以下是 UTF-8 的合法数据范围，用十六进制表示是
        //             U-00000000 – U-0000007F:     0xxxxxxx
        //             U-00000080 – U-000007FF:     110xxxxx 10xxxxxx
        //             U-00000800 – U-0000FFFF:     1110xxxx 10xxxxxx 10xxxxxx
        //             U-00010000 – U-001FFFFF:     11110xxx 10xxxxxx 10xxxxxx 10xxxxxx
        //             U-00200000 – U-03FFFFFF:     111110xx 10xxxxxx 10xxxxxx 10xxxxxx 10xxxxxx
        //             U-04000000 – U-7FFFFFFF:     1111110x 10xxxxxx 10xxxxxx 10xxxxxx 10xxxxxx 10xxxxxx 
        //经过上面的分析和测试可以知道正确的 UTF-8 也有小概率通过该判断，
        //所以该判断方法是不够准确的，如果英文加上几个标点符号，形成的 UTF-8 
        //就没办法识别
        private int utf8_probability(byte[] rawtext)
        {
            // Returns a 0–100 score of how many non-ASCII bytes form valid two- or three-byte
            // UTF-8 sequences; all-ASCII input scores 0.
            int score = 0;
            int i, rawtextlen = 0;
            int goodbytes = 0, asciibytes = 0;

            // Check to see if characters fit into acceptable ranges
            rawtextlen = rawtext.Length;
            for (i = 0; i < rawtextlen; i++)
            {
                // A byte unchanged by masking with 0x7F is below 0x80, which is ASCII.
                if ((rawtext[i] & (byte)0x7F) == rawtext[i])
                { // One byte
                    asciibytes++;
                    // Ignore ASCII, can throw off count
                }
                else
                {
                    int x = Convert.ToInt16(rawtext[i]);
                    // Past the end, y and z read as 0 so the range tests fail instead of indexing
                    // out of bounds.
                    int y = i + 1 < rawtextlen ? Convert.ToInt16(rawtext[i + 1]) : 0;
                    int z = i + 2 < rawtextlen ? Convert.ToInt16(rawtext[i + 2]) : 0;
                    // 192–223 is a 110xxxxx lead and 128–191 a 10xxxxxx continuation; i++ plus the
                    // loop increment steps over the pair. Non-ASCII bytes matching neither branch
                    // are not counted as good, which lowers the score.
                    if (192 <= x && x <= 223 && i + 1 < rawtextlen && 128 <= y && y <= 191)
                    {//两字节
                        goodbytes += 2;
                        i++;
                    }
                    else if (224 <= x && x <= 239 && i + 2 < rawtextlen && 128 <= y && y <= 191 && 128 <= z && z <= 191)
                    {//三字节
                        // Lead 224–239 with two continuations; i += 2 plus the loop increment
                        // steps over all three.
                        goodbytes += 3;
                        i += 2;
                    }
                }
            }
            // Prevents dividing by zero below when every byte is ASCII.
            if (asciibytes == rawtextlen)
            {
                return 0;
            }
            // Example: 100 bytes with 40 ASCII and 57 good gives 95, which fails both thresholds
            // and returns 0; with 59 good it gives 98, which passes through the >95 and >30
            // branch.
            score = (int)(100f * ((float)goodbytes / (float)(rawtextlen - asciibytes)));
            // Return Score
            if (score > 98)
            {
                return score;
            }
            else if (score > 95 && goodbytes > 30)
            {
                return score;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 根据meta中的charset判断，如果存在指定文件的编码
        /// <summary>
        /// 传入html字符串
        /// </summary>
        /// <param name="htmlStr"></param>
        public static Encoding GetType(string htmlStr)
        {
            //<META http-equiv="Content-Type" content="text/html; charset=utf-8">
            string meta = htmlStr.ToLowerInvariant().Replace(" ", "").Replace("\"", "").Replace("'", "");
            // Removing spaces and quotes lets "charset = 'utf-8'" match; utf-8 is tested first, so
            // text naming both returns UTF8.
            if (meta.Contains("charset=utf-8"))
            {
                return Encoding.UTF8;
            }
            else if (meta.Contains("charset=gb2312"))
            {
                return Encoding.GetEncoding("gb2312");
            }
            // Any other charset, or none, falls back to the system default encoding.
            return Encoding.Default;
        }
        #endregion

        #region 根据文件流中的charset判断编码

        public static Encoding GetType(FileStream fs)
        {
            // Reads from the stream's current position; closing the reader also closes fs.
            StreamReader s = new StreamReader(fs);
            string htmlStr = s.ReadToEnd();
            s.Close();
            return GetType(htmlStr);
        }
        #endregion

        #region 判断是否是UTF - 8编码
        /// <summary>
        /// 是否是UTF-8编码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static bool IsUTF8Bytes(byte[] data)
        {
            // A counter of 1 means the next byte is expected to be a lead byte.
            int charByteCounter = 1; //计算当前正分析的字符应还有的字节数
            byte curByte; //当前分析的字节.
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    if (curByte >= 0x80)
                    {
                        //判断当前
                        while (((curByte <<= 1) & 0x80) != 0)
                        {
                            charByteCounter++;
                        }
                        //标记位首位若为非0 则至少以2个1开始 如:110XXXXX...........1111110X　
                        if (charByteCounter == 1 || charByteCounter > 6)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    //若是UTF-8 此时第一位必须为1
                    if ((curByte & 0xC0) != 0x80)
                    {
                        return false;
                    }
                    charByteCounter--;
                }
            }
            // Data that ends in the middle of a sequence throws instead of returning false.
            if (charByteCounter > 1)
            {
                throw new Exception("非预期的byte格式");
            }
            return true;
        }
        #endregion
    }
}
