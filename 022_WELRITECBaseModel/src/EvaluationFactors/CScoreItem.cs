/*
 * Maps one named score to a "scoreItem" XML element whose "name" and "score" children both hold
 * plain text.
 */
using System.Xml.Serialization;
using WELRITEC.BaseModel.DataItems;

namespace WELRITEC.BaseModel.EvaluationFactors
{
    [XmlType("scoreItem")]
    public class CScoreItem
    {
        private string _name = "";
        [XmlElement("name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Both fields start empty rather than null, and Score is text, so no numeric format is
        /// enforced.
        /// </summary>
        private string _score = "";
        [XmlElement("score")]
        public string Score
        {
            get { return _score; }
            set { _score = value; }
        }
    }
}
