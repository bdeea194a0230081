namespace Pridevio.Entities
{
    /// <summary>
    /// 当前请求的环境：调用签章辅助控件的网页所在的主机，缓存的项目授权
    /// </summary>
    public static class Tentity
    {
        private static readonly TEnvCfg envCfg = new TEnvCfg();

        public static TEnvCfg EnvCfg
        {
            get { return envCfg; }
        }

        /// <summary>缓存的项目授权；授权重新取得时清空</summary>
        public static object LicAuth { get; set; }
    }

    public class TEnvCfg
    {
        /// <summary>调用方网页的主机名</summary>
        public string Host { get; set; }
    }
}
