/*
 * Decides whether the first-run guide should appear, using a marker file named BidResponse.Guide
 * in the application startup folder. HasShowGuide reports true while the marker is absent, and
 * SetGuideHide deletes it. File errors are logged; HasShowGuide then returns false and
 * SetGuideHide does nothing more.
 */
using Comm.Library.Log;
using System;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 指引控制类
    /// </summary>
    internal class GuideController
    {
        #region 单例实例
        private static readonly object _obj = new Object();
        private static GuideController instance = null;
        private GuideController()
        {
        }
        public static GuideController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new GuideController();
                    }
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// 是否已展示指引
        /// </summary>
        public bool HasShowGuide()
        {
            bool result = false;
            try
            {
                string filePath = Path.Combine(Application.StartupPath, "BidResponse.Guide");
                if (!File.Exists(filePath))
                {
                    // Returns true only when the file is missing. If the file exists, or the check
                    // throws, the result stays false.
                    return true;
                }
            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("投标响应-判断是否展示过指引失败", ex);
            }
            return result;
        }

        /// <summary>
        /// 设置指引 隐藏
        /// </summary>
        public void SetGuideHide()
        {
            try
            {
                string filePath = Path.Combine(Application.StartupPath, "BidResponse.Guide");
                if (File.Exists(filePath))
                {
                    // After this delete, later calls to HasShowGuide return true.
                    File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {

                LogHelper.WriteLog("投标响应-判断是否展示过指引失败", ex);
            }
        }
    }
}
