using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// SettingConfig and ServicesConfig on the settings files that 082 ships into bin/Config, read
    /// from bin/ as the program does when it starts there. Every test puts back the files it changed.
    /// </summary>
    public class SettingConfigTests : IDisposable
    {
        private const string Host = "http://127.0.0.1:18080/";

        private static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        private static readonly string SettingFile = Path.Combine(BinDir, "Config", "Setting.config");
        private static readonly string ServicesFile = Path.Combine(BinDir, "Config", "Services.config");
        private static readonly string DataDir = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "WELRITECData");
        private static readonly string ChangedPathFile = Path.Combine(DataDir, "TorvoMexFilePath.txt");
        private static readonly string SelectedFlagFile = Path.Combine(DataDir, "WorkPathIsSelected.txt");
        private static readonly string WorkDir = Path.Combine(Path.GetTempPath(), "SettingConfigTests-work");

        private readonly Dictionary<string, byte[]> _kept = new Dictionary<string, byte[]>();
        private readonly bool _dataDirExisted = Directory.Exists(DataDir);

        public SettingConfigTests()
        {
            // Under the test runner the start folder is the runner's; point it at bin/.
            ApplicationConsts.StartupPath = BinDir;
            Application.StartupPath = BinDir;
            foreach (string file in new[] { SettingFile, ServicesFile, ChangedPathFile, SelectedFlagFile })
            {
                _kept[file] = File.Exists(file) ? File.ReadAllBytes(file) : null;
            }
            if (File.Exists(ChangedPathFile)) File.Delete(ChangedPathFile);
            if (File.Exists(SelectedFlagFile)) File.Delete(SelectedFlagFile);

            // The settings point at an existing work folder, so loading them (which fixes
            // ProxyConst's paths on first use) never scans the drives for one.
            Directory.CreateDirectory(WorkDir);
            EditSettings(doc => doc.SelectSingleNode("/configuration/workPath").InnerText = WorkDir);
            SettingConfig.ReCreateSystemConfigManager();
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, byte[]> kept in _kept)
            {
                if (kept.Value != null) PlatformWorkspace.Write(kept.Key, kept.Value);
                else if (File.Exists(kept.Key)) File.Delete(kept.Key);
            }
            SettingConfig.ReCreateSystemConfigManager();
            ServicesConfig.ResetSystemServiceConfigInstance();
            if (!_dataDirExisted && Directory.Exists(DataDir) && Directory.GetFileSystemEntries(DataDir).Length == 0)
                Directory.Delete(DataDir);
        }

        [Fact]
        public void SettingsAreWrittenToTheFileAndReadBack()
        {
            SettingConfig config = SettingConfig.ReCreateSystemConfigManager();
            Assert.False(config.GetAppSettingsEnviromentIsChecked());
            Assert.False(config.GetIsOffLine());

            config.SetAppSettingsEnviromentIsChecked(true);
            config.SaveIsOffLine(true);
            config.SetAppSettingsCloseAction("exit");

            SettingConfig reloaded = SettingConfig.ReCreateSystemConfigManager();
            Assert.True(reloaded.GetAppSettingsEnviromentIsChecked());
            Assert.True(reloaded.GetIsOffLine());
            Assert.Equal("exit", reloaded.GetAppSettingsCloseAction());
        }

        [Fact]
        public void ServiceUrlsComeFromTheShippedSettingsAndFollowTheCurrentServer()
        {
            SettingConfig config = SettingConfig.ReCreateSystemConfigManager();
            Assert.True(config.GetAppSettingsIsCheckLicense());
            Assert.Equal(Host, config.GetServiceUrl());
            Assert.Equal(Host + "bidUrl", config.GetBidServiceUrl());
            Assert.Equal(Host + "attachmentUrl", config.GetAttachmentUrl());
            Assert.Equal(Host + "purchaseUrl", config.GetPurchaseServiceUrl());
            Assert.Equal(Host + "userInfoUrl", config.GetUserInfoServiceUrl());

            // A server chosen at run time replaces the configured host for every entry.
            config.CurrentServiceUrl = "http://127.0.0.1:18081";
            Assert.Equal("http://127.0.0.1:18081/baseToolsUrl", config.GetBaseToolsServiceUrl());
        }

        [Fact]
        public void EveryUrlGetterFindsItsEntryInTheShippedSettings()
        {
            SettingConfig config = SettingConfig.ReCreateSystemConfigManager();
            List<string> missing = new List<string>();
            foreach (MethodInfo getter in typeof(SettingConfig).GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.ReturnType == typeof(string) && m.GetParameters().Length == 0
                    && m.Name.IndexOf("Url", StringComparison.OrdinalIgnoreCase) >= 0))
            {
                try
                {
                    getter.Invoke(config, null);
                }
                catch (TargetInvocationException ex)
                {
                    missing.Add(getter.Name + ": " + ex.InnerException.Message);
                }
            }
            Assert.Empty(missing);
        }

        [Fact]
        public void MissingEntriesGiveWhatTheCodeSays()
        {
            EditSettings(doc =>
            {
                XmlNode bidUrl = doc.SelectSingleNode("/configuration/services/service/httpWebRequest/bidUrl");
                bidUrl.ParentNode.RemoveChild(bidUrl);
            });
            SettingConfig config = SettingConfig.ReCreateSystemConfigManager();

            Assert.Equal("", config.GetAppSettingsKeyValue("NoSuchKey"));
            Assert.Null(config.GetAppSettingsKeyNewValue("NoSuchKey"));
            Assert.Equal("true", config.GetAppSettingsKeyNewValue("IsCheckLicense"));
            // Setting a key the file does not hold adds nothing.
            Assert.True(config.SetAppSettingsKeyValue("NoSuchKey", "x"));
            Assert.Equal("", SettingConfig.ReCreateSystemConfigManager().GetAppSettingsKeyValue("NoSuchKey"));
            // Elements the file leaves out fall back to the coded defaults.
            Assert.Equal(300, config.GetTenderTimeOut());
            Assert.Equal(LoginMode.NET_CA, config.LoginModeStrToEnum(config.GetAppSettingsLoginMode()));
            // A service entry that is missing stops the caller with its name.
            Exception ex = Assert.Throws<Exception>(() => SettingConfig.SystemConfigManager().GetBidServiceUrl());
            Assert.Contains("httpWebRequest/bidUrl", ex.Message);
        }

        [Fact]
        public void WorkPathChangedByTheUserLeadsTheListAndIsUsed()
        {
            SettingConfig config = SettingConfig.ReCreateSystemConfigManager();
            Assert.Equal(WorkDir, config.GetWorkPath());
            Assert.False(config.GetWorkPathIsSelected());

            string chosen = NewDir();
            try
            {
                config.SaveChangedWorkPathToFile(chosen);
                config.SaveWorkPathIsSelected();

                SettingConfig reloaded = SettingConfig.ReCreateSystemConfigManager();
                Assert.True(reloaded.GetWorkPathIsSelected());
                Assert.Equal(chosen, reloaded.GetChangedWorkPath());
                Assert.Equal(chosen, reloaded.GetWorkPath());
                List<string> paths = reloaded.GetAllWorkPathList();
                Assert.Equal(chosen, paths[0]);
                Assert.Contains(WorkDir, paths);
                Assert.Equal(paths.Count, paths.Distinct().Count());
            }
            finally
            {
                Directory.Delete(chosen, true);
            }
            // Once the chosen folder is gone the settings' work path is used again.
            Assert.Equal(WorkDir, SettingConfig.ReCreateSystemConfigManager().GetWorkPath());
            // With the settings' work path empty too, the folder under Personal is used.
            string personal = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TorvoMexFile");
            bool hadPersonal = Directory.Exists(personal);
            Directory.CreateDirectory(personal);
            EditSettings(doc => doc.SelectSingleNode("/configuration/workPath").InnerText = "");
            try
            {
                Assert.Equal(personal, SettingConfig.ReCreateSystemConfigManager().GetWorkPath());
            }
            finally
            {
                if (!hadPersonal) Directory.Delete(personal);
            }
        }

        [Fact]
        public void PlatformChosenInServicesIsSavedAndReadBack()
        {
            ServicesConfig.ResetSystemServiceConfigInstance();
            ServicesConfig services = ServicesConfig.ServicesConfigManager();
            string name = services.GetSelectedServiceName();
            Assert.Equal(Host, services.GetSelectedServiceUrl());
            Assert.Equal(Host, services.GetServiceHostByServerName(name));

            Assert.True(services.SetServiceByName(name, "http://127.0.0.1:18081/", "caId", "pdfId"));
            ServicesConfig.ResetSystemServiceConfigInstance();
            ServicesConfig reloaded = ServicesConfig.ServicesConfigManager();
            Assert.Equal("http://127.0.0.1:18081/", reloaded.GetSelectedServiceUrl());
            Assert.Equal("caId", reloaded.GetSelectedCAId());
            Assert.Equal("pdfId", reloaded.GetPDFIdByServerName(name));
        }

        [Fact]
        public void WorldBankAddressOfAPlatformIsSavedAndReadBack()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ServicesFile);
            XmlElement bank = (XmlElement)doc.DocumentElement.InsertBefore(doc.CreateElement("service"), doc.DocumentElement.FirstChild);
            bank.SetAttribute("name", "WorldBank");
            bank.SetAttribute("host", Host);
            bank.SetAttribute("isSelected", "false");
            bank.AppendChild(doc.CreateElement("isWorldBank")).InnerText = "true";
            bank.AppendChild(doc.CreateElement("worldBankHost")).InnerText = Host;
            PlatformWorkspace.Write(ServicesFile, doc);

            ServicesConfig.ResetSystemServiceConfigInstance();
            ServicesConfig services = ServicesConfig.ServicesConfigManager();
            Assert.True(services.IsWorldBankService("WorldBank"));
            Assert.False(services.IsAsiaBankService("WorldBank"));
            Assert.False(services.IsWorldBankService(services.GetSelectedServiceName()));
            Assert.True(services.SetWorldBankHostByServerName("WorldBank", "http://127.0.0.1:18082/"));

            ServicesConfig.ResetSystemServiceConfigInstance();
            Assert.Equal("http://127.0.0.1:18082/", ServicesConfig.ServicesConfigManager().GetWorldBankHostByServerName("WorldBank"));
        }

        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "settingconfig-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static void EditSettings(Action<XmlDocument> edit)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(SettingFile);
            edit(doc);
            PlatformWorkspace.Write(SettingFile, doc);
        }
    }
}
