using WELRITEC.BidBond.Common;

namespace WELRITEC.BidBond.Controller
{
    /// <summary>
    /// 秒数转为“X天X小时X分X秒”（上传剩余时间）
    /// </summary>
    internal class TimeConvertController
    {
        private static readonly TimeConvertController instance = new TimeConvertController();

        public static TimeConvertController Instance
        {
            get { return instance; }
        }

        public string ParseTimeSeconds(double t)
        {
            int total = (int)t;
            int day = total / 86400;
            int hour = total % 86400 / 3600;
            int minute = total % 3600 / 60;
            int second = total % 60;
            var lang = Consts.GetLangHelperInstance();
            string time = "";
            if (day > 0)
                time += day + lang.GetValueByKey("tian", "天");
            if (day > 0 || hour > 0)
                time += hour + lang.GetValueByKey("xiaoshi", "小时");
            if (day > 0 || hour > 0 || minute > 0)
                time += minute + lang.GetValueByKey("fen", "分");
            return time + second + lang.GetValueByKey("miao", "秒");
        }
    }
}
