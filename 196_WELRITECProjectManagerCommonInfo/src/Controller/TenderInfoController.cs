/*
 * Gives the local project data folder and looks up display text for tender-method and
 * current-progress codes in the dictionaries held by Consts. The folder lookup creates the folder
 * when it is missing. Both text lookups return an empty string when the code is not found and log
 * any exception instead of throwing. A double-checked lazy singleton is the only way to get an
 * instance.
 */
using System;
using WELRITEC.ProjectService.Model;
using System.IO;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManagerCommonInfo.Common;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;
using Comm.Library;
using WELRITEC.Internationalized;
using WELRITEC.AppFrame;
using System.Windows.Forms;


namespace WELRITEC.ProjectManagerCommonInfo.Controller
{
    public class TenderInfoController
    {
        private static readonly object _obj = new object();
        private static TenderInfoController instance = null;

        public static TenderInfoController Instance
        {
            get
            {

                if (instance == null)
                {
                    lock (_obj)
                    {
                        // The second null test inside the lock stops a thread that waited on the
                        // lock from replacing an instance another thread has just created.
                        if (instance == null)
                        {
                            instance = new TenderInfoController();
                        }
                    }
                }

                return instance;
            }
        }

        private TenderInfoController()
        {

        }


    



        public string GetLocalProjectPath()
        {
            string path = WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath();
            // The trailing separator lets callers append a relative path by plain concatenation or
            // Path.Combine.
            path += Path.DirectorySeparatorChar;
            // The folder is checked on every call and created when missing, so callers can write
            // into it at once.
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            return path;
        }

        public string GetTenderMethodStr(string key)
        {
            string tenderMethodStr = "";
            try
            {
                // A null dictionary or an unknown key gives an empty string. Any exception during
                // the lookup is logged and also ends in an empty string.
                if (Consts .DicTenderMethodType!=null&& Consts.DicTenderMethodType.ContainsKey(key))
                {
                    tenderMethodStr = Consts.DicTenderMethodType[key];
                }
                else
                {
                    tenderMethodStr = "";
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("获取项目类型字符串失败", exp);
            }

            return tenderMethodStr;

        }

        public string GetCurrentProcessStr(string key)
        {
            string tenderMethodStr = "";
            try
            {
                // This check tests the key, not the dictionary, for null or empty. A missing
                // dictionary throws, is logged by the catch, and the empty string is returned.
                if (!string.IsNullOrEmpty(key) && Consts.DicCurrentProcess.ContainsKey(key))
                {
                    tenderMethodStr = Consts.DicCurrentProcess[key];
                }
                else
                {
                    tenderMethodStr = "";

                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("招采项目-不包含此进度信息", exp);
            }

            return tenderMethodStr;

        }

       
       

       
    }
}
