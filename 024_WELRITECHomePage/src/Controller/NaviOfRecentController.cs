/*
 * Reads the recent-projects list from the local project folder reported by TenderInfoController. A
 * lazily built singleton with no state of its own does the reading. A missing file gives an empty
 * list. Entries without a tender number are dropped before the list is returned.
 */
using System.Collections.Generic;
using System.IO;
using Comm.Library.XML;
using System.IO.Compression;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectManagerCommonInfo.Controller;

namespace WELRITEC.HomePage.Controller
{
    public class NaviOfRecentController
    {
        private static readonly object _obj = new object();

        private static NaviOfRecentController instance = null;

        /// <summary>
        /// 单例
        /// </summary>
        public static NaviOfRecentController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new NaviOfRecentController();
                        }
                    }
                }
                return instance;
            }
        }

        private NaviOfRecentController()
        {
        }

        /// <summary>
        /// 获取最近文件列表
        /// </summary>
        /// <returns></returns>
        public List<TenderProjectPacks> GetRecentList()
        {
            List<TenderProjectPacks> recentList = new List<TenderProjectPacks>();
            string recentFilePath = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), WELRITEC.Res.xmlRes.ProjectXmlInfo.RecentXml);
            if (File.Exists(recentFilePath))
            {
                // The null check below covers a null result from deserialization, which is then
                // returned as is.
                recentList = XmlSerializerHelper.DeserializerFromFile<List<TenderProjectPacks>>(recentFilePath,"tenderProjectList");
            }
            if (recentList != null)
            {
                // Entries with a null or empty TenderNoNumber are removed. Example: three entries,
                // one with a blank number, return two.
                recentList.RemoveAll(x => string.IsNullOrEmpty(x.TenderNoNumber));
            }
            return recentList;
        }
    }
}
