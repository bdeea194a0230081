/*
 * Serves the same list queries as the remote service from XML files on the local disk. Each method
 * first resolves a file path. Fixed queries use a subfolder of the bid library save path, and
 * category queries go through GetQualificationPath, which maps a code to a relative path. The
 * whole file is then deserialized with XmlSerializerHelper under a named root element. A missing
 * file, an unlisted code or a read error does not throw; it leaves the list null and puts a
 * user-facing message into lInfo. Apart from the chapter filter on performance records, no search
 * or paging is applied, and size is set to the number of entries returned.
 */
using System;
using System.Collections.Generic;
using WELRITEC.QualificationModels.StructBaseModel;
using Comm.Library.XML;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseHelper;
using System.IO;

namespace WELRITEC.BidQualificationService
{
    /// <summary>
    /// Local implementation of IBidQualificationService. Each method sets size on every path but
    /// sets lInfo only when something goes wrong, so on success lInfo keeps the caller's value.
    /// </summary>
    public class BidQualificationServiceLocal : IBidQualificationService
    {
        /// <summary>
        /// 获取资质列表信息
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="quaType">资质分类编码</param>
        /// <param name="searchWord"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="size"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<Qualification> GetQualificationList(string userId, string accessToken, string password, string quaType, string searchWord, string pageSize, string page, ref string size, ref string lInfo)
        {
            // Stays null unless the file is read successfully. That is what makes size fall back
            // to "0" further down.
            List<Qualification> listQualification = null;
            string fileName = string.Empty;
            // An unlisted or null category code skips file access entirely and reports that no
            // local data of this type exists.
            if (GetQualificationPath(quaType, out fileName))
            {
                // Qualification and bidder basic info files resolve under the work path from
                // SettingConfig. Performance, finance, licence and project leader files resolve
                // under the bid library save path.
                string filePath = SettingConfig.SystemConfigManager().GetWorkPath() + fileName;
                try
                {
                    // A missing file is treated as an empty library. The message asks the user
                    // whether to open the bid library program to add data, and no exception is
                    // raised.
                    if (File.Exists(filePath))
                    {
                        // The second argument gives the root element name expected in the file,
                        // Qualifications here. Each list type is read with its own root name.
                        listQualification = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(filePath, "Qualifications");
                    }
                    else
                    {
                        lInfo = "本地标书库没有数据，是否打开标书库程序添加数据？";
                    }
                }
                catch (Exception)
                {
                    // Any exception during the read is reported to the user as a file structure
                    // error and is not logged.
                    lInfo = "文件结构错误！";
                }
            }
            else
            {
                lInfo = "本地没有此类型的资质数据！";
            }
            // This runs on every path. Size is "0" for a missing file, an unlisted code, a read
            // error or an empty list, and otherwise the count of entries in the whole file.
            if (listQualification != null)
            {
                size = listQualification.Count.ToString();
            }
            else
            {
                size = "0";
            }
            return listQualification;
        }

