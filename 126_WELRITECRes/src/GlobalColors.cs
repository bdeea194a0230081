/*
 * Holds the shared UI colors for navigation items, labels and card headers as public static
 * fields, so every form reads the same values and an assignment at run time changes them for all
 * later readers.
 */
using System.Drawing;

namespace WELRITEC.Res
{
    public class GlobalColors
    {
        public GlobalColors()
        {

        }

        public static Color NaviActiveBackColor = Color.FromArgb(0, 153, 255);
        public static Color NaviActiveForeColor = Color.White;
        public static Color NormalLabelForeColor = Color.Black;

        public static Color Navi2ActiveIndicateColor = Color.RoyalBlue;
        public static Color Navi2ActiveBackColor = Color.LightGray;
        public static Color Navi2ActiveForeColor = Color.Black;


        public static Color CardHeadColor = Color.FromArgb(214, 230, 250);
        public static Color CardHeadForeColor = Color.FromArgb(51, 51, 51);

        public static Color CardSelectedHeadColor = Color.FromArgb(66, 117, 171);
        public static Color CardSelectedHeadForeColor = Color.White;
    }
}
