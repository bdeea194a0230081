/*
 * Pairs a date string with the number of tenders opening on that date, and derives the day of the
 * month from it.
 */
using System;

namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 开标一览图
    /// </summary>
   public class GetCertainMonthOpeningListVo
   {
        /// <summary>
        /// currentDate
        /// </summary>
       [Newtonsoft.Json.JsonProperty("currentDate")]
       public string CurrentDate { get; set; }
        /// <summary>
        /// openingTenderNumber
        /// </summary>
       [Newtonsoft.Json.JsonProperty("openingTenderNumber")]
       public string OpeningTenderNumber { get; set; } 

        public int Day
        {
            get
            {
                // Convert.ToDateTime uses the current culture. A null CurrentDate gives
                // DateTime.MinValue, so Day returns 1. Unparseable text throws FormatException.
                return Convert.ToDateTime(CurrentDate).Day;
            }
        }
   }
}
