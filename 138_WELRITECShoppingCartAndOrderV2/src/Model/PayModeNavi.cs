/*
 * Describes one payment option read from XML: its mode, way, plug-in name, class name and the
 * image files used when it is selected or not. The string properties map to XML attributes, and
 * NaviList nests child options of the same type. The two Bitmap properties are get-only, so
 * XmlSerializer skips them. On each read they load an image from disk using the application root,
 * ImagePath and the image file name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;
using WELRITEC.BaseLibrary;
using System.IO;

namespace WELRITEC.ShoppingCartAndOrderV2.Model
{
    /// <summary>
    /// The XmlType name payModeNavi is the element name used for each entry in a NaviList array.
    /// </summary>
    [XmlType("payModeNavi")]
    public class PayModeNavi
    {
        /// <summary>
        /// 支付方式类型
        /// </summary>
        [XmlAttribute("payMode")]
        public string PayMode
        {
            get;
            set;
        }
        
        [XmlAttribute("payWay")]
        public string PayWay
        {
            get;
            set;
        }

        /// <summary>
        /// 支付方式类型对应的值
        /// </summary>
        [XmlAttribute("payWayStr")]
        public string PayWayStr
        {
            get;
            set;
        }

        /// <summary>
        /// 支付插件名称
        /// </summary>
        [XmlAttribute("pluginName")]
        public string PluginName
        {
            get;
            set;
        }
        /// <summary>
        /// 类名
        /// </summary>
        [XmlAttribute("classType")]
        public string ClassType
        {
            get;
            set;
        }

        /// <summary>
        /// 图片路径
        /// </summary>
        [XmlAttribute("imagePath")]
        public string ImagePath
        {
            get;
            set;
        }

        /// <summary>
        /// 选中图片名称
        /// </summary>
        [XmlAttribute("selectImage")]
        public string SelectImage
        {
            get;
            set;
        }

        /// <summary>
        /// 取消图片名称
        /// </summary>
        [XmlAttribute("unSelectImage")]
        public string UnSelectImage
        {
            get;
            set;
        }

        /// <summary>
        /// 选中图片
        /// </summary>
        public Bitmap SelecteFuctionImage
        {
            get
            {
                // Both names must be non-empty or the result is null. For example, ImagePath
                // "Images\Pay" and SelectImage "a.png" give root\Images\Pay\a.png; a rooted
                // ImagePath replaces the root, since Path.Combine keeps the later rooted part.
                if (!string.IsNullOrEmpty(this.ImagePath) && !string.IsNullOrEmpty(this.SelectImage))
                {
                    // A new Bitmap is created on every read, so the caller owns and must dispose
                    // it; a missing or unreadable file makes the Bitmap constructor throw.
                    Bitmap bmp = new Bitmap(Path.Combine(Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), this.ImagePath), this.SelectImage));
                    return bmp;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// 未选中图片
        /// </summary>
        public Bitmap UnSelcteFuctionImage
        {
            get
            {
                // Same path building as the selected image, but using UnSelectImage; an empty name
                // or ImagePath gives null.
                if (!string.IsNullOrEmpty(this.ImagePath) && !string.IsNullOrEmpty(this.UnSelectImage))
                {
                    Bitmap bmp = new Bitmap(Path.Combine(Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), this.ImagePath), this.UnSelectImage));
                    return bmp;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Starts as an empty list, so a navi with no children serializes an empty array; each
        /// child can itself hold further children.
        /// </summary>
        [XmlArray("pamentTypeNaviList")]
        public List<PayModeNavi> NaviList = new List<PayModeNavi>();

    }
}
