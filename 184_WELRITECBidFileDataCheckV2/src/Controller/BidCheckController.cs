/*
 * Gate checks that run before a bid pack is encrypted, each returning true to let the work go on
 * and false to stop it, usually after a modal prompt. IsHasEncryptFile asks before redoing an
 * existing encrypted pack, IsPayBidServiceFee checks the fee status, and CheckBidPrice walks the
 * prices that GetBidPriceList reads. CheckHardDiskSpace relies on IsHaveEnoughSize and
 * GetHardDiskFreeSpace to measure the drive that holds Consts.EditPath. The pack, price and disk
 * checks all work from Consts.EditPath, and the class keeps no fields of its own.
 */
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseLibrary;
using WELRITEC.PriceModels;
using System;
using System.Collections.Generic;
using System.IO;
using Comm.Library.Security;
using Comm.Library.XML;
using Comm.Library.Log;

namespace WELRITEC.BidFileDataCheckV2.Controller
{
    /// <summary>
    /// 投资文件数据检测的控制器
    /// </summary>
    public class BidCheckController
    {
        /// <summary>
        /// 判断打包文件是否已经加密压缩过
        /// </summary>
        public static bool IsHasEncryptFile(string packCode)
        {
            // The pack file is named from the 32-character MD5 of the pack code plus ".etb", so
            // the same code always maps to the same file in the edit folder.
            var LockBidPackCodeMD5 = StringCryptography.StringTo32MD5(packCode);
            var bidFileName = Path.Combine(Consts.EditPath, LockBidPackCodeMD5 + ".etb");
            if (File.Exists(bidFileName))
            {
                //打包文件已存在，是否要进行再次加密？
                var result = FrmMessage.Show("文件已经全部加密完成，是否再次进行加密操作？", "提示", FrmMessageType.YesNo);
                // Only an explicit No stops the work; a Yes, or no existing file at all, returns
                // true.
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 是否需要缴纳标书服务费，如果需要缴纳标书服务费时程序关闭
        /// </summary>
        /// <returns></returns>
        public static bool IsPayBidServiceFee(bool IsNeedBidServiceFee, string BidServiceFeeStatus)
        {
            // When no fee is needed the status is ignored; otherwise only "01" (paid) and "02"
            // (audit passed) let the work go on, so unpaid, rejected and pending statuses all show
            // the notice and return false.
            if (IsNeedBidServiceFee)
            {
                if (BidServiceFeeStatus != Common.BidServiceFeeStatusEnum.HavePaid && BidServiceFeeStatus != Common.BidServiceFeeStatusEnum.PassAudit)
                {
                    FrmMessage.ShowModal("投标服务费未缴纳，请关闭此窗口程序，到 ‘我的项目’ 完成支付后再执行加密！");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 验证报价信息（当为第一阶段且包含经济标时才判断）
        /// 报价是否为空或为0，是则弹出提示
        /// </summary>
        /// <param name="stageType"></param>
        /// <param name="bidMakeType"></param>
        /// <returns></returns>
        public static bool CheckBidPrice(string stageType, string bidMakeType)
        {
            try
            {
                var messageStr = string.Empty;
                // A missing folder or file makes GetBidPriceList return null; replacing that with
                // a one-item list holding null sends the case through the null-entry branch below,
                // so the user is still told the price is empty.
                List<BidPriceInfo> priceInfoList = GetBidPriceList() ?? new List<BidPriceInfo> { null };
                // Prices are checked only in stage "01" and when the make type contains "03";
                // "010203" passes by substring, while "01", "02" and "0102" skip the loop and
                // return true.
                if (stageType == "01" && bidMakeType.Contains(Common.BidFileMakerTypeEnum.ECONOMICS))
                {
                    messageStr = "您好,您的报价信息为空，是否继续？";
                    // 1-based position of the current entry, used in the message only when the
                    // list has more than one entry; e.g. the third of four entries gives "第 3 个".
                    // It advances for every entry, including skipped and null ones.
                    var index = 1;
                    foreach (BidPriceInfo priceInfoModel in priceInfoList)
                    {
                        if (priceInfoModel != null )
                        {
                            // Entries with an empty name are passed over with no prompt.
                            if (!string.IsNullOrEmpty((string)priceInfoModel.PriceItem.Name))
                            {
                                if (string.IsNullOrEmpty((string)priceInfoModel.PriceItem.Value))
                                {
                                    // When the setting demands a price, an empty value ends the
                                    // check with a modal notice; otherwise the user may answer Yes
                                    // and go on to the next entry.
                                    if (SettingConfig.SystemConfigManager().GetAppSettingsIsMustPrice())
                                    {
                                        messageStr = "您好,您的报价信息为空，不可以继续操作！";
                                        if (priceInfoList.Count > 1)
                                        {
                                            messageStr = "您好,您的第 " + index.ToString() + " 个报价信息为空，不可以继续！";
                                        }
                                        FrmMessage.ShowModal(messageStr);
                                        return false;
                                    }
                                    else
                                    {
                                        if (priceInfoList.Count > 1)
                                        {
                                            messageStr = "您好,您的第 " + index.ToString() + " 个报价信息为空，是否继续？";
                                        }
                                        var confirmResult = FrmMessage.Instance.ShowMessageBox(messageStr, FrmMessageType.YesNo);
                                        //报价为空提示
                                        if (confirmResult == System.Windows.Forms.DialogResult.No)
                                        {
                                            return false;
                                        }
                                    }
                                }
                                else
                                {
                                    string tempMoney = (string)priceInfoModel.PriceItem.Value;
                                    double tempMoneyVal = 0;
                                    // A value that fails to parse leaves tempMoneyVal at 0, so
                                    // text such as "abc" is handled the same as a zero price.
                                    double.TryParse(tempMoney, out tempMoneyVal);
                                    if (tempMoneyVal == 0)
                                    {
                                        messageStr = "您好,您的报价为0，是否继续？";
                                        if (SettingConfig.SystemConfigManager().GetAppSettingsIsMustPrice())
                                        {
                                            messageStr = "您好,您的报价为0，不可以继续操作！";
                                            if (priceInfoList.Count > 1)
                                            {
                                                messageStr = "您好,您的第 " + index.ToString() + " 个报价为0，不可以继续！";
                                            }
                                            FrmMessage.ShowModal(messageStr);
                                            return false;
                                        }
                                        else
                                        {
                                            if (priceInfoList.Count > 1)
                                            {
                                                messageStr = "您好,您的第 " + index.ToString() + " 个报价为0，是否继续？";
                                            }
                                            var confirmResult = FrmMessage.Instance.ShowMessageBox(messageStr, FrmMessageType.YesNo);
                                            //报价为0提示
                                            if (confirmResult == System.Windows.Forms.DialogResult.No)
                                            {
                                                return false;
                                            }
                                        }
                                       

                                    }
                                }
                            }
                        }
                        else
                        {

                            // A null entry, including the placeholder used when no price file
                            // exists, gets the same empty-price handling as an entry with an empty
                            // value.
                            if (SettingConfig.SystemConfigManager().GetAppSettingsIsMustPrice())
                            {
                                messageStr = "您好,您的报价信息为空，不可以继续操作！";
                                if (priceInfoList.Count > 1)
                                {
                                    messageStr = "您好,您的第 " + index.ToString() + " 个报价信息为空，不可以继续！";
                                }
                                FrmMessage.ShowModal(messageStr);
                                return false;
                            }
                            else
                            {
                                if (priceInfoList.Count > 1)
                                {
                                    messageStr = "您好,您的第 " + index.ToString() + " 个报价信息为空，是否继续？";
                                }
                                var confirmResult = FrmMessage.Instance.ShowMessageBox(messageStr, FrmMessageType.YesNo);
                                //报价为空提示
                                if (confirmResult == System.Windows.Forms.DialogResult.No)
                                {
                                    return false;
                                }
                            }
                        }
                        index++;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, for example a null bidMakeType in stage "01" or a failed read, is
                // logged and treated as a failed check.
                LogHelper.WriteLog("一键加密前的验证未通过", e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取报价基础数据
        /// </summary>
        /// <returns></returns>
        public static List<WELRITEC.PriceModels.BidPriceInfo> GetBidPriceList()
        {
            //读取报价数据
            string bidPricePath = Consts.EditPath;
            // A missing edit folder is created before null is returned, so this read also has a
            // side effect on the disk.
            if (!Directory.Exists(bidPricePath))
            {
                Directory.CreateDirectory(bidPricePath);
                return null;
            }

            string path = bidPricePath + Path.DirectorySeparatorChar + "BidPrice.xml";
            if (!File.Exists(path))
            {
                return null;
            }
            List<BidPriceInfo> priceInfoList = new List<BidPriceInfo>();
            // The XML root element is expected to be "bidPriceList"; the empty list built above is
            // replaced by whatever the deserializer returns.
            priceInfoList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceInfo>>(path, "bidPriceList");
            return priceInfoList;
        }

        public static bool CheckHardDiskSpace()
        {
            int bidHardDiskSpace = 0;
            // IsHaveEnoughSize hands back its threshold through the out parameter, so the notice
            // shows the same figure the check used.
            if (!IsHaveEnoughSize(out bidHardDiskSpace))
            {
                var hardDiskName = System.IO.Directory.GetDirectoryRoot(Consts.EditPath);
                FrmMessage.ShowModal(string.Format("您的工作磁盘区“{0}”剩余空间已不足{1}GB，无法正常加密！", hardDiskName, bidHardDiskSpace));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取磁盘的剩余空间（GB）
        /// </summary>
        /// <returns></returns>
        private static float GetHardDiskFreeSpace(string str_HardDiskName)
        {
            float HardDiskFreeSpace = 0;
            System.IO.DriveInfo[] s = System.IO.DriveInfo.GetDrives();
            foreach (System.IO.DriveInfo drive in s)
            {
                // Drive names and GetDirectoryRoot both take a form such as "D:\" and are compared
                // ignoring case; if no drive matches, the result stays 0 and the space check
                // fails.
                if (drive.Name.Equals(str_HardDiskName, StringComparison.CurrentCultureIgnoreCase))
                {
                    // TotalFreeSpace is a long, so these are integer divisions and the result is
                    // whole gigabytes, e.g. 2.9 GB free becomes 2 and 1.99 GB becomes 1.
                    HardDiskFreeSpace = drive.TotalFreeSpace / 1024 / 1024 / 1024;
                    break;
                }
            }
            return HardDiskFreeSpace;
        }

        private static bool IsHaveEnoughSize(out int bidHardDiskSpace)
        {
            // The minimum is 2 GB; because the test is strictly less than, a drive showing exactly
            // 2 whole gigabytes passes and one showing 1 fails.
            bidHardDiskSpace = 2;

            var hardDiskName = System.IO.Directory.GetDirectoryRoot(Consts.EditPath);
            float hardDiskFreeSpace = GetHardDiskFreeSpace(hardDiskName);
            //剩余磁盘空间小于2G时不让创建投标文件
            if (hardDiskFreeSpace < bidHardDiskSpace)
            {
                return false;
            }
            return true;
        }
    }
}
