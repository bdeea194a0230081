/*
 * Holds a business-license recognition result. It is filled in by JSON or XML serialization under
 * snake_case names and read back through getters that clean the raw values. Text fields hide the
 * recognizer's "FailInRecognition" marker by returning an empty string. The capital getter strips
 * the 万元 unit and blanks anything non-numeric, and the two DateTime properties are parsed from
 * their yyyyMMdd string counterparts on every read.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.OcrModels
{
    [XmlType("businessLicenseInfo")]
    public class BusinessLicenseInfo
    {
        /// <summary>
        /// Raw value as received; it may hold the "FailInRecognition" marker, which only the getter
        /// masks.
        /// </summary>
        private string regNum;
        [JsonProperty("reg_num")]
        [XmlElement("reg_num")]
        public string RegNum
        {
            get
            {
                // The sentinel check compares through string.Equals, so an unset field reads as null.
                if (string.Equals(regNum, "FailInRecognition"))
                    return "";
                else
                    return regNum;
            }
            set
            {
                regNum = value;
            }
        }

        private string name;
        [JsonProperty("name")]
        [XmlElement("name")]
        public string Name
        {
            // Same masking as RegNum: the marker becomes an empty string, and any other value,
            // null included, passes through unchanged.
            get
            {
                if (string.Equals(name, "FailInRecognition"))
                    return "";
                else
                    return name;
            }
            set
            {
                name = value;
            }
        }

        private string type;
        [JsonProperty("type")]
        [XmlElement("type")]
        public string Type
        {
            get
            {
                if (string.Equals(type, "FailInRecognition"))
                    return "";
                else
                    return type;
            }
            set
            {
                type = value;
            }
        }

        private string person;
        [JsonProperty("person")]
        [XmlElement("person")]
        public string Person
        {
            get
            {
                if (string.Equals(person, "FailInRecognition"))
                    return "";
                else
                    return person;
            }
            set
            {
                person = value;
            }
        }

        /// <summary>
        /// Raw establishment-date text. EstablishDate parses it and has no serialization attributes
        /// of its own, so the default member name applies to it.
        /// </summary>
        [JsonProperty("establish_date")]
        [XmlElement("establish_date")]
        public string Establish { get; set; }

        private DateTime establishDate;
        public DateTime EstablishDate
        {
            get
            {
                try
                {
                    // The current culture is used because the provider is null, and the input must
                    // be exactly eight digits in year-month-day order. A null, empty or
                    // differently formatted Establish throws here.
                    establishDate = DateTime.ParseExact(Establish, "yyyyMMdd", null);
                }
                catch (Exception ex)
                {
                    // Any parse failure yields the moment of the read instead of an error, and
                    // this overwrites whatever the setter stored.
                    establishDate = DateTime.Now;
                }

                return establishDate;
            }
            set
            {
                // The stored value is replaced on the next get, which always recomputes from
                // Establish in both branches.
                establishDate = value;
            }
        }

        [JsonProperty("valid_period")]
        [XmlElement("valid_period")]
        public string ValidPeriod { get; set; }

        private DateTime validPeriodDate;
        public DateTime ValidPeriodDate
        {
            get
            {
                try
                {
                    // Same parsing and current-time fallback as EstablishDate, applied to
                    // ValidPeriod.
                    validPeriodDate = DateTime.ParseExact(ValidPeriod, "yyyyMMdd", null);
                }
                catch (Exception ex)
                {
                    validPeriodDate = DateTime.Now;
                }

                return validPeriodDate;
            }
            set
            {
                validPeriodDate = value;
            }
        }

        private string address;
        [JsonProperty("address")]
        [XmlElement("address")]
        public string Address
        {
            get
            {
                if (string.Equals(address, "FailInRecognition"))
                    return "";
                else
                    return address;
            }
            set
            {
                address = value;
            }
        }

        private string capital;
        [JsonProperty("capital")]
        [XmlElement("capital")]
        public string Capital
        {
            get
            {
                if (string.Equals(capital, "FailInRecognition"))
                    return "";
                else
                {
                    // Strips the unit suffix, so "500万元" becomes "500". The cleaned text is
                    // written back to the field, so later reads start from it.
                    if (capital != null && capital.Contains("万元"))
                    {
                        capital = capital.Replace("万元", "");
                    }

                    double capitalTemp = 0;

                    // Anything that still fails to parse as a double, including null, is replaced
                    // by an empty string in the field itself. "abc" reads as "", while "500" stays
                    // "500"; the parsed number is discarded and the text is returned.
                    if (!double.TryParse(capital, out capitalTemp))
                    {
                        capital = "";
                    }

                    return capital;
                }
            }
            set
            {
                capital = value;
            }
        }

        private string business;
        [JsonProperty("business")]
        [XmlElement("business")]
        public string Business
        {
            get
            {
                if (string.Equals(business, "FailInRecognition"))
                    return "";
                else
                    return business;
            }
            set
            {
                business = value;
            }
        }

        /// <summary>
        /// Kept as plain text with no marker check.
        /// </summary>
        [JsonProperty("success")]
        [XmlElement("success")]
        public string Success { get; set; }
    }  
}
