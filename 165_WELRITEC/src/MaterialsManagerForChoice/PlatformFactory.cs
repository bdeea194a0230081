using System.IO;
using System.Windows.Forms;

namespace WELRITEC.MaterialsManagerForChoice
{
    /// <summary>
    /// 平台工厂：素材编辑（数据项、书签）所用的基本信息
    /// </summary>
    public class PlatformFactory
    {
        private static PlatformFactory _instance = null;

        private readonly TemplateMakerBasicInfo _projectBasicInfo = new TemplateMakerBasicInfo();

        private PlatformFactory() { }

        /// <summary>
        /// 单例模式
        /// </summary>
        public static PlatformFactory Manager
        {
            get
            {
                if (null == _instance)
                {
                    _instance = new PlatformFactory();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 基本信息
        /// </summary>
        public TemplateMakerBasicInfo ProjectBasicInfoInstance
        {
            get { return _projectBasicInfo; }
        }
    }

    /// <summary>
    /// 基本信息：基础数据项文件的位置与 Word 章节编辑的按钮显隐
    /// </summary>
    public class TemplateMakerBasicInfo
    {
        /// <summary>
        /// 模板工具（039）的 Word 章节编辑是否显示“商务要求”“技术标准”位置书签按钮（默认不显示）
        /// </summary>
        public bool IsShowBusinessRequires { get; set; }

        public bool IsShowTechnologyStandard { get; set; }

        /// <summary>
        /// 基础数据项文件（程序目录下 Data\BaseDataItems.xml，目录不存在时建立）
        /// </summary>
        public string GetBaseDataItemsFilePath()
        {
            string filepath = Path.Combine(Application.StartupPath, "Data");
            if (!Directory.Exists(filepath))
                Directory.CreateDirectory(filepath);
            return Path.Combine(filepath, "BaseDataItems.xml");
        }
    }
}
