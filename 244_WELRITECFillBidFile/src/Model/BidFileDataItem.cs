/*
 * Holds one bid document's id, name, path and edit and completion flags for XML serialization;
 * each property maps to its own lower-camel-case child element, so changing an element name
 * changes the stored format.
 */
using System.Xml;
using System.Xml.Serialization;

namespace WELRITEC.FillBidFile.Model
{
    /// <summary>
    /// Fixes the XML type name, so renaming the class leaves serialized data unchanged.
    /// </summary>
    [XmlType("BidFileDataItem")]
    public class BidFileDataItem
    {
        private string _DocId;
        [XmlElement("docId")]
        public string DocId
        {
            get { return _DocId; }
            set { _DocId = value; }
        }
        private string _DocName;
        [XmlElement("docName")]
        public string DocName
        {
            get { return _DocName; }
            set { _DocName = value; }
        }
        private string _DocPath;
        [XmlElement("docPath")]
        public string DocPath
        {
            get { return _DocPath; }
            set { _DocPath = value; }
        }
        /// <summary>
        /// A missing isEdited or isComplete element deserializes as false.
        /// </summary>
        private bool _IsEdited;
        [XmlElement("isEdited")]
        public bool IsEdited
        {
            get { return _IsEdited; }
            set { _IsEdited = value; }
        }
        private bool _IsComplete;
        [XmlElement("isComplete")]
        public bool IsComplete
        {
            get { return _IsComplete; }
            set { _IsComplete = value; }
        }
    }
}
