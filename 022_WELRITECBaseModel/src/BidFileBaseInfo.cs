/*
 * Holds a bid file's basic information for XML serialization: stage, tender number and name, pack
 * ID, flag and name, make type and version. Each property maps to a lower-camel-case child
 * element; serialized on its own the object uses the root element bidFileBaseInfos, and its XML
 * type name is File.
 */
using System;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel
{
    [Serializable]
    [XmlType("File")]
    [XmlRoot("bidFileBaseInfos")]
    public class BidFileBaseInfo    
    {
        /// <summary>
        /// These backing fields start as empty strings, so a fresh instance writes empty elements
        /// rather than leaving them out.
        /// </summary>
        private string stageId = "";
        private string tenderNoNumber = "";
        private string tenderName = "";
        private string packId = "";
        /// <summary>
        /// The pack flag is kept as text with no conversion here; reading it with IsTrue throws
        /// unless it is empty, true or false.
        /// </summary>
        private string isPack = "";
        private string packName = "";
        private string bidFileMakeType = "";

        [XmlElement("stageId")]
        public string StageId
        {
            get
            {
                return stageId;
            }
            set
            {
                stageId = value;
            }
        }

        [XmlElement("tenderNoNumber")]
        public string TenderNoNumber
        {
            get
            {
                return tenderNoNumber;
            }
            set
            {
                tenderNoNumber = value;
            }
        }

        [XmlElement("tenderName")]
        public string TenderName
        {
            get
            {
                return tenderName;
            }
            set
            {
                tenderName = value;
            }
        }

        [XmlElement("packId")]
        public string PackId
        {
            get
            {
                return packId;
            }
            set
            {
                packId = value;
            }
        }

        [XmlElement("isPack")]
        public string IsPack
        {
            get
            {
                return isPack;
            }
            set
            {
                isPack = value;
            }
        }

        [XmlElement("packName")]
        public string PackName
        {
            get
            {
                return packName;
            }
            set
            {
                packName = value;
            }
        }

        [XmlElement("bidFileMakeType")]
        public string BidFileMakeType
        {
            get
            {
                return bidFileMakeType;
            }
            set
            {
                bidFileMakeType = value;
            }
        }

        /// <summary>
        /// Version has no initializer, so it stays null until set and XmlSerializer then leaves its
        /// element out.
        /// </summary>
        [XmlElement("version")]
        public string Version { get; set; }
    }
}
