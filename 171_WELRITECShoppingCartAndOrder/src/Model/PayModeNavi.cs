/*
 * Describes a payment-mode navigation entry that XmlSerializer reads from payModeNavi elements,
 * with its settings held as XML attributes. Entries nest through NaviList to form a tree. Two
 * image properties build a file path from the application startup root, ImagePath and an image
 * name, and load a new Bitmap on every read.
 */
namespace WELRITEC.ShoppingCartAndOrder.Model
{
    using WELRITEC.BaseLibrary;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    [XmlType("payModeNavi")]
    public class PayModeNavi
    {
        /// <summary>
        /// Initialized here, so the list is empty rather than null when the XML has no child list.
        /// </summary>
        [XmlArray("pamentTypeNaviList")]
        public List<PayModeNavi> NaviList = new List<PayModeNavi>();

        [XmlAttribute("classType")]
        public string ClassType { get; set; }

        [XmlAttribute("imagePath")]
        public string ImagePath { get; set; }

        [XmlAttribute("payMode")]
        public string PayMode { get; set; }

        [XmlAttribute("payWay")]
        public string PayWay { get; set; }

        [XmlAttribute("payWayStr")]
        public string PayWayStr { get; set; }

        [XmlAttribute("pluginName")]
        public string PluginName { get; set; }

        public Bitmap SelecteFuctionImage
        {
            get
            {
                // Returns null if ImagePath or SelectImage is null or empty. Otherwise each read
                // creates a new Bitmap, which the caller must dispose.
                if (!(string.IsNullOrEmpty(this.ImagePath) || string.IsNullOrEmpty(this.SelectImage)))
                {
                    return new Bitmap(Path.Combine(Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), this.ImagePath), this.SelectImage));
                }
                return null;
            }
        }

        [XmlAttribute("selectImage")]
        public string SelectImage { get; set; }

        [XmlAttribute("unSelectImage")]
        public string UnSelectImage { get; set; }

        public Bitmap UnSelcteFuctionImage
        {
            get
            {
                // Same rule for UnSelectImage. For example, a root of C:\App, ImagePath img and
                // UnSelectImage a.png load C:\App\img\a.png.
                if (!(string.IsNullOrEmpty(this.ImagePath) || string.IsNullOrEmpty(this.UnSelectImage)))
                {
                    return new Bitmap(Path.Combine(Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), this.ImagePath), this.UnSelectImage));
                }
                return null;
            }
        }
    }
}
