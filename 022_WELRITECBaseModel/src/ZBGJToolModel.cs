/*
 * A plain data record for a third-party tool entry. It holds ids, name, file location or URL,
 * version, type, description, icon and a display flag, all as strings, and has no behavior of its
 * own.
 */
namespace WELRITEC.BaseModel
{
    public class ZBGJToolModel
    {
        public string ToolId { get; set; }  //ID
        public string ToolAppld { get; set; }  //工具业务类型标识
        public string ToolName { get; set; }  //第三方工具名称
        public string ToolPath { get; set; }  //工具存放路径
        public string ToolFile { get; set; }  //工具文件名称
        public string ToolVersion { get; set; }  //工具版本
        public string ToolType { get; set; }  //工具类型
        public string ToolIntro { get; set; }  //工具介绍
        public string IsShowButton { get; set; }  //是否显示
        public string ToolIcon { get; set; }  //工具图标
        public string ToolUrl { get; set; }  //工具url

    }
}
