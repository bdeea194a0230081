/*
 * Starts the external bid opening tool for a set of packs. EnterOpeningRoom serializes the user,
 * tender and pack details to an argument file in the tender's local project folder. It then
 * launches the tool named in the module config, passing that file's path, the stage type and an
 * opening-type code. GetPackInfosForOpen selects the packs by decryption method. Each failure is
 * shown in a message box owned by the given control, and most are also logged.
 */
using WELRITEC.CommonMessage;
using WELRITEC.Membership;
using WELRITEC.ProjectService.Model;
using WELRITEC.RemoteBidOpening.Common;
using WELRITEC.RemoteBidOpening.Model;
using WELRITEC.RemoteBidOpening.Views;
using WELRITEC.RemoteBidOpening.Views.Controls;
using System;
using System.Collections.Generic;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using System.Windows.Forms;
using System.IO;
using WELRITEC.JsonHelper;
using Comm.Library.Log;
using WELRITEC.GetProjectConfigFile;
namespace WELRITEC.RemoteBidOpening.Controller {
    internal class EnterOpeningRoomController
    {        

        //不允许其他类用New创建实例
        private EnterOpeningRoomController() { }
        private static readonly object obj = new object();
        private static EnterOpeningRoomController instance = null;
        public static EnterOpeningRoomController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new EnterOpeningRoomController();
                        }
                    }
                }
                return instance;
            }

        }

        /// <summary>
        /// The argument file is written before the opening type is checked, so an unknown type
        /// leaves the file in place but starts nothing.
        /// </summary>
        internal void EnterOpeningRoom(Control c, List<PackInfo> packInfoList, EnumOpenType openType)
        {
            try
            {
                // The folder is the local project path plus the tender number, and it is created
                // below if absent.
                string mPath = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderNoNumber);
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("userInfo", Consts.MemerShip.MembershipAccountInfo);
                dic.Add("tenderNo", ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderNo);
                dic.Add("tenderNoNumber", ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderNoNumber);
                dic.Add("packList", packInfoList);
                dic.Add("tenderPath", mPath);
                dic.Add("tenderName", ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderName);
                dic.Add("isPack", ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.IsPack);

                dic.Add("tenderMethod", ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderMethod);
                dic.Add("qualificationMethod", ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.QualificationMethod);
                dic.Add("iSNoCaTender", ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.ISNoCaTender);

             
                string fileName = "batchBidOpeingStartArgsFile.xml";
             
                //创建目录
                if (!Directory.Exists(mPath))
                {
                    Directory.CreateDirectory(mPath);
                }
                string pathFilename = Path.Combine(mPath, fileName);

                //写入文件
                bool isSuccess = JsonResolveTool.SerializeToFile(dic, pathFilename, true);

                // A failed write aborts with a retry message and no launch.
                if (isSuccess)
                {
                    GetConfigFile getConfig = new GetConfigFile(Consts.ConfigFilePath);
                    // An empty or missing BidOpeningToolName setting falls back to a fixed file
                    // name; the tool is looked up in Application.StartupPath.
                    string ToolName = getConfig.GetAppSettingsKeyValue("BidOpeningToolName");
                    if (string.IsNullOrEmpty(ToolName))
                    {
                        ToolName = "bidOpeningToolName";
                    }
                    string configPath = Path.Combine(Application.StartupPath, ToolName);

                    if (File.Exists(configPath))
                    {
                        string openingType = GetOpeningType(openType);
                        if (string.IsNullOrEmpty(openingType))
                        {
                            MessageBox.Show(c, "进入开标室失败,获取开标阶段类型失败！");
                            LogHelper.WriteLog("进入开标室失败,获取开标阶段类型失败！");
                            return;
                        }
                        // The file path is quoted so a folder name with spaces stays one argument;
                        // the stage type and opening code follow as separate arguments, for
                        // example code 02 for a price row.
                        System.Diagnostics.Process.Start(configPath, "\"" + pathFilename + "\" " + ProjectManagerCommonInfo.ProjectContext.StageType + " " + openingType);
                    }
                    else
                    {
                        MessageBox.Show(c, "没有找到功能模块!开标工具\n请您卸载投标管家后重新安装.");
                        LogHelper.WriteLog("没有找到功能模块!开标工具\n请您卸载投标管家后重新安装.");
                    }
                }
                else
                {
                    MessageBox.Show(c, "进入开标室失败,请重试！");
                }
            }
            catch (Exception ec)
            {
                MessageBox.Show(c, "进入开标室失败,请重试！");
                LogHelper.WriteLog("进入开标室失败", ec);
            }
        }

        /// <summary>
        /// Maps a row type to the tool's code: All gives "00", Business and BusinessAndTech give
        /// "01", Price gives "02", and UnKnown gives an empty string that EnterOpeningRoom treats
        /// as a failure.
        /// </summary>
        private string GetOpeningType(EnumOpenType openType)
        {
            switch (openType)
            {
                case EnumOpenType.All:
                    return "00";
                case EnumOpenType.Business:
                case EnumOpenType.BusinessAndTech:
                    return "01";
                case EnumOpenType.Price:
                    return "02";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Keeps packs whose BidDocumentDecryptionMethod is "00". Null or empty input and any
        /// exception give null, while input with no match gives an empty list, so callers must
        /// check for both.
        /// </summary>
        internal List<PackInfo> GetPackInfosForOpen(List<PackInfo> list)
        {
            if (list != null && list.Count > 0)
            {
                try
                {
                    List<PackInfo> pinfo = new List<PackInfo>();
                    foreach (PackInfo p in list)
                    {
                        if (p.BidDocumentDecryptionMethod == "00")
                        {
                            pinfo.Add(p);
                        }
                    }
                    return pinfo;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("远程开标-获取开标包件信息失败", ex);
                }
                return null;
            }
            else {
                return null;
            }

        }
    }
}
