using DevAge.Drawing;
using SourceGrid;
using SourceGrid.Cells;
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Comm.Library.Log;
using System.IO.Compression;

namespace WELRITEC.BidPriceLibrary.FileHelper
{
    /// <summary>
    /// SourceGrid控件的读写帮助类
    /// </summary>
    public class SourceGridHelper
    {
        /// <summary>
        /// 文字显示位置枚举
        /// </summary>
        /// <param name="textAlign"></param>
        /// <returns></returns>
        public static ContentAlignment GetTextAlignment(string textAlign = "alignmentmiddle")
        {
            // Matching is case-insensitive, and any value other than left or right, including null
            // or empty, gives MiddleCenter. So "alignmentCenter" and an unknown value give the
            // same result.
            ContentAlignment contentAlignment = ContentAlignment.MiddleCenter;
            if (!string.IsNullOrEmpty(textAlign))
            {
                switch (textAlign.ToLower())
                {
                    case "alignmentleft":
                        contentAlignment = ContentAlignment.MiddleLeft;
                        break;
                    case "alignmentright":
                        contentAlignment = ContentAlignment.MiddleRight;
                        break;
                    default:
                        contentAlignment = ContentAlignment.MiddleCenter;
                        break;
                }
            }
            return contentAlignment;
        }
        /// <summary>
        /// Same mapping as GetTextAlignment but for WinForms controls: only "alignmentleft" and
        /// "alignmentright" (in any case) change the default of Center.
        /// </summary>
        public static HorizontalAlignment GetFrmTextAlignment(string textAlign = "alignmentmiddle")
        {
            HorizontalAlignment contentAlignment = HorizontalAlignment.Center;
            if (!string.IsNullOrEmpty(textAlign))
            {
                switch (textAlign.ToLower())
                {
                    case "alignmentleft":
                        contentAlignment = HorizontalAlignment.Left;
                        break;
                    case "alignmentright":
                        contentAlignment = HorizontalAlignment.Right;
                        break;
                    default:
                        contentAlignment = HorizontalAlignment.Center;
                        break;
                }
            }
            return contentAlignment;
        }
    }
}
