using System.Configuration;

namespace PriveDor
{
    /// <summary>
    /// privedor 的设置（程序配置文件的 PriveDor.PriveDor 节，没有时为这里的默认值）；服务器地址指向本机
    /// </summary>
    public sealed class PriveDor : ApplicationSettingsBase
    {
        private static readonly PriveDor defaultInstance = (PriveDor)Synchronized(new PriveDor());

        public static PriveDor Default
        {
            get { return defaultInstance; }
        }

        /// <summary>授权和统计服务器（指向本机）</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:18080")]
        public string HostName
        {
            get { return (string)this["HostName"]; }
        }

        /// <summary>签名服务器（指向本机）</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:18080")]
        public string UTCSSC_Host
        {
            get { return (string)this["UTCSSC_Host"]; }
        }

        /// <summary>查询本机外网地址的服务器（指向本机）</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:18080")]
        public string BaiDuHostName
        {
            get { return (string)this["BaiDuHostName"]; }
        }

        /// <summary>服务端证书的下载地址（指向本机）</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:18080/utcres/e/servicecert.cer")]
        public string ServiceCert
        {
            get { return (string)this["ServiceCert"]; }
        }

        /// <summary>老的服务端证书序列号</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string ServiceCert2018_NO
        {
            get { return (string)this["ServiceCert2018_NO"]; }
        }

        /// <summary>时间戳服务器（指向本机）</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:18080/timestamp")]
        public string NORLERIA_TimeStamp
        {
            get { return (string)this["NORLERIA_TimeStamp"]; }
        }

        /// <summary>签章辅助控件的名称（空：用程序内的名称）</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string DaemonName
        {
            get { return (string)this["DaemonName"]; }
        }

        /// <summary>授权证书的单位名</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("PRIDEVIO")]
        public string PRIDEVIOLicName
        {
            get { return (string)this["PRIDEVIOLicName"]; }
        }

        /// <summary>批量签章设备名</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("Batch")]
        public string Device_Batch
        {
            get { return (string)this["Device_Batch"]; }
        }

        /// <summary>Office 签章设备名</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("Office")]
        public string Device_Office
        {
            get { return (string)this["Device_Office"]; }
        }

        /// <summary>PDF 签章设备名</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("PDF")]
        public string Device_PDF
        {
            get { return (string)this["Device_PDF"]; }
        }

        /// <summary>钥匙的 CSP 名称</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("FT3000 CSP")]
        public string CSP_1_FT3000
        {
            get { return (string)this["CSP_1_FT3000"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("YTFT CSP")]
        public string CSP_2_YTFT
        {
            get { return (string)this["CSP_2_YTFT"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("LMStd3000 CSP")]
        public string CSP_3_LMStd3000
        {
            get { return (string)this["CSP_3_LMStd3000"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("LMCFCA3000 CSP")]
        public string CSP_4_LMCFCA3000
        {
            get { return (string)this["CSP_4_LMCFCA3000"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("YTGM3000 CSP")]
        public string CSP_5_YTGM3000
        {
            get { return (string)this["CSP_5_YTGM3000"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("NORLERIA Std CSP")]
        public string CSP_6_NORLERIAStd
        {
            get { return (string)this["CSP_6_NORLERIAStd"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("HZYH CSP")]
        public string CSP_7_HZYH
        {
            get { return (string)this["CSP_7_HZYH"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("JKSGCC CSP")]
        public string CSP_8_JKSGCC
        {
            get { return (string)this["CSP_8_JKSGCC"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("UL40 CSP")]
        public string CSP_9_UL40
        {
            get { return (string)this["CSP_9_UL40"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("UL50 CSP")]
        public string CSP_A_UL50
        {
            get { return (string)this["CSP_A_UL50"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("UltraSec CSP")]
        public string UltraSec
        {
            get { return (string)this["UltraSec"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Microsoft Enhanced Cryptographic Provider v1.0")]
        public string CSP_B_MicrosoftEnhance
        {
            get { return (string)this["CSP_B_MicrosoftEnhance"]; }
        }
    }
}

namespace PriveDor.Properties
{
    /// <summary>
    /// privedor 的设置：PRIDEVIO3W 为安装包说明（install.xml）所在的主机（指向本机，不含端口）
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1")]
        public string PRIDEVIO3W
        {
            get { return (string)this["PRIDEVIO3W"]; }
        }
    }
}
