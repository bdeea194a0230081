using System.Collections.Generic;
using System.Xml.Serialization;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Model
{
    /// <summary>
    /// 项目管理的菜单导航配置（Config\ModuleNavigation.xml）：一级菜单的 parentId 为空，菜单项以 parentId 归属
    /// </summary>
    public class ModuleList
    {
        public const string XmlRootName = "moduleList";

        [XmlElement("module")]
        public List<ModuleItem> moduleList = new List<ModuleItem>();
    }

    /// <summary>
    /// 本地的公告模板文件：名称、类型与路径
    /// </summary>
    public class TemplateInfo
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public string TemplatePath { get; set; }
    }

    /// <summary>
    /// 下拉列表项：值（key）与显示文本（value）。以值为其文本：下拉框先设数据源、后设 ValueMember，其间选中项改变时
    /// 调用方读 SelectedValue.ToString() 作值（如每页条数）
    /// </summary>
    public class DropdownItem
    {
        public DropdownItem(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return Key;
        }
    }

    /// <summary>
    /// 项目登记的检验类型（ProjectApproveInfos）
    /// </summary>
    public enum LabType
    {
    }
}
