/*
 * Uses a marker file named BidResponse.Guide in the application startup folder to decide whether
 * the usage guide is shown. HasShowGuide reports on the file's absence and SetGuideHide deletes
 * it. Both log and swallow file-system errors, so neither throws to the caller.
 */
using Comm.Library.Log;
using System;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 投标工具使用指引
    /// </summary>
    internal class GuideController
    {
        private static readonly object _obj = new object();
        private static GuideController instance = null;
        public static GuideController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new GuideController();
                    }
                }
                return instance;
            }
        }

        private GuideController()
        {
        }

        /// <summary>
        /// 判断是否需要展示使用指引
        /// </summary>
        public bool HasShowGuide()
        {
            // Returns true only when the marker file is absent; an existing file or a failed check
            // gives false.
            bool hasShow = false;
            try
            {
                string CurrentPath = Path.Combine(Application.StartupPath, "BidResponse.Guide");
                if (!File.Exists(CurrentPath))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-判断是否展示过指引失败", ex);
            }
            return hasShow;
        }

        /// <summary>
        /// 删除指引标识文件BidResponse.guide
        /// </summary>
        public void SetGuideHide()
        {
            try
            {
                string CurrentPath = Path.Combine(Application.StartupPath, "BidResponse.Guide");
                // Deleting only when the file is present makes a second call do nothing. A failed
                // delete is logged and leaves the file in place.
                if (File.Exists(CurrentPath))
                {
                    File.Delete(CurrentPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-判断是否展示过指引失败", ex);
            }
        }
    }
}
