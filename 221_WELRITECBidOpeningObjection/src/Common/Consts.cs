/*
 * Keeps shared static state for the current pack, a pack flag and the user, and builds local
 * working folders under the application's project data directory. Each folder is created on
 * demand. GetEditPath needs packInfo to be assigned first, because it reads TenderNoNumber from
 * it.
 */
using System.IO;

using WELRITEC.BaseModel.User;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.BidOpeningObjection.Common
{
    public class Consts
    {
        public static PackInfo packInfo;
        public static bool HasPack;
        public static UserInfo userInfo;
        /// <summary>
        /// 开标异议附件上传的文件类型
        /// </summary>
        public const string ObjectionFileType = "bidOpeningObjectionFile";

        public static string GetEditPath()
        {
             // With a project path of "D:\Data\" and TenderNoNumber "T01", this gives
             // "D:\Data\T01\ObjectionTemp" on Windows. The tender folder is created along with the
             // leaf, because CreateDirectory builds every missing level.
             string path = GetLocalProjectPath() + packInfo.TenderNoNumber + Path.DirectorySeparatorChar + "ObjectionTemp";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        public static string GetLocalProjectPath()
        {
            string currentLocalPath = Application.GetApplicationProjectDataPath();
            // The trailing separator lets callers append a folder name directly without adding
            // their own.
            currentLocalPath = currentLocalPath + Path.DirectorySeparatorChar;

            if (!Directory.Exists(currentLocalPath)) Directory.CreateDirectory(currentLocalPath);
            return currentLocalPath;
        }
    }
}
