/*
 * Defines the JSON response envelope: a data part that holds the ad list, and a header with msg,
 * ret and size as strings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.ADService.Model
{
    public class ADSClass
    {
        /// <summary>
        /// These public fields have no JsonProperty attribute, so their JSON keys are the field
        /// names exactly as written.
        /// </summary>
        public ADlistclass data;
        public headclass header;

    }
    public  class ADlistclass
    {
        /// <summary>
        /// ADService reads the ads back from the serialized envelope under this field name.
        /// </summary>
        public List<AD> adServiceInfoList;
    }
    public class headclass
    {

        private string _msg;
        [JsonProperty("msg")]
        public string msg
        {
            get
            {
                return _msg;
            }
            set
            {
                _msg = value;
            }
        }
        /// <summary>
        /// ADService sets ret to "0" and leaves size empty when it builds its header.
        /// </summary>
        private string _ret;
        [JsonProperty("ret")]
        public string ret
        {
            get
            {
                return _ret;
            }
            set
            {
                _ret = value;
            }
        }
        private string _size;
        [JsonProperty("size")]
        public string size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
            }
        }
    }
}
