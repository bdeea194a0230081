namespace WELRITEC.BaseLibrary
{
    /// <summary>
    /// 本地化文字的来源：程序启动时设置（如招标文件制作工具的语言资源）
    /// </summary>
    public interface ILocalizedPropertyHandler
    {
        /// <summary>
        /// The text of a resource key; the key itself when the resources have none.
        /// </summary>
        string GetText(string key);
    }

    public static class LocalizedProperty
    {
        public static ILocalizedPropertyHandler LPC { get; set; }
    }
}
