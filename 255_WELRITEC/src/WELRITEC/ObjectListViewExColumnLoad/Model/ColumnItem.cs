/*
 * Describes one list-view column read from XML with lowercase element names; only items with
 * IsVisible true become columns, and their Title, AspectName, Width and FillsFreeSpace are copied
 * onto the column.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace WELRITEC.ObjectListViewExColumnLoad.Model
{
    [Serializable]
    public class ColumnItem
    {
        [XmlElement(ElementName = "colIndex")]
        public int ColIndex { get; set; }

        [XmlElement(ElementName = "title")]
        public string Title { get; set; }
        [XmlElement(ElementName = "aspectName")]
        public string AspectName { get; set; }

        /// <summary>
        /// DefaultValue only affects serialization; a new item starts at the same width of 60 unless
        /// set.
        /// </summary>
        [DefaultValue(60)]
        [XmlElement(ElementName = "width")]
        public int Width { get; set; } = 60;

        [XmlElement(ElementName = "fillsFreeSpace")]
        public bool FillsFreeSpace { get; set; } = true;

        /// <summary>
        /// XmlSerializer omits this element when the value is true, and a missing element reads
        /// back as true from the initializer.
        /// </summary>
        [DefaultValue(true)]
        [XmlElement(ElementName = "isVisible")]
        public bool IsVisible { get; set; } = true;
    }
}
