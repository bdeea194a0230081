namespace WELRITEC.ShoppingCarAndOrderService.Properties
{
	/// <summary>
    /// 提供对等应用的用户、应用和自定义设置的访问。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.6.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        ///  可用于这些设置的默认实例。
        /// </summary>
		public static Settings Default
		{
			get
			{
                return defaultInstance;
			}
		}
	}
}
