/*
 * Installs a bundled TrueType font when it is missing from the Windows Fonts folder. It copies the
 * font from the application's own Fonts directory, loads it as a font resource, broadcasts a
 * font-change message and records it in the fonts section of the profile.
 */
using WELRITEC.BaseLibrary;
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace WELRITEC.BidFileMakingTool.Common
{
    public class FontHelper
    {
        private const int WM_FONTCHANGE = 0x001D;
        private const int HWND_BROADCAST = 0xFFFF;

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int WriteProfileString(string lpszSection, string lpszKeyName, string lpszString);
        [DllImport("user32.dll")]
        private static extern int PostMessage(int hWnd, uint Msg, int wParam, int lParam);
        [DllImport("gdi32")]
        private static extern int AddFontResource(string lpFileName);
        public static void RegisterFont()
        {
            string fontName = "ARIALUNI";
            string fontFile = "ARIALUNI.TTF";
            string fontPath0 = Path.Combine(System.Environment.GetEnvironmentVariable("windir"), "Fonts");
            string fontPath = Path.Combine(fontPath0, fontFile);
            string fontPathSrc = Path.Combine(Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), "Fonts"), fontFile);
            // Nothing happens when the target file already exists, so an existing copy is never
            // replaced; if the bundled source file is missing, File.Copy throws.
            if (!File.Exists(fontPath))
            {
                File.Copy(fontPathSrc, fontPath);
                AddFontResource(fontPath);
                // The broadcast lets running windows refresh their font lists after the new
                // resource is added.
                FontHelper.PostMessage(FontHelper.HWND_BROADCAST, FontHelper.WM_FONTCHANGE, 0, 0);
                WriteProfileString("fonts", fontName + "(TrueType)", fontFile);
            }
        }
    }
}
