/*
 * Builds the temporary folder path for one project, under the local project data folder and named
 * after its tender number.
 */
using WELRITEC.ProjectService.Model;
using System.IO;


namespace WELRITEC.ProjectManagerCommonInfo.Controller
{
    public class SoftwareController
    {
        private static readonly object _obj = new object();
        private static SoftwareController instance = null;

        public static SoftwareController Instance
        {
            get
            {

                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new SoftwareController();
                    }
                }

                return instance;
            }
        }

        private SoftwareController()
        {

        }

        /// <summary>
        /// 获取临时temp目录的路径
        /// </summary>
        /// <param name="tenderProjectPacks">tenderProjectPacks中存在项目编号</param>
        /// <returns>返回项目编号下的临时文件夹</returns>
        public string GetBidTempPath(TenderProjectPacks tenderProjectPacks)
        {
            // The root from GetLocalProjectPath ends with a separator and is created if missing,
            // but the temp folder itself is not created here. For example, root D:\data\ with
            // tender number T001 gives D:\data\T001\temp. tenderProjectPacks must not be null.
            string path = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), tenderProjectPacks.TenderNoNumber + "\\temp");
            return path;
        }


       
    }
}
