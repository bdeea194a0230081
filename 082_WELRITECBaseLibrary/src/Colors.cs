using System.Drawing;

namespace WELRITEC.BaseLibrary
{
    /// <summary>
    /// Fields are public and not readonly, so any code can reassign a colour and every later read
    /// sees it. Color is a struct, so a reader gets a copy and cannot alter the stored value
    /// through it.
    /// </summary>
    public static class Colors
    {
        #region SKIN colors
        /// <summary>
        /// 007ccc
        /// rgb(0,124,204)
        /// </summary>
        public static Color SKIN_BG = Color.FromArgb(0, 124, 204);

        /// <summary>
        /// Light grey: f1f1f1, rgb(241,241,241).
        /// </summary>
        public static Color SKIN_BG2 = Color.FromArgb(241, 241, 241);

        /// <summary>
        /// 999999
        /// rgb(153,153,153)
        /// </summary>
        public static Color CancelBackColor = Color.FromArgb(153, 153, 153);
        /// <summary>
        /// ffffff
        /// rgb(255,255,255)
        /// </summary>
        public static Color CancelForeColor = Color.White;
        /// <summary>
        /// ffffff
        /// rgb(255,255,255)
        /// </summary>
        public static Color SKIN_FOREGROUND = Color.FromArgb(255, 255, 255);

        /// <summary>
        /// FF9900
        /// rgb(255,153,0)
        /// </summary>
        public static Color SKIN_ACTIVE_BG = Color.FromArgb(255, 153, 0);

        /// <summary>
        /// ffffff
        /// rgb(255,255,255)
        /// </summary>
        public static Color SKIN_ACTIVE_FOREGROUND = Color.FromArgb(255, 255, 255);


        /// <summary>
        /// fef1e8
        /// rgb(254,241,232)
        /// </summary>
        public static Color SKIN_SELECTION_BG = Color.FromArgb(254, 241, 232);

        /// <summary>
        /// ffffff
        /// rgb(255,255,255)
        /// </summary>
        public static Color SKIN_SELECTOIN_FOREGROUND = Color.FromArgb(255, 255, 255);
        #endregion SKIN colors
    }
}
