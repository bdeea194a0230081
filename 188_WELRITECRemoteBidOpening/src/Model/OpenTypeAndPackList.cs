/*
 * Holds the display data for one group of packs that share an open type: the packs, their count
 * and title, whether they are opened, and the opening-item controls built for them. OpenTime
 * reformats the stored raw time string each time it is read.
 */
using Comm.Library.Log;
using WELRITEC.ProjectService.Model;
using WELRITEC.RemoteBidOpening.Common;
using WELRITEC.RemoteBidOpening.interfaces;
using WELRITEC.RemoteBidOpening.Views.Controls;
using System;
using System.Collections.Generic;
using WELRITEC.RemoteBidOpening.View.Controls;

namespace WELRITEC.RemoteBidOpening.Model
{
    public class OpenTypeAndPackList
    {
        public EnumOpenType OpenType { get; set; }
        public List<PackInfo> PackInfos { get; set; }
        public string OpenPackCount { get; set; }
        public string openTime;
        public string OpenTime
        {
            get
            {
                try
                {
                    // DateTime.Parse follows the current culture; a value with seconds comes back
                    // as "yyyy-MM-dd HH:mm" with the seconds dropped.
                    var time = DateTime.Parse(openTime);
                    return time.ToString("yyyy-MM-dd HH:mm");
                }
                catch (Exception ex)
                {
                    // A null or unparsable value is logged, and the raw string is returned
                    // unchanged so the UI still shows something.
                    LogHelper.WriteLog("远程开标界面设置时间错误", ex);
                    return openTime;
                }
            }
            set
            {
                // The setter stores the raw text, and the public openTime field can also be set
                // directly; either way it is formatted only when read.
                openTime = value;
            }
        }
        public string OpenTitle { get; set; }
        public bool HasOpened { get; set; }
        public List<CtrlOpenItem> ControlItemList { get; set; }
        public string openingDecryptionTime { get; set; }
    }
}
