/*
 * Status codes for a complaint or objection record, "00" through "06", each returned as a constant
 * string by a static getter. These are plain strings rather than enum values, so comparisons must
 * use string equality, and a code outside the seven listed matches none of them.
 */
namespace WELRITEC.ProjectManagerCommonInfo.Common.Explains
{
    public class ComplaintsObjectionExplain
    {
        public static string SaveOver
        {
            get
            {
                return "00";
            }
        }
        public static string SubmitOver
        {
            get
            {
                return "01";
            }
        }
        public static string UndoOver
        {
            get
            {
                return "02";
            }
        }
        public static string ReplyOver
        {
            get
            {
                return "03";
            }
        }
        public static string Over
        {
            get
            {
                return "04";
            }
        }
        public static string Accepted
        {
            get
            {
                return "05";
            }
        }
        public static string NotAccepted
        {
            get
            {
                return "06";
            }
        }
    }
}
