/*
 * Holds an identity-card recognition result deserialized from JSON or XML under lowercase names,
 * with every field kept as raw text. Age is derived on each read from Birth through
 * GetAgeByBirthdate, which parses a yyyyMMdd string and returns zero on any failure; the getter
 * turns that zero into an empty string.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Web.Script.Serialization;
using System.Globalization;
using Newtonsoft.Json;

namespace WELRITEC.OcrModels
{
    [XmlType("idCardInfo")]
    public class IdCardInfo
    {
        [JsonProperty("address")]
        [XmlElement("address")]
        public string Address { get; set; }

        [JsonProperty("birth")]
        [XmlElement("birth")]
        public string Birth { get; set; }

        private string age;
        public string Age
        {
            get {

                // A zero result covers unparsable or future birth dates and also a true age under
                // one year, and all of these read as empty.
                int age = GetAgeByBirthdate(Birth);
                if (age == 0)
                {
                    return "";
                } else
                {
                    return age.ToString();
                }
            }
            set
            {
                // Stored only in the field. The getter never reads it, so a set Age is replaced by
                // the computed value.
                this.age = value;
            }
        }

        [JsonProperty("is_fake")]
        [XmlElement("is_fake")]
        public string IsFake { get; set; }

        [JsonProperty("name")]
        [XmlElement("name")]
        public string Name { get; set; }

        [JsonProperty("nationality")]
        [XmlElement("nationality")]
        public string Nationality { get; set; }

        [JsonProperty("num")]
        [XmlElement("num")]
        public string Num { get; set; }

        [JsonProperty("sex")]
        [XmlElement("sex")]
        public string Sex { get; set; }

        /// <summary> 
        /// 根据生日计算年龄。
        /// </summary> 
        /// <param name="birth">生日 格式为：yyyyMMdd</param>
        /// <returns>正确：年龄，错误：0</returns>
        public int GetAgeByBirthdate(string birth)
        {
            try
            {
                DateTime currentDate = DateTime.Now;

                DateTime dateOfBirth;
                dateOfBirth = new DateTime();
                // Null, empty or non-yyyyMMdd input throws and is caught below, returning 0.
                dateOfBirth = DateTime.ParseExact(birth, "yyyyMMdd", CultureInfo.CurrentCulture);

                // Plain year difference first. For someone born month 5 day 20, with today month 5
                // day 10 and a difference of 30, the check below lowers it to 29 because the
                // birthday has not come yet.
                int years = currentDate.Year - dateOfBirth.Year;

                //若当前月份小于生日月份，则岁数‘减一’  
                //若当前月份等于生日月份 并且当前日小于出生日期中的日 则岁数‘减一’  
                if (currentDate.Month < dateOfBirth.Month ||
                    (currentDate.Month == dateOfBirth.Month && currentDate.Day < dateOfBirth.Day))
                {
                    years--;
                }

                // A birth date later than today gives a negative count, reported as 0 like a parse
                // error.
                if (years < 0)
                {
                    return 0;
                }

                return years;
            }
            catch (Exception ex)
            {
                //如果有异常，就返回年龄为 0 。  
                return 0;
            }
        }
    }
}
