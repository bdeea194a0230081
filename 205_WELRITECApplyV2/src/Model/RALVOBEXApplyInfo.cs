using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Comm.Library.Log;
using WELRITEC.ApplyService.Model;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ApplyV2.Model
{
    /// <summary>
    /// 本地保存的报名填写信息（联系人、文件费缴纳人、发票及邮寄信息），下次报名时预填
    /// </summary>
    public class RALVOBEXApplyInfo
    {
        public string Id { get; set; }
        public string PackCode { get; set; }
        public BidLinkerInfo BidLinkerInfo { get; set; }
        public BiddingFileFeePayInfo BiddingFileFeePayInfo { get; set; }
        public DocFeeInvoiceInfo DocFeeInvoiceInfo { get; set; }
        public DocFeeInvoiceMailInfo DocFeeInvoiceMailInfo { get; set; }

        private static string GetFilePath()
        {
            string dataPath = ApplicationConsts.GetSystemConfig().GetWorkPath();
            if (!Directory.Exists(dataPath))
                Directory.CreateDirectory(dataPath);
            return Path.Combine(dataPath, "RALVOBEXApplyInfo.xml");
        }

        /// <summary>
        /// 获取保存的报名填写信息（最近保存的在最后）
        /// </summary>
        public static List<RALVOBEXApplyInfo> GetRALVOBEXApplyInfoList()
        {
            string path = GetFilePath();
            if (!File.Exists(path))
                return new List<RALVOBEXApplyInfo>();
            try
            {
                using (FileStream fs = File.OpenRead(path))
                    return (List<RALVOBEXApplyInfo>)new XmlSerializer(typeof(List<RALVOBEXApplyInfo>)).Deserialize(fs);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取报名填写信息失败：" + ex.Message);
                return new List<RALVOBEXApplyInfo>();
            }
        }

        /// <summary>
        /// 保存报名填写信息（追加在最后）
        /// </summary>
        public static void SaveApplyUser(RALVOBEXApplyInfo info)
        {
            List<RALVOBEXApplyInfo> list = GetRALVOBEXApplyInfoList();
            list.Add(info);
            using (FileStream fs = File.Create(GetFilePath()))
                new XmlSerializer(typeof(List<RALVOBEXApplyInfo>)).Serialize(fs, list);
        }
    }
}
