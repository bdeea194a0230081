/*
 * Loads branding images from the application's resource folder. Each method asks the
 * ResSystemConfig singleton for the root res path and the configured platform type, joins them
 * into a platform folder, then adds one fixed file name. A missing file gives null rather than an
 * exception, so callers must check the result before use. The methods keep no state between calls
 * and can be called in any order; the config file is loaded the first time anything asks for the
 * ResSystemConfig singleton.
 */
using System.Drawing;
using System.IO;

namespace WELRITEC.Res
{
    public  class ImageRes
    {

        /// <summary>
        /// 获取认证登录小图
        /// </summary>
        /// <returns></returns>
        public static Image GetAuthenticationImgRes()
        {
            // Example: root c:\app with no PlatformType in the config gives
            // c:\app\res\WELRITECService\Authentication70.png, because the platform falls back to
            // WELRITECService.
            string resFilePath = ResSystemConfig.SystemConfigManager().GetApplicationStartupRootResPath();
            // The folder name comes from the PlatformType appSetting, so changing that setting
            // points every image method at another folder without code changes.
            string platformType = ResSystemConfig.SystemConfigManager().GetAppSettingsPlatformType();
            resFilePath = System.IO.Path.Combine(resFilePath, platformType);

            string fileName = System.IO.Path.Combine(resFilePath,"Authentication70.png");
            // File.Exists also returns false when the path is invalid or cannot be read, which
            // takes the same null return as a missing file.
            if (File.Exists(fileName))
            {
                // Image.FromFile keeps the file open for the life of the image, so the caller owns
                // the returned image and should dispose it to release the file.
                Image img = Image.FromFile(fileName);
                return img;
            }
            return null;
        }

        /// <summary>
        /// 获取主Logo icon
        /// </summary>
        /// <returns></returns>
        public static Icon GetMainLogoIconRes()
        {
            string resFilePath = ResSystemConfig.SystemConfigManager().GetApplicationStartupRootResPath();
            string platformType = ResSystemConfig.SystemConfigManager().GetAppSettingsPlatformType();
            resFilePath = System.IO.Path.Combine(resFilePath, platformType);

            string fileName = System.IO.Path.Combine(resFilePath, "mainlogo.ico");
            if (File.Exists(fileName))
            {
                // The caller owns the returned Icon and is responsible for disposing it.
                Icon img = new Icon(fileName);
                return img;
            }
            return null;
        }

        /// <summary>
        /// 获取主Logo 70像素Img
        /// </summary>
        /// <returns></returns>
        public static Image GetMainLogo70Res()
        {
            string resFilePath = ResSystemConfig.SystemConfigManager().GetApplicationStartupRootResPath();
            string platformType = ResSystemConfig.SystemConfigManager().GetAppSettingsPlatformType();
            resFilePath = System.IO.Path.Combine(resFilePath, platformType);

            string fileName = System.IO.Path.Combine(resFilePath, "mainlogo70.png");
            if (File.Exists(fileName))
            {
                // Each call builds a new Image, so repeated calls load the file again and return
                // separate objects.
                Image img = Image.FromFile(fileName);
                return img;
            }
            return null;
        }

        /// <summary>
        /// 获取主Logo的白色 70像素Img
        /// </summary>
        /// <returns></returns>
        public static Image GetMainLogoWhite70Res()
        {
            string resFilePath = ResSystemConfig.SystemConfigManager().GetApplicationStartupRootResPath();
            string platformType = ResSystemConfig.SystemConfigManager().GetAppSettingsPlatformType();
            resFilePath = System.IO.Path.Combine(resFilePath, platformType);

            string fileName = System.IO.Path.Combine(resFilePath, "mainlogoWhite70.png");
            if (File.Exists(fileName))
            {
                Image img = Image.FromFile(fileName);
                return img;
            }
            return null;
        }

        /// <summary>
        /// 获取Logo 24像素Img
        /// </summary>
        /// <returns></returns>
        public static Image GetMainLogo24Res()
        {
            string resFilePath = ResSystemConfig.SystemConfigManager().GetApplicationStartupRootResPath();
            string platformType = ResSystemConfig.SystemConfigManager().GetAppSettingsPlatformType();
            resFilePath = System.IO.Path.Combine(resFilePath, platformType);

            string fileName = System.IO.Path.Combine(resFilePath, "logo24.png");
            if (File.Exists(fileName))
            {
                Image img = Image.FromFile(fileName);
                return img;
            }
            return null;
        }

        /// <summary>
        /// 获取Logo 16像素Img
        /// </summary>
        /// <returns></returns>
        public static Image GetMainLogo16Res()
        {
            string resFilePath = ResSystemConfig.SystemConfigManager().GetApplicationStartupRootResPath();
            string platformType = ResSystemConfig.SystemConfigManager().GetAppSettingsPlatformType();
            resFilePath = System.IO.Path.Combine(resFilePath, platformType);

            string fileName = System.IO.Path.Combine(resFilePath, "logo16.png");
            if (File.Exists(fileName))
            {
                Image img = Image.FromFile(fileName);
                return img;
            }
            return null;
        }

        /// <summary>
        /// 获取招标监管插件Logo 24像素Img
        /// </summary>
        /// <returns></returns>
        public static Image GetCAMainLogo24Res()
        {
            string resFilePath = ResSystemConfig.SystemConfigManager().GetApplicationStartupRootResPath();
            string platformType = ResSystemConfig.SystemConfigManager().GetAppSettingsPlatformType();
            resFilePath = System.IO.Path.Combine(resFilePath, platformType);

            // Reads the same logo24.png as GetMainLogo24Res, so for a given platform the two
            // methods return the same picture.
            string fileName = System.IO.Path.Combine(resFilePath, "logo24.png");
            if (File.Exists(fileName))
            {
                Image img = Image.FromFile(fileName);
                return img;
            }
            return null;
        }
    }
}
