/*
 * Static checks run before one-click encryption of bid files; most show a message box and return
 * false to stop or true to let the caller go on. They keep no state of their own but read
 * Consts.EditPath, where the encrypted .etb output, BidPrice.xml and the disk being checked are
 * all found. The price check reads BidPrice.xml through GetBidPriceList, and whether an empty or
 * zero price only warns or blocks depends on the mandatory-price app setting. The disk check
 * compares whole gigabytes free on the edit path's drive against a 2 GB floor.
 */
using Comm.Library.Log;
using Comm.Library.Security;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.PriceModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using WELRITEC.FrmMessageBox;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.FileInfoModel;
using WELRITEC.BidPriceLibrary;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.Internationalized;
using Comm.Library;
using LogHelper = Comm.Library.Log.LogHelper;
using WELRITEC.MinTemplateModels;
using WELRITEC.BidFileDataCheckV2.Common;

namespace WELRITEC.BidFileDataCheckV2.Controller
{
    public class BidCheckController
    {
        /// <summary>
        /// 检查是否已经加密过了
        /// </summary>
        /// <param name="packCode">标包号</param>
        /// <returns></returns>
        public static bool IsHasEncryptFile(string packCode)
        {
            // The file name comes from hashing the pack code, so a given pack code always maps to
            // the same .etb path.
            string fileNameMd5 = StringCryptography.StringTo32MD5(packCode);
            string fileName = Path.Combine(Consts.EditPath, fileNameMd5 + ".etb");
            // True means go ahead: it is returned when no file exists and when the user answers
            // Yes; only No returns false.
            if (File.Exists(fileName))
            {
                DialogResult dr = FrmMessageBox.FrmMessage.Show("文件已经全部加密完成，是否再次进行加密操作？", "提示", FrmMessageType.YesNo);
                if (dr == DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }
        #region 本地模式
        #region 检查是否已经支付
        /// <summary>
        /// 检查是否已经支付
        /// </summary>
        /// <param name="IsNeedBidServiceFee">是否需要缴纳投标服务费</param>
        /// <param name="BidServiceFeeStatus">投标服务费状态</param>
        /// <returns></returns>
        public static bool IsPayBidServiceFee(bool IsNeedBidServiceFee, string BidServiceFeeStatus)
        {
            // When no fee is required the status is not looked at. Otherwise only HavePaid ("01")
            // and PassAudit ("02") pass; Unpaid, UnPassAudit, UnAudit, null or any other string
            // blocks.
            if (IsNeedBidServiceFee)
            {
                if (BidServiceFeeStatus != BidServiceFeeStatusEnum.HavePaid //已缴纳
                    && BidServiceFeeStatus != BidServiceFeeStatusEnum.PassAudit //审核通过
                    )
                {
                    FrmMessageBox.FrmMessage.ShowModal("投标服务费未缴纳，请关闭此窗口程序，到 ‘我的项目’ 完成支付后再执行加密！");
                    return false;
                }
            }
            return true;
        }
        #endregion
        /// <summary>
        /// 报价检查
        /// </summary>
        /// <param name="stageType">阶段类型</param>
        /// <param name="bidMakeType">标书制作类型</param>
        /// <returns></returns>
        public static bool CheckBidPrice(string stageType, string bidMakeType)
        {
            // Any exception is logged and returns false. A missing price file is handled like a
            // single empty price entry.
            try
            {
                string msg = string.Empty;
                List<BidPriceInfo> bidPriceList = BidCheckController.GetBidPriceList();
                // Only stage "01" with a make type containing "03" is checked; e.g. "010203" is
                // checked, while "0102" skips the loop and returns true. With stage "01", a null
                // bidMakeType throws and the catch returns false.
                if (stageType == "01" && bidMakeType.Contains(BidFileMakerTypeEnum.ECONOMICS))
                {
                    msg = "您好,您的报价信息为空，是否继续？";
                    // xppNo is the 1-based position shown in messages; it goes up at the end of
                    // every pass, including entries skipped for an empty name.
                    int xppNo = 1;
                    // A missing file or folder (null list) becomes one null entry, so the loop
                    // runs once and the null-entry branch asks or blocks. An empty list read from
                    // the file skips the loop and passes.
                    if (bidPriceList == null) bidPriceList = new List<BidPriceInfo> { null };
                    foreach (var item in bidPriceList)
                    {
                        if (item != null)
                        {
                            // Entries with an empty PriceItem name are not checked; a null
                            // PriceItem throws and ends in the catch.
                            if (!string.IsNullOrEmpty(item.PriceItem.Name))
                            {
                                if (string.IsNullOrEmpty(item.PriceItem.Value))
                                {
                                    // When a price is mandatory an empty value blocks outright;
                                    // otherwise the user may choose to go on. The entry number is
                                    // added to the message only when there is more than one entry.
                                    if (SettingConfig.SystemConfigManager().GetAppSettingsIsMustPrice() == true)
                                    {
                                        msg = "您好,您的报价信息为空，不可以继续操作！";
                                        if (bidPriceList.Count > 1)
                                        {
                                            msg = "您好,您的第 " + xppNo + " 个报价信息为空，不可以继续！";
                                        }
                                        FrmMessage.ShowModal(msg);
                                        return false;
                                    }
                                    if (bidPriceList.Count > 1)
                                    {
                                        msg = "您好,您的第 " + xppNo + " 个报价信息为空，是否继续？";
                                    }
                                    // Yes moves on to the next entry, so each empty or zero entry
                                    // is asked about in turn.
                                    if (FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.YesNo) == DialogResult.No)
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    string price = item.PriceItem.Value;
                                    double priceD = 0;
                                    // A value that fails to parse leaves priceD at 0, so text like
                                    // "abc" is handled the same as "0".
                                    double.TryParse(price, out priceD);
                                    if (priceD == 0)
                                    {
                                        msg = "您好,您的报价为0，是否继续？";
                                        if (SettingConfig.SystemConfigManager().GetAppSettingsIsMustPrice() == true)
                                        {
                                            msg = "您好,您的报价为0，不可以继续操作！";
                                            if (bidPriceList.Count > 1)
                                            {
                                                msg = "您好,您的第 " + xppNo + " 个报价为0，不可以继续！";
                                            }
                                            FrmMessage.ShowModal(msg);
                                            return false;
                                        }
                                        if (bidPriceList.Count > 1)
                                        {
                                            msg = "您好,您的第 " + xppNo + " 个报价为0，是否继续？";
                                        }
                                        if (FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.YesNo) == DialogResult.No)
                                        {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A null entry is handled like an empty price value, with the same
                            // mandatory-setting rule.
                            if (SettingConfig.SystemConfigManager().GetAppSettingsIsMustPrice() == true)
                            {
                                msg = "您好,您的报价信息为空，不可以继续操作！";
                                if (bidPriceList.Count > 1)
                                {
                                    msg = "您好,您的第 " + xppNo + " 个报价信息为空，不可以继续！";
                                }
                                FrmMessage.ShowModal(msg);
                                return false;
                            }
                            if (bidPriceList.Count > 1)
                            {
                                msg = "您好,您的第 " + xppNo + " 个报价信息为空，是否继续？";
                            }
                            if (FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.YesNo) == DialogResult.No)
                            {
                                return false;
                            }
                        }
                        xppNo++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including XML read errors from GetBidPriceList, is logged and
                // treated as a failed check.
                LogHelper.WriteLog("一键加密前的验证未通过", ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查磁盘磁盘空间
        /// </summary>
        /// <returns></returns>
        public static bool CheckHardDiskSpace()
        {
            int bidHardDiskSpace = 0;
            if (IsHaveEnoughSize(out bidHardDiskSpace) == false)
            {
                // GetDirectoryRoot gives a root such as "C:\", the same form as DriveInfo.Name,
                // which GetHardDiskFreeSpace compares against.
                string driveName = Directory.GetDirectoryRoot(Consts.EditPath);
                FrmMessage.ShowModal(string.Format("您的工作磁盘区“{0}”剩余空间已不足{1}GB，无法正常加密！", driveName, bidHardDiskSpace));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取磁盘剩余空间大小
        /// </summary>
        /// <param name="str_HardDiskName"></param>
        /// <returns></returns>
        private static float GetHardDiskFreeSpace(string str_HardDiskName)
        {
            float HardDiskFreeSpace = 0;
            System.IO.DriveInfo[] drivers = System.IO.DriveInfo.GetDrives();
            foreach (System.IO.DriveInfo drive in drivers)
            {
                if (drive.Name.Equals(str_HardDiskName, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Integer division on the byte count truncates to whole GB before the float
                    // conversion, so 2.9 GB free gives 2 and 1.99 GB gives 1.
                    HardDiskFreeSpace = (drive.TotalFreeSpace / 1024 / 1024 / 1024);
                    break;
                }
            }
            // If no drive name matches, 0 is returned, which IsHaveEnoughSize treats as too little
            // space.
            return HardDiskFreeSpace;
        }
        /// <summary>
        /// 判断磁盘空间是否足够
        /// </summary>
        /// <returns></returns>
        private static bool IsHaveEnoughSize(out int bidHardDiskSpace)
        {
            // The threshold goes out through the parameter so the caller's message shows the same
            // figure. Because of truncation, at least 2 whole GB must be free; 1.99 GB reads as 1
            // and fails.
            bidHardDiskSpace = 2; //2GB
            string driveName = Directory.GetDirectoryRoot(Consts.EditPath);
            float freeSpace = GetHardDiskFreeSpace(driveName);
            if (freeSpace < bidHardDiskSpace)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取报价信息
        /// </summary>
        /// <returns></returns>
        public static List<BidPriceInfo> GetBidPriceList()
        {
            string EditPath = Consts.EditPath;
            // A missing folder is created and null is returned, the same result as a missing file;
            // CheckBidPrice treats null as no price entered.
            if (!Directory.Exists(EditPath))
            {
                Directory.CreateDirectory(EditPath);
                return null;
            }
            EditPath = EditPath + Path.DirectorySeparatorChar + "BidPrice.xml";
            if (!File.Exists(EditPath))
            {
                return null;
            }
            List<BidPriceInfo> list = new List<BidPriceInfo>();
            // The list is read under the root name "bidPriceList"; read errors are not caught here
            // and reach the caller.
            list = XmlSerializerHelper.DeserializerFromFile<List<BidPriceInfo>>(EditPath, "bidPriceList");
            return list;
        }
        #endregion
    }
}
