using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using SkinForm.BaseClass;
using SkinForm.FormUI;

namespace SkinForm.Configs
{
    /// <summary>
    /// 皮肤配置：程序目录下 Skins 文件夹中的图片为可选的皮肤背景，选中的皮肤名称保存在其中的 Skin.config
    /// </summary>
    public static class SkinConfigTools
    {
        private const string SkinFolderName = "Skins";
        private const string SkinConfigFileName = "Skin.config";
        private static readonly string[] SkinImageExtensions = { ".png", ".jpg", ".jpeg", ".bmp" };
        private static readonly object syncRoot = new object();
        private static AbstructSkinImage skinImgTwo;

        /// <summary>
        /// 皮肤文件夹
        /// </summary>
        private static string SkinPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SkinFolderName); }
        }

        /// <summary>
        /// 所有皮肤窗体共用的皮肤图片：可选背景取自皮肤文件夹，背景为上次保存的皮肤
        /// </summary>
        public static AbstructSkinImage SkinImgTwo
        {
            get
            {
                lock (syncRoot)
                {
                    if (skinImgTwo == null)
                        skinImgTwo = LoadSkinImage();
                    return skinImgTwo;
                }
            }
        }

        /// <summary>
        /// 设计阶段窗体使用的绘制类
        /// </summary>
        public static AbstractDrawForm GetDrawClass(FrmSkin form)
        {
            return new SkinFormStyle2(form);
        }

        /// <summary>
        /// 保存选中的皮肤名称
        /// </summary>
        public static void SaveSkin(string skinName)
        {
            Directory.CreateDirectory(SkinPath);
            File.WriteAllText(Path.Combine(SkinPath, SkinConfigFileName), skinName, Encoding.UTF8);
        }

        /// <summary>
        /// 读取已保存的皮肤名称；未保存时为空
        /// </summary>
        private static string ReadSavedSkin()
        {
            string file = Path.Combine(SkinPath, SkinConfigFileName);
            return File.Exists(file) ? File.ReadAllText(file, Encoding.UTF8).Trim() : string.Empty;
        }

        private static AbstructSkinImage LoadSkinImage()
        {
            StyleClass1 skinImage = new StyleClass1();
            // The tools button has no fallback drawing: its three frames come from one picture.
            skinImage.BtnToolsNormalImg = skinImage.BtnToolsHotImg = skinImage.BtnToolsDownImg = Properties.Resources.BtnTools;
            if (!Directory.Exists(SkinPath))
                return skinImage;
            List<string> files = new List<string>();
            foreach (string file in Directory.GetFiles(SkinPath))
            {
                if (Array.IndexOf(SkinImageExtensions, Path.GetExtension(file).ToLowerInvariant()) >= 0)
                    files.Add(file);
            }
            files.Sort(StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                using (Image img = Image.FromFile(file))
                {
                    skinImage.BgImgList.Add(new Bitmap(img));
                }
                skinImage.Names.Add(Path.GetFileNameWithoutExtension(file));
            }
            int saved = skinImage.Names.IndexOf(ReadSavedSkin());
            if (saved >= 0)
                skinImage.BackgroundImg = new Bitmap(skinImage.BgImgList[saved]);
            return skinImage;
        }
    }
}
