using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json.Linq;
using WELRITEC.BiddingProject.BLL;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The stand-in platform server started on a free port with a data folder of its own, the shipped
    /// settings in bin/Config pointed at it and at a temporary work folder (put back afterwards).
    /// </summary>
    public class PlatformWorkspace : IDisposable
    {
        private static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        private static readonly string[] SettingFiles = { Path.Combine(BinDir, "Config", "Setting.config"), Path.Combine(BinDir, "Config", "Services.config") };
        private static readonly string ChangedPathFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "WELRITECData", "TorvoMexFilePath.txt");

        private readonly Dictionary<string, byte[]> _kept = new Dictionary<string, byte[]>();
        public readonly string Root = Path.Combine(Path.GetTempPath(), "b5b-" + Guid.NewGuid().ToString("N"));
        public readonly string Data;
        public readonly string Work;
        public readonly PlatformServer.Server Server;

        public PlatformWorkspace(params string[] collections)
        {
            ApplicationConsts.StartupPath = BinDir;
            WELRITEC.BaseLibrary.Application.StartupPath = BinDir;
            Data = Path.Combine(Root, "data");
            Work = Path.Combine(Root, "work");
            Directory.CreateDirectory(Data);
            Directory.CreateDirectory(Work);
            for (int i = 0; i + 1 < collections.Length; i += 2)
            {
                File.WriteAllText(Path.Combine(Data, collections[i] + ".json"), collections[i + 1], Encoding.UTF8);
            }
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new PlatformServer.Server(port, Data);
            Server.Start();

            // The machine-wide work-path file (a path chosen earlier wins over the settings' one): kept aside, or noted absent.
            _kept[ChangedPathFile] = File.Exists(ChangedPathFile) ? File.ReadAllBytes(ChangedPathFile) : null;
            if (File.Exists(ChangedPathFile))
                File.Delete(ChangedPathFile);
            foreach (string file in SettingFiles)
            {
                _kept[file] = File.ReadAllBytes(file);
                // The work path replaces any the settings hold: a start on a new machine (no ~/TorvoMexFile) saves the folder it chose there.
                Write(file, Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(file, Encoding.UTF8).Replace("http://127.0.0.1:18080/", Server.BaseUrl),
                    "<workPath>[^<]*</workPath>", "<workPath>" + Work + "</workPath>"))).ToArray());
            }
            SettingConfig.ReCreateSystemConfigManager();
            ServicesConfig.ResetSystemServiceConfigInstance();
        }

        /// <summary>
        /// Written beside the file and moved over it: a worker thread of an earlier test may still be reading it
        /// (a write into the open file fails with a sharing violation under Mono, after emptying it).
        /// </summary>
        internal static void Write(string file, byte[] bytes)
        {
            string temp = file + ".new";
            File.WriteAllBytes(temp, bytes);
            if (File.Exists(file))
                File.Replace(temp, file, null);
            else
                File.Move(temp, file);
        }

        internal static void Write(string file, string text, System.Text.Encoding encoding)
        {
            Write(file, encoding.GetPreamble().Concat(encoding.GetBytes(text)).ToArray());
        }

        internal static void Write(string file, System.Xml.XmlDocument doc)
        {
            using (MemoryStream saved = new MemoryStream())
            {
                doc.Save(saved);
                Write(file, saved.ToArray());
            }
        }

        public JArray Collection(string name)
        {
            // Read under the server's lock: a file read while the server writes it fails under Mono.
            return Server.Store.Load(name);
        }

        public void Dispose()
        {
            Server.Stop();
            foreach (KeyValuePair<string, byte[]> kept in _kept)
            {
                if (kept.Value != null)
                    Write(kept.Key, kept.Value);
                else if (File.Exists(kept.Key))
                    File.Delete(kept.Key);
            }
            SettingConfig.ReCreateSystemConfigManager();
            ServicesConfig.ResetSystemServiceConfigInstance();
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// 029's project service as the program gets it (ProjectServiceFactory) and the project details
    /// the main window asks for, against the stand-in server's projects; the recent-project list of
    /// 026; then the rules of the models written for 029 (TenderProject, PackInfo).
    /// </summary>
    public class ProjectServiceTests : IDisposable
    {
        private const string Projects = @"[
 {""tenderId"":""T1"",""tenderNo"":""ZB2026-001"",""tenderNoNumber"":""001"",""tenderName"":""办公楼改造工程"",""tenderMethod"":""00"",
  ""isPack"":""01"",""createTime"":""2026-03-01 09:00:00"",""isRemoteOpening"":""2"",
  ""packInfoList"":[
   {""packId"":""P1"",""packCode"":""ZB2026-001/01"",""packName"":""土建"",""stageId"":""S1"",""isRemoteOpening"":""0"",""bidEndTime"":""2026-04-01 09:30:00"",""hasPayBidServiceFee"":""01""},
   {""packId"":""P2"",""packCode"":""ZB2026-001/02"",""packName"":""安装"",""stageId"":""S2"",""isRemoteOpening"":""1""}]},
 {""tenderId"":""T2"",""tenderNo"":""ZB2026-002"",""tenderNoNumber"":""002"",""tenderName"":""道路养护采购"",""tenderMethod"":""01"",
  ""isPack"":""00"",""createTime"":""2026-05-10 10:00:00"",""packInfoList"":[{""packId"":""P3"",""packCode"":""ZB2026-002"",""packName"":""道路养护采购"",""stageId"":""S3""}]}
]";


        private readonly PlatformWorkspace _space;
        private readonly IProjectService _service;

        public ProjectServiceTests()
        {
            _space = new PlatformWorkspace("projects", Projects,
                "users", "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\"},\"orgInfo\":{\"orgName\":\"测试投标单位\"}}]",
                "tokens", "[{\"accessToken\":\"tok-1\",\"userName\":\"bidder1\"}]");
            _service = ProjectServiceFactory.GetProjectService();
        }

        public void Dispose()
        {
            _space.Dispose();
        }

        [Fact]
        public void MyProjectListComesBackParsedAndFiltered()
        {
            string info = "";
            List<TenderProject> all = _service.GetMyProjectList("bidder1", "token", "pw", "", "", "", "0", "10", ref info);
            Assert.Equal(new[] { "ZB2026-001", "ZB2026-002" }, all.Select(p => p.TenderNo));
            Assert.Equal("[ZB2026-001]办公楼改造工程", all[0].TenderNameAndNoStr);
            Assert.True(all[0].HasPack);
            Assert.False(all[1].HasPack);
            Assert.Equal("公开招标", all[0].TenderMethodStr);
            Assert.Equal("邀请招标", all[1].TenderMethodStr);

            Assert.Equal("ZB2026-002", _service.GetMyProjectList("bidder1", "token", "pw", "", "", "道路", "0", "10", ref info).Single().TenderNo);
            Assert.Equal("ZB2026-002", _service.GetMyProjectList("bidder1", "token", "pw", "2026-05-01", "2026-05-31", "", "0", "10", ref info).Single().TenderNo);
            Assert.Equal("ZB2026-002", _service.GetMyProjectList("bidder1", "token", "pw", "", "", "", "1", "1", ref info).Single().TenderNo);
        }

        [Fact]
        public void ProjectByCodeCarriesItsPacksWithTheirRules()
        {
            string info = "";
            TenderProjectPacks project = _service.GetProjectInfoByCode("ZB2026-001", "001", "all", "bidder1", "token", "pw", ref info);

            Assert.Equal("办公楼改造工程", project.TenderName);
            Assert.Equal(2, project.PackInfoList.Count);
            PackInfo first = project.PackInfoList[0];
            Assert.Equal("[ZB2026-001/01]土建", first.PackNameWithCode);
            Assert.Equal("ZB2026-00101", first.PackCodeWithOutSpecialCharacters);
            Assert.Equal("2026-04-01 09:30", first.BidEndTimeToMinutes);
            Assert.True(first.IsPayBidServiceFee);
            Assert.False(first.HasRemoteOpening);
            Assert.True(project.PackInfoList[1].HasRemoteOpening);
            // The project's own flag ("2": by pack) is not "on"; a pack that opens remotely is.
            Assert.True(project.HasRemoteOpening);
        }

        [Fact]
        public void PackListIsNarrowedAndAMissingProjectIsRefused()
        {
            string message = "";
            List<PackInfo> packs = _service.GetPackListByStageID("bidder1", "token", "pw", "ZB2026-001", "001", "0", "S2", "", ref message);
            Assert.Equal("P2", packs.Single().PackId);
            Assert.Equal(2, _service.GetPackListByStageID("bidder1", "token", "pw", "ZB2026-001", "001", "", "", "", ref message).Count);

            Assert.Null(_service.GetPackListByStageID("bidder1", "token", "pw", "ZB-NONE", "", "", "", "", ref message));
            Assert.Equal("项目不存在", message);
        }

        [Fact]
        public void AnObjectionReachesThePlatformAsTyped()
        {
            // A title holding '&' is sent whole, not cut where the query would split it.
            string info = "";
            Objection objection = _service.CreatObjection("bidder1", "tok-1", "pw", "001", "ZB2026-001/01", "S1", "资质&业绩的疑问", "联合体可否投标？", "00", "0", "", "", ref info);
            Assert.True(objection != null, info);
            Assert.Equal("资质&业绩的疑问", (string)_space.Collection("objections").Single()["objectionTitle"]);
            Assert.Equal("ZB2026-001/01", (string)_space.Collection("objections").Single()["packCodes"]);
        }

        [Fact]
        public void ProjectDetailsComeBackAsTheMainWindowAsksForThem()
        {
            // TenderInfoController (026, 251) asks getProjectBaseInfoByTenderNoNumber through the
            // common service proxy and reads the answer's data as a TenderProjectPacks.
            string info = "";
            string url = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetProjectServiceUrl(), "getProjectBaseInfoByTenderNoNumber");
            TenderProjectPacks project = ServiceProxyFactory.Create().GetResultNoPage<TenderProjectPacks>(url, "&userName=bidder1&accessToken=t&tenderNoNumber=002&stageType=", ref info);
            Assert.Equal("道路养护采购", project.TenderName);
            Assert.Equal("P3", project.PackInfoList.Single().PackId);

            Assert.Null(ServiceProxyFactory.Create().GetResultNoPage<TenderProjectPacks>(url, "&tenderNoNumber=999", ref info));
        }

        [Fact]
        public void RecentProjectsAreKeptNewestFirstOncePerProjectAndAtMostTheMaximum()
        {
            string info = "";
            // The list is kept in the logged-in account's project folder of the work path.
            Assert.True(WELRITEC.Membership.Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
            RecentProjectController recent = RecentProjectController.Instance;
            for (int i = 1; i <= 6; i++)
            {
                TenderProjectPacks project = new TenderProjectPacks { TenderNo = "ZB-" + i, TenderNoNumber = "00" + i, TenderName = "项目" + i, IsPack = "01" };
                project.PackInfoList.Add(new PackInfo { PackId = "P" + i, PackCode = "ZB-" + i + "/01", ChoosePackCheckBoxState = true });
                recent.SaveProjectInfo(project);
            }
            // Opening project 3 again moves it to the top instead of adding it twice.
            recent.SaveProjectInfo(_service.GetProjectInfoByCode("ZB2026-001", "001", "all", "bidder1", "t", "p", ref info));
            recent.SaveProjectInfo(new TenderProjectPacks { TenderNo = "ZB-3", TenderNoNumber = "003", TenderName = "项目3" });

            List<TenderProjectPacks> list = recent.GetRecentList();
            Assert.Equal(new[] { "003", "001", "006", "005", "004" }, list.Select(p => p.TenderNoNumber));
            Assert.Equal(WELRITEC.ProjectManagerCommonInfo.RecentConsts.RecentProjectMaxCount, list.Count);
            // The packs come back from the file; what the screens note on them does not.
            Assert.Equal("ZB2026-001/02", list[1].PackInfoList[1].PackCode);
            Assert.True(list[1].HasRemoteOpening);
            Assert.False(list[2].PackInfoList[0].ChoosePackCheckBoxState);
        }

        [Fact]
        public void ProjectAndPackRules()
        {
            // A project created by import has no platform ID: its number names its folder.
            TenderProject imported = new TenderProject { TenderNo = "ZB-9", CreateMethod = "02", TenderName = "导入项目" };
            Assert.True(imported.IsImportCreate);
            Assert.False(imported.HasTenderId);
            Assert.Equal("ZB-9", imported.TenderIdOrNo);
            TenderProject fromPlatform = new TenderProject { TenderId = "T9", TenderNo = "ZB-9", CreateMethod = "01" };
            Assert.False(fromPlatform.IsImportCreate);
            Assert.Equal("T9", fromPlatform.TenderIdOrNo);
            Assert.Equal("导入项目", new TenderProject { TenderName = "导入项目" }.TenderNameAndNoStr);

            Assert.Equal("A1B2", new PackInfo { PackCode = "A1\\B2" }.PackCodeWithOutSpecialCharacters);
            Assert.Equal("包", new PackInfo { PackName = "包" }.PackNameWithCode);
            Assert.True(new PackInfo { IsRemoteOpening = "01" }.HasRemoteOpening);
            Assert.False(new PackInfo { IsRemoteOpening = "2" }.HasRemoteOpening);
            Assert.False(new PackInfo { HasPayBidServiceFee = "00" }.IsPayBidServiceFee);
        }
    }
}
