namespace WELRITEC.Res
{
    /// <summary>
    /// 应用程序的文字资源（Resource.resx）
    /// </summary>
    public class Resource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("WELRITEC.Res.Resource", typeof(Resource).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// 加载投标文件格式时的提示
        /// </summary>
        public static string 应用程序_LoadTenderStructureTitle
        {
            get { return ResourceManager.GetString("应用程序_LoadTenderStructureTitle"); }
        }
    }
}