        /// <summary>
        /// Maps a two-digit category code to a path relative to a base folder, returning false with
        /// an empty fileName when the code is not listed. For example, "07" yields
        /// \&lt;QuaSaveFolder&gt;\Qualification\Qualification.xml, while "18" lies outside
        /// QuaSaveFolder at \ProjectLeader\ProjectLeader.xml. Codes such as "01", "12" to "15", or
        /// null return false.
        /// </summary>
        private bool GetQualificationPath(string _type, out string fileName)
        {
            bool res = false;
            fileName = string.Empty;
            // The table is rebuilt on every call, so the current value of
            // BidFileMakerSettingConfig.QuaSaveFolder is used each time. Every value begins with a
            // backslash so it can be appended directly to a base path.
            Dictionary<string, string> dict = new Dictionary<string, string>()
            {            
                {"02", "\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\QualificationSCXK\\QualificationSCXK.xml" },
                {"03", "\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\QualificationCPRZ\\QualificationCPRZ.xml" },
                {"04", "\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\QualificationHBTX\\QualificationHBTX.xml" },
                {"05", "\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\QualificationZYJK\\QualificationZYJK.xml" },
                {"06", "\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\QualificationXJS\\QualificationXJS.xml" },
                {"07", "\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\Qualification\\Qualification.xml" },
                {"08", "\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\QualificationZXDJ\\QualificationZXDJ.xml" },
                {"09", "\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\QualificationZLJX\\QualificationZLJX.xml" },
                {"10", "\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\QualificationKJYF\\QualificationKJYF.xml" },
                {"11", "\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\QualificationHYPM\\QualificationHYPM.xml" },
                {"16", "\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\QualificationZLJX_SJ\\QualificationZLJX_SJ.xml" },
                {"17", "\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\QualificationKJYF_SJ\\QualificationKJYF_SJ.xml" },
                {"18","\\ProjectLeader\\ProjectLeader.xml" },
                {"19","\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\Qualification_SurveyReport\\Qualification_SurveyReport.xml" },
                {"20","\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\QualificationSGZZ\\QualificationSGZZ.xml" },
                {"21","\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\QualificationSJZZ\\QualificationSJZZ.xml" },
                {"22","\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\QualificationJLZZ\\QualificationJLZZ.xml" },
                {"23","\\" + BidFileMakerSettingConfig.QuaSaveFolder+ "\\QualificationZLTX\\QualificationZLTX.xml" },
                {"24","\\" + BidFileMakerSettingConfig.QuaSaveFolder + "\\QualificationGJ_JX\\QualificationGJ_JX.xml" },
                {"25","\\" + BidFileMakerSettingConfig.QuaSaveFolder + "\\QualificationSJ_JX\\QualificationSJ_JX.xml" },
                {"26","\\" + BidFileMakerSettingConfig.QuaSaveFolder + "\\QualificationGJ_GCJX\\QualificationGJ_GCJX.xml" },
                {"27","\\" + BidFileMakerSettingConfig.QuaSaveFolder + "\\QualificationSJ_GCJX\\QualificationSJ_GCJX.xml" },
                {"28", "\\" + BidFileMakerSettingConfig.QuaSaveFolder + "\\BidderBasicInfo\\BidderBasicInfo.xml" },
                {"29", "\\" + BidFileMakerSettingConfig.QuaSaveFolder + "\\QualificationQGGYSCXK\\QualificationQGGYSCXK.xml" }
            };
            // Linear scan with exact, case-sensitive string comparison. Dictionary keys are
            // unique, so the first match is the only one. A null _type equals no key and falls
            // through to false.
            foreach (KeyValuePair<string, string> kvp in dict)
            {
                if (kvp.Key == _type)
                {
                    res = true;
                    fileName = kvp.Value;
                    break;
                }
            }
            return res;
        }
        /// <summary>
        /// 获取业绩列表
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="searchWord"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="size"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<Performance> GetPerformanceList(string userId, string accessToken, string password, string searchWord, string pageSize, string page, string startTime, string endTime, string chapterType, ref string size, ref string lInfo)
        {
            // Stays null unless the file is read, so size becomes "0" on every failure path.
            List<Performance> listPerformance = null;
            // The path is fixed under the bid library save path; no category code is involved.
            string filePath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath() + "\\Performance\\Performance.xml";
            
            try
            {
                if (File.Exists(filePath))
                {
                    // The file's root element must be Performances.
                    listPerformance = XmlSerializerHelper.DeserializerFromFile<List<Performance>>(filePath, "Performances");
                    #region 根据章节类型进行筛选
                    // Keeps only records whose ChapterType equals chapterType exactly. Records
                    // with a null ChapterType are dropped, and a null chapterType matches nothing
                    // because string.Equals(null) is false. The size below is the count after this
                    // filter.
                    listPerformance = listPerformance.FindAll(c => c.ChapterType != null && c.ChapterType.Equals(chapterType));
                    #endregion
                }
                else
                {
                    lInfo = "本地标书库没有数据，是否打开标书库程序添加数据？";
                }
            }
            catch (Exception)
            {
                // Any exception here, including one raised by the filter, is reported as a file
                // structure error.
                lInfo = "文件结构错误！";
            }
            if (listPerformance != null)
            {
                size = listPerformance.Count.ToString();
            }
            else
            {
                size = "0";
            }
            return listPerformance;
        }

        public List<Finance> GetFinanceList(string userId, string accessToken, string password, string searchWord, string pageSize, string page, ref string size, ref string lInfo)
        {
            List<Finance> listFinance = null;
            // Finance data lives at a fixed path under the bid library save path.
            string filePath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath() + "\\Finance\\Finance.xml";
            try
            {
                if (File.Exists(filePath))
                {
                    // The file's root element must be Finances.
                    listFinance = XmlSerializerHelper.DeserializerFromFile<List<Finance>>(filePath, "Finances");
                }
                else
                {
                    lInfo = "本地标书库没有数据，是否打开标书库程序添加数据？";
                }
            }
            catch (Exception)
            {
                lInfo = "文件结构错误！";
            }
            // Size is the full entry count of the file, or "0" when nothing was read.
            if (listFinance != null)
            {
                size = listFinance.Count.ToString();
            }
            else
            {
                size = "0";
            }
            return listFinance;
        }

