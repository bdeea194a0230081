/*
 * Describes one navigation step as read from XML by XmlSerializer. Plain string attributes hold
 * identifiers, a plugin path, image resource names and colour text, and the XmlIgnore properties
 * turn those strings into Bitmap and Color values each time they are read. Images come from the
 * project's resource manager under Resources.Culture. Colours fall back to fixed defaults when
 * their text is missing or unusable. Nothing is cached, so every getter call repeats the lookup or
 * parse.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using WELRITEC.SecondPrice.Properties;
using WELRITEC.SetpNaviPlugins;

namespace WELRITEC.SecondPrice.Models
{
    /// <summary>
    /// XmlSerializer maps each attribute-marked string to an attribute of the mainNavi element.
    /// Properties marked XmlIgnore are neither read nor written, so only the string forms
    /// round-trip.
    /// </summary>
    [XmlType("mainNavi")]
    public class MainNavi : IStepNavi
    {
        /// <summary>
        /// 导航ID
        /// </summary>
        [XmlAttribute("naviId")]
        public string NaviId { get; set; }

        /// <summary>
        /// 步骤号
        /// </summary>
        [XmlAttribute("stepNo")]
        public string StepNo { get; set; }

        /// <summary>
        /// 步骤名称
        /// </summary>
        [XmlAttribute("naviName")]
        public string NaviName { get; set; }

        /// <summary>
        /// 英文名
        /// </summary>
        [XmlAttribute("enName")]
        public string EnName { get; set; }

        /// <summary>
        /// 类名
        /// </summary>
        [XmlAttribute("className")]
        public string ClassName { get; set; }

        /// <summary>
        /// 插件路径
        /// </summary>
        [XmlAttribute("pluginPath")]
        public string PluginPath { get; set; }

        /// <summary>
        /// 选择时的图标
        /// </summary>
        [XmlAttribute("selectedIconPath")]
        public string SelectedIconPath { get; set; }

        /// <summary>
        /// 选择时的图标
        /// </summary>
        [XmlIgnore]
        public Bitmap SelectedStepIcon
        {
            get
            {
                // SelectedIconPath is a resource name, not a file path. GetObject returns null
                // when no resource has that name, and the cast passes that through as a null
                // Bitmap. A null name throws, and a non-image resource fails the cast, so the
                // attribute must name an image resource.
                object resobj = Resources.ResourceManager.GetObject(SelectedIconPath, Resources.Culture);
                Bitmap imgObj = (Bitmap)resobj;
                return imgObj;
            }
        }

        /// <summary>
        /// 正常显示的图标
        /// </summary>
        [XmlAttribute("iconPath")]
        public string IconPath { get; set; }

        /// <summary>
        /// 正常显示的图标
        /// </summary>
        [XmlIgnore]
        public Bitmap StepIcon
        {
            get
            {
                // Same lookup and cast as the selected icon, keyed by IconPath instead.
                object resobj = Resources.ResourceManager.GetObject(IconPath, Resources.Culture);
                Bitmap imgObj = (Bitmap)resobj;
                return imgObj;
            }
        }

        /// <summary>
        /// 选择时的背景图
        /// </summary>
        [XmlAttribute("selectedBackgroundImagePath")]
        public string SelectedBackgroundImagePath { get; set; }

        /// <summary>
        /// 选择时的背景图
        /// </summary>
        [XmlIgnore]
        public Bitmap SelectedBackgroundImage
        {
            get
            {
                // Each read performs a fresh GetObject call, so the same rules about missing names
                // and non-image resources apply here.
                object resobj = Resources.ResourceManager.GetObject(SelectedBackgroundImagePath, Resources.Culture);
                Bitmap imgObj = (Bitmap)resobj;
                return imgObj;
            }
        }

        /// <summary>
        /// 正常显示的背景图
        /// </summary>
        [XmlAttribute("backgroundImagePath")]
        public string BackgroundImagePath { get; set; }

        /// <summary>
        /// 正常显示的背景图
        /// </summary>
        [XmlIgnore]
        public Bitmap BackgroundImage
        {
            get
            {
                object resobj = Resources.ResourceManager.GetObject(BackgroundImagePath, Resources.Culture);
                Bitmap imgObj = (Bitmap)resobj;
                return imgObj;
            }
        }

        /// <summary>
        /// 选择时的前景色
        /// </summary>
        [XmlAttribute("selectedForeColor")]
        public string SelectedForeColorText { get; set; }

        /// <summary>
        /// 选择时的前景色
        /// </summary>
        [XmlIgnore]
        public Color SelectedForeColor
        {
            get
            {
                // White is returned for a missing attribute, for fewer than three parts, or for
                // any parse failure.
                Color selColor = Color.White;
                if (string.IsNullOrEmpty(SelectedForeColorText))
                {
                    return selColor;
                }
                else
                {
                    try
                    {
                        // Text is read as comma-separated red, green and blue. For example,
                        // "255,128,0" splits into three parts and yields Color.FromArgb(255,128,0)
                        // with full alpha. In "1,2,3,4" the fourth part is ignored, while "10,20"
                        // has only two parts and keeps the default.
                        string[] temp = SelectedForeColorText.Split(new char[] { ',' });
                        if (temp.Length > 2)
                        {
                            return Color.FromArgb(int.Parse(temp[0]), int.Parse(temp[1]), int.Parse(temp[2]));
                        }
                        else
                            return selColor;
                    }
                    catch
                    {
                        // int.Parse throws on non-numeric parts such as "a,b,c", and FromArgb
                        // throws when a part falls outside 0 to 255, as in "300,0,0". Both cases
                        // land here and yield the default instead of raising an error.
                        return selColor;
                    }
                }
            }
        }

        /// <summary>
        /// 显示时的默认的前景色
        /// </summary>
        [XmlAttribute("foreColor")]
        public string ForeColorText { get; set; }

        /// <summary>
        /// 显示时的默认的前景色
        /// </summary>
        [XmlIgnore]
        public Color ForeColor
        {
            get
            {
                // Uses the same parsing rules as SelectedForeColor, but the fallback for missing
                // or bad text is RGB(84, 94, 109) rather than white.
                Color selColor = Color.FromArgb(84, 94, 109);
                if (string.IsNullOrEmpty(ForeColorText))
                {
                    return selColor;
                }
                else
                {
                    try
                    {
                        string[] temp = ForeColorText.Split(new char[] { ',' });
                        if (temp.Length > 2)
                        {
                            return Color.FromArgb(int.Parse(temp[0]), int.Parse(temp[1]), int.Parse(temp[2]));
                        }
                        else
                            return selColor;
                    }
                    catch
                    {
                        return selColor;
                    }
                }
            }
        }
    }
}
