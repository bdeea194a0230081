/*
 * Reads an ID card through the native termb.dll library. ZK_ReadCard opens the reader,
 * authenticates the card and reads its content. The text and photo are then picked up from files
 * in the current working directory. The text is cut into fixed-width fields, and the photo is
 * converted with GetBmpPhoto and returned as Base64 in one anonymous object.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using Pridevio.Entities;
using Pridevio.Utils;

namespace PriveDor.Devices
{
    /// <summary>
    /// 身份证读卡器
    /// </summary>
    internal class ZKIDCardReader
    {
        /// <summary>
        /// Native entry points. If the DLL cannot be loaded, the first call throws, and ZK_ReadCard
        /// turns that into E03400000.
        /// </summary>
        [DllImport("termb.dll")]
        public extern static int InitComm(int Port);
        [DllImport("termb.dll")]
        public extern static int InitCommExt();
        [DllImport("termb.dll")]
        public extern static int Authenticate();
        [DllImport("termb.dll")]
        public extern static int Read_Content(int Active);
        [DllImport("termb.dll")]
        public extern static int Read_Content_Path(string strPath, int Active);
        [DllImport("termb.dll")]
        public extern static int CloseComm();
        [DllImport("termb.dll")]
        public extern static int GetBmpPhoto(string Wlt_File);

        public PridevioResult ZK_ReadCard()
        {
            PridevioResult result = new PridevioResult();
            result.Code = "0";
            try
            {
                // The call order is fixed. InitCommExt returning 0 means the reader could not be
                // opened, Authenticate must return exactly 1, and Read_Content(1) must be positive
                // before any file is read.
                if (InitCommExt() == 0)
                {
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E03400001, "连接读卡器失败");
                }
                if (Authenticate() != 1)
                {
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E03400002, "卡片认证失败，未放卡或者卡片放置不正确");
                }
                if (Read_Content(1) <= 0)
                {
                    return UTConvert.ToErrRet(PridevioErrs.ErrCode.E03400003, "");
                }
                //读取身份证文件
                var data = this.GetIDCardContent();
                result.Result = data;
            }
            catch
            {
                // Any exception, whether from the native calls, the file reads or the substring
                // cuts, becomes E03400000.
                return UTConvert.ToErrRet(PridevioErrs.ErrCode.E03400000, "读取身份证信息失败");
            }
            return result;
        }

        /// <summary>
        /// 获取身份证读取的信息
        /// </summary>
        /// <returns></returns>
        private object GetIDCardContent()
        {
            // The text content is read as UTF-16 from wz.txt in the working directory.
            string path = Environment.CurrentDirectory + "\\\\" + "wz.txt";
            string sjdq = string.Empty;
            //读取身份证文件
            using (var fs = new FileStream(path, FileMode.Open))
            {
                using (StreamReader sr = new StreamReader(fs, Encoding.Unicode))
                {
                    // Fields are fixed character ranges: 0–14 Name, 15 Sex, 16–17 Code, 18–25 Bir,
                    // 26–60 Add, 61–78 Sfz, 79–93 Gov and 94–109 Period. A text shorter than 110
                    // characters throws.
                    string line = sr.ReadToEnd();
                    string bm = line.Substring(0, 15);
                    string xm = line.Substring(15, 1);
                    string xb = line.Substring(16, 2);
                    sjdq = line.Substring(18, 8);
                    // Eight digits are split 4-2-2 and joined with dots, so "20000101" becomes
                    // "2000.01.01".
                    string rq = $"{sjdq.Substring(0, 4)}.{sjdq.Substring(4, 2)}.{sjdq.Substring(6, 2)}";
                    string dz = line.Substring(26, 35);
                    string sfz = line.Substring(61, 18);
                    string zzjg = line.Substring(79, 15);
                    sjdq = line.Substring(94, 16);
                    // Sixteen digits are split into two such groups joined by " - ", so
                    // "2010010120200101" becomes "2010.01.01 - 2020.01.01".
                    string dnx = $"{sjdq.Substring(0, 4)}." +
                            $"{sjdq.Substring(4, 2)}." +
                            $"{sjdq.Substring(6, 2)} - " +
                            $"{sjdq.Substring(8, 4)}." +
                            $"{sjdq.Substring(12, 2)}." +
                            $"{sjdq.Substring(14, 2)}";
                    //处理图片
                    string pic = Convert.ToBase64String(this.GetIDCardPhoto());
                    return new
                    {
                        Code = xb,
                        Sex = xm,
                        Name = bm,
                        Bir = rq,
                        Add = dz,
                        Sfz = sfz,
                        Gov = zzjg,
                        Period = dnx,
                        Pic = pic
                    };
                }
            }
        }

        /// <summary>
        /// 获取身份证读的图片
        /// </summary>
        /// <returns></returns>
        private byte[] GetIDCardPhoto()
        {
            string basePath = Environment.CurrentDirectory;
            string path = basePath + "\\\\" + "xp.wlt";
            // GetBmpPhoto must return 1 for the photo to be read from zp.bmp. Any other result
            // gives an empty array, so Pic becomes an empty Base64 string.
            if (1 == GetBmpPhoto(path))
            {
                path = basePath + "\\\\" + "zp.bmp";
                using (var fs = new FileStream(path, FileMode.Open))
                {
                    using (BinaryReader binaryReader = new BinaryReader(fs))
                    {
                        int len = (int)fs.Length;
                        return binaryReader.ReadBytes(len);
                    }
                }
            }
            return new byte[0];
        }
    }
}