        public List<BusinessLicense> GetBusinessLicenseList(string userId, string accessToken, string password, string searchWord, string pageSize, string page, ref string size, ref string lInfo)
        {
            List<BusinessLicense> listBL = null;
            // Licence data lives at a fixed path under the bid library save path.
            string filePath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath() + "\\BusinessLicense\\BusinessLicense.xml";
            try
            {
                if (File.Exists(filePath))
                {
                    // The file's root element must be BusinessLicenses.
                    listBL = XmlSerializerHelper.DeserializerFromFile<List<BusinessLicense>>(filePath, "BusinessLicenses");
                }
                else
                {
                    lInfo = "本地标书库没有数据，是否打开标书库程序添加数据？";
                }
            }
            catch (Exception)
            {
                lInfo = "文件结构错误！";
            }
            // Size is the full entry count of the file, or "0" when nothing was read.
            if (listBL != null)
            {
                size = listBL.Count.ToString();
            }
            else
            {
                size = "0";
            }
            return listBL;
        }
        /// <summary>
        /// 获取项目负责人列表信息
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="quaType">资质分类编码</param>
        /// <param name="searchWord"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="size"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<ProjectLeader> GetProjectLeaderList(string userId, string accessToken, string password, string quaType, string searchWord, string pageSize, string page, ref string size, ref string lInfo)
        {
            List<ProjectLeader> listProject = null;
            string fileName = string.Empty;
            // The category code goes through the same table as the qualifications. "18" is the
            // entry that points at the ProjectLeader file, but any listed code is accepted and its
            // file is read as ProjectLeader records.
            if (GetQualificationPath(quaType, out fileName))
            {
                // Unlike the qualification query, the relative path is appended to the bid library
                // save path rather than the work path.
                string filePath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath() + fileName;
                try
                {
                    if (File.Exists(filePath))
                    {
                        // The file's root element must be ProjectLeaders.
                        listProject = XmlSerializerHelper.DeserializerFromFile<List<ProjectLeader>>(filePath, "ProjectLeaders");
                    }
                    else
                    {
                        lInfo = "本地标书库没有数据，是否打开标书库程序添加数据？";
                    }
                }
                catch (Exception)
                {
                    lInfo = "文件结构错误！";
                }
            }
            else
            {
                lInfo = "本地没有此类型的资质数据！";
            }


            // Size is the number of entries read, or "0" on every failure path.
            if (listProject != null)
            {
                size = listProject.Count.ToString();
            }
            else
            {
                size = "0";
            }
            return listProject;
        }

        public List<BidderBasicInfo> GetBidderBasicInfoList(string userId, string accessToken, string password, string quaType, string searchWord, string pageSize, string page, ref string size, ref string lInfo)
        {
            List<BidderBasicInfo> listBidderBasicInfo = null;
            string fileName = string.Empty;
            // Code "28" is the entry that maps to the BidderBasicInfo file under QuaSaveFolder.
            if (GetQualificationPath(quaType, out fileName))
            {
                // Resolved under the work path, the same base as the qualification query.
                string filePath = SettingConfig.SystemConfigManager().GetWorkPath() + fileName;
                try
                {
                    if (File.Exists(filePath))
                    {
                        // The file's root element must be BidderBasicInfos.
                        listBidderBasicInfo = XmlSerializerHelper.DeserializerFromFile<List<BidderBasicInfo>>(filePath, "BidderBasicInfos");
                    }
                    else
                    {
                        lInfo = "本地标书库没有数据，是否打开标书库程序添加数据？";
                    }
                }
                catch (Exception)
                {
                    lInfo = "文件结构错误！";
                }
            }
            else
            {
                lInfo = "本地没有此类型的资质数据！";
            }
            // Size is the number of entries read, or "0" on every failure path.
            if (listBidderBasicInfo != null)
            {
                size = listBidderBasicInfo.Count.ToString();
            }
            else
            {
                size = "0";
            }
            return listBidderBasicInfo;
        }

    }
}
