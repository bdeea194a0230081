using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// 029's project service as the program gets it (ProjectServiceFactory), against the stand-in
    /// platform server started here with a projects collection of its own; the shipped settings in
    /// bin/Config are pointed at that server and put back afterwards. Then the rules of the models
    /// written for it (TenderProject, PackInfo) that the screens rest on.
    /// </summary>
    public class ProjectServiceTests : IDisposable
    {
        private static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        private static readonly string SettingFile = Path.Combine(BinDir, "Config", "Setting.config");

        private const string Projects = @"[
 {""tenderId"":""T1"",""tenderNo"":""ZB2026-001"",""tenderNoNumber"":""001"",""tenderName"":""办公楼改造工程"",""tenderMethod"":""00"",
  ""isPack"":""01"",""createTime"":""2026-03-01 09:00:00"",""isRemoteOpening"":""2"",
  ""packInfoList"":[
   {""packId"":""P1"",""packCode"":""ZB2026-001/01"",""packName"":""土建"",""stageId"":""S1"",""isRemoteOpening"":""0"",""bidEndTime"":""2026-04-01 09:30:00"",""hasPayBidServiceFee"":""01""},
   {""packId"":""P2"",""packCode"":""ZB2026-001/02"",""packName"":""安装"",""stageId"":""S2"",""isRemoteOpening"":""1""}]},
 {""tenderId"":""T2"",""tenderNo"":""ZB2026-002"",""tenderNoNumber"":""002"",""tenderName"":""道路养护采购"",""tenderMethod"":""01"",
  ""isPack"":""00"",""createTime"":""2026-05-10 10:00:00"",""packInfoList"":[{""packId"":""P3"",""packCode"":""ZB2026-002"",""packName"":""道路养护采购"",""stageId"":""S3""}]}
]";

        private readonly string _root = Path.Combine(Path.GetTempPath(), "ProjectServiceTests-" + Guid.NewGuid().ToString("N"));
        private readonly byte[] _setting;
        private readonly PlatformServer.Server _server;
        private readonly IProjectService _service;

        public ProjectServiceTests()
        {
            ApplicationConsts.StartupPath = BinDir;
            WELRITEC.BaseLibrary.Application.StartupPath = BinDir;
            Directory.CreateDirectory(_root);
            File.WriteAllText(Path.Combine(_root, "projects.json"), Projects, Encoding.UTF8);

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new PlatformServer.Server(port, _root);
            _server.Start();

            _setting = File.ReadAllBytes(SettingFile);
            File.WriteAllText(SettingFile, Encoding.UTF8.GetString(_setting).Replace("http://127.0.0.1:18080/", _server.BaseUrl), Encoding.UTF8);
            SettingConfig.ReCreateSystemConfigManager();
            _service = ProjectServiceFactory.GetProjectService();
        }

        public void Dispose()
        {
            _server.Stop();
            File.WriteAllBytes(SettingFile, _setting);
            SettingConfig.ReCreateSystemConfigManager();
            try { Directory.Delete(_root, true); } catch (IOException) { }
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
