/*
 * Describes one navigation step read from XML attributes: its identifiers, display name, the
 * plugin class and folder behind it, and the names of its icons, backgrounds and text colours. The
 * image properties are not serialized; each getter looks up its stored name in the application's
 * resource manager on every access and casts the result to Bitmap. The colour properties parse an
 * "R,G,B" attribute string and fall back to a fixed default when the text is empty, has fewer than
 * three parts or fails to parse.
 */
using System.Xml.Serialization;
using System.Drawing;
using WELRITEC.SetpNaviPlugins;

namespace WELRITEC.BidFileMakingTool.Models
{
    /// <summary>
    /// Elements of this type are named mainNavi in XML, and each string property maps to the
    /// attribute named in its own XmlAttribute.
    /// </summary>
    [XmlType("mainNavi")]
    public class MainNavi : IStepNavi
    {
        /// <summary>
        /// 导航标识
        /// </summary>
        [XmlAttribute("naviId")]
        public string NaviId { set; get; }

        /// <summary>
        /// 步骤ID
        /// </summary>
        [XmlAttribute("stepNo")]
        public string StepNo { set; get; }

        /// <summary>
        /// 导航名称
        /// </summary>
        [XmlAttribute("naviName")]
        public string NaviName { set; get; }

        /// <summary>
        /// 导航英文简写
        /// </summary>
        [XmlAttribute("enName")]
        public string EnName { set; get; }

        /// <summary>
        /// 插件类名
        /// </summary>
        [XmlAttribute("className")]
        public string ClassName { set; get; }

        /// <summary>
        /// 插件存放目录
        /// </summary>
        [XmlAttribute("pluginPath")]
        public string PluginPath { set; get; }

        /// <summary>
        /// 选中时使用的步骤图标
        /// </summary>
        [XmlAttribute("selectedIconPath")]
        public string SelectedIconPath { set; get; }

        /// <summary>
        /// 导航选中图标（名）
        /// </summary>
        [XmlIgnore]
        public Bitmap SelectedStepIcon
        {
            get
            {
                // A name not found in the resources gives null, which the cast passes through. A
                // null name makes GetObject throw ArgumentNullException, and a resource that is
                // not a Bitmap makes the cast throw.
                object obj = Properties.Resources.ResourceManager.GetObject(SelectedIconPath, Properties.Resources.Culture);
                return (Bitmap)obj;
            }
        }

        /// <summary>
        /// 导航步骤图标（名）
        /// </summary>
        [XmlAttribute("iconPath")]
        public string IconPath { set; get; }
        /// <summary>
        /// 导航图标（名）
        /// </summary>
        [XmlIgnore]
        public Bitmap StepIcon
        {
            get
            {
                // Same lookup as SelectedStepIcon but keyed by IconPath; nothing is cached, so
                // each get fetches the resource again.
                object obj = Properties.Resources.ResourceManager.GetObject(IconPath, Properties.Resources.Culture);
                return (Bitmap)obj;
            }
        }

        /// <summary>
        /// 选中时背景图（名）
        /// </summary>
        [XmlAttribute("selectedBackgroundImagePath")]
        public string SelectedBackgroundImagePath { set; get; }
        /// <summary>
        /// 导航选中是背景（名）
        /// </summary>
        [XmlIgnore]
        public Bitmap SelectedBackgroundImage
        {
            get
            {
                object obj = Properties.Resources.ResourceManager.GetObject(SelectedBackgroundImagePath, Properties.Resources.Culture);
                return (Bitmap)obj;
            }
        }

         /// <summary>
         /// Resource name for the unselected background, resolved by BackgroundImage below.
         /// </summary>
         [XmlAttribute("backgroundImagePath")]
        public string BackgroundImagePath { set; get; }

        /// <summary>
        /// 导航背景（名）
        /// </summary>
        [XmlIgnore]
        public Bitmap BackgroundImage
        {
            get
            {
                object obj = Properties.Resources.ResourceManager.GetObject(BackgroundImagePath, Properties.Resources.Culture);
                return (Bitmap)obj;
            }
        }
  
        /// <summary>
        /// 选中时前景色（名）
        /// </summary>
        [XmlAttribute("selectedForeColor")]
        public string SelectedForeColorText { set; get; }
        [XmlIgnore]
        public Color SelectedForeColor
        {
            get
            {
                // White is returned unless the text holds at least three comma-separated integers.
                var defCcolor = Color.White;
                if (string.IsNullOrEmpty(SelectedForeColorText))
                {
                    return defCcolor;
                }
                try
                {
                    var arr = SelectedForeColorText.Split(',');
                    // Only the first three parts are read, so "255,128,0,9" gives RGB(255,128,0)
                    // at full alpha, while "255,128" falls back to the default.
                    if (arr.Length > 2)
                    {
                       return  Color.FromArgb(int.Parse(arr[0]), int.Parse(arr[1]), int.Parse(arr[2]));
                    }
                    return defCcolor;
                }
                catch
                {
                   // Reached when a part is not an integer, e.g. "a,b,c", or when a component lies
                   // outside 0–255 and Color.FromArgb throws.
                   return defCcolor;
                }
            }
        }

        /// <summary>
        /// 前景色（名）
        /// </summary>
        [XmlAttribute("foreColor")]
        public string ForeColorText { set; get; }
        [XmlIgnore]
        public Color ForeColor
        {
            get
            {
                // Same parsing as SelectedForeColor, but the fallback is RGB(84,94,109) instead of
                // white.
                var defCcolor = Color.FromArgb(84, 94, 109);
                if (string.IsNullOrEmpty(ForeColorText))
                {
                    return defCcolor;
                }
                try
                {
                    var arr = ForeColorText.Split(',');
                    if (arr.Length > 2)
                    {
                        return Color.FromArgb(int.Parse(arr[0]), int.Parse(arr[1]), int.Parse(arr[2]));
                    }
                    return defCcolor;
                }
                catch
                {
                    return defCcolor;
                }
            }
        }
    }

}
