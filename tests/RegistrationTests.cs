using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json.Linq;
using WELRITEC.AppFrame;
using WELRITEC.MainV3;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.Membership;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The registration forms that 079's bulletin detail
    /// opens by platform type (nothing in the program creates that detail, so the forms are opened as
    /// it opens them), for an account logged in against a stand-in platform server of the test's own.
    /// </summary>
    public class RegistrationTests : IClassFixture<SoftKeyFixture>
    {
        private readonly SoftKeyFixture _key;

        public RegistrationTests(SoftKeyFixture key)
        {
            _key = key;
        }

        private const string Users = "[{\"userName\":\"bidder1\",\"password\":\"p1\",\"userInfo\":{\"userName\":\"bidder1\",\"realName\":\"投标人一\"},\"orgInfo\":{\"orgName\":\"测试投标单位\",\"orgCode\":\"91350000MA2Y000001\"}}]";

        /// <summary>
        /// A consortium registration (205's FrmVALDABEXApply, the VALDABEXService platform's form): with
        /// the pack and contacts in and 是 chosen, submitting is refused until a member is added, then
        /// until the consortium agreement is attached.
        /// </summary>
        [Fact]
        public void AConsortiumRegistrationIsRefusedUntilItsMemberAndAgreementAreIn()
        {
            using (new PlatformWorkspace("users", Users))
            {
                Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                List<string> said = new List<string>();
                int members = -1;
                UiThread.Run(() =>
                {
                    BulletinInfo bulletin = new BulletinInfo
                    {
                        BulletinId = "B9", BulletinType = "01", TenderNo = "ZB-9", TenderNoNumber = "009", TenderName = "办公设备采购",
                        IsPack = "1", IsCanComboApply = "01",
                        PackInfoList = new List<PackBaseInfo> { new PackBaseInfo { PackId = "P1", PackCode = "ZB-9/01", PackName = "第一标段", StageId = "S9-1" } }
                    };
                    WELRITEC.ApplyV2.FrmVALDABEXApply form = new WELRITEC.ApplyV2.FrmVALDABEXApply(Membership.GetIMemberShip().LoginAccount, bulletin);
                    Button apply = Field<Button>(form, "btnApply");
                    Func<bool> readMessage = () =>
                    {
                        WELRITEC.FrmMessageBox.FrmMessage box = Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().FirstOrDefault(f => f.Visible);
                        if (box == null) return false;
                        said.Add(BiddingInfoTests.Named<Label>(box, "label1").Text);
                        box.Close();
                        return true;
                    };
                    MainProgramTests.Answer(() => form.ShowDialog(), () =>
                    {
                        if (!form.Visible) return false;
                        Field<Control>(form, "txtlink").Text = "张三";
                        Field<Control>(form, "txtTel").Text = "13800000000";
                        Field<Control>(form, "txtMail").Text = "zhangsan@example.com";
                        Field<Control>(form, "txtID").Text = "350102199001011234";
                        Field<FlowLayoutPanel>(form, "pnlPackList").Controls.Cast<WELRITEC.ApplyV2.CtrlPackInfo>().Single().cbPackInfo.Checked = true;
                        Field<RadioButton>(form, "radioBtnComboYes").Checked = true;
                        form.BeginInvoke((Action)apply.PerformClick);
                        return true;
                    }, () =>
                    {
                        if (!readMessage()) return false;
                        form.BeginInvoke((Action)Field<Button>(form, "addCombo").PerformClick);
                        return true;
                    }, () =>
                    {
                        WELRITEC.ApplyV2.FrmAddCombo add = Application.OpenForms.OfType<WELRITEC.ApplyV2.FrmAddCombo>().FirstOrDefault(f => f.Visible);
                        if (add == null) return false;
                        BiddingInfoTests.Named<TextBox>(add, "txtOrgName").Text = "联合体成员单位";
                        BiddingInfoTests.Named<TextBox>(add, "txtOrgCode").Text = "91350000MA2Y000002";
                        BiddingInfoTests.Named<Button>(add, "btnOK").PerformClick();
                        members = Field<FlowLayoutPanel>(form, "flowLayoutPanelCombo").Controls.Count;
                        form.BeginInvoke((Action)apply.PerformClick);
                        return true;
                    }, () =>
                    {
                        if (!readMessage()) return false;
                        form.Close();
                        return true;
                    });
                    form.Dispose();
                });
                Assert.Equal(new[] { "请添加联合体", "请添加联合体协议扫描件" }, said);
                Assert.Equal(1, members);
            }
        }

        /// <summary>
        /// A bidder's registration under review: the registration form of the bulletin offers 查看虚拟账户,
        /// which opens 286's pay information for the tender with each pack's virtual account (unpaid).
        /// </summary>
        [Fact]
        public void TheRegistrationShowsTheTendersVirtualAccounts()
        {
            string applyInfos = "[{\"userName\":\"bidder1\",\"bulletinId\":\"B9\",\"applyCode\":\"A1\",\"auditStatus\":\"00\",\"linker\":\"张三\","
                + "\"packInfoList\":[{\"packId\":\"P1\",\"packCode\":\"ZB-9/01\",\"stageId\":\"S9-1\"}]}]";
            string accounts = "[{\"userName\":\"bidder1\",\"tenderId\":\"009\",\"packId\":\"P1\",\"packNo\":\"01\",\"groupNo\":\"01\",\"bankName\":\"示例银行\",\"accountNo\":\"6222000000000001\",\"receivableAmount\":\"5000\",\"payStauts\":\"00\"},"
                + "{\"userName\":\"bidder1\",\"tenderId\":\"009\",\"packId\":\"P2\",\"packNo\":\"02\",\"groupNo\":\"02\",\"bankName\":\"示例银行\",\"accountNo\":\"6222000000000002\",\"receivableAmount\":\"3000\",\"payStauts\":\"00\"},"
                + "{\"userName\":\"other\",\"tenderId\":\"009\",\"packId\":\"P1\",\"accountNo\":\"6222000000000009\"}]";
            using (new PlatformWorkspace("users", Users, "applyInfos", applyInfos, "virtualAccounts", accounts))
            {
                Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                List<string> shown = null;
                UiThread.Run(() =>
                {
                    BulletinInfo bulletin = new BulletinInfo
                    {
                        BulletinId = "B9", BulletinType = "01", TenderNo = "ZB-9", TenderNoNumber = "009", TenderName = "办公设备采购", IsPack = "1",
                        PackInfoList = new List<PackBaseInfo>
                        {
                            new PackBaseInfo { PackId = "P1", PackCode = "ZB-9/01", PackName = "第一标段", StageId = "S9-1" },
                            new PackBaseInfo { PackId = "P2", PackCode = "ZB-9/02", PackName = "第二标段", StageId = "S9-2" }
                        }
                    };
                    WELRITEC.ApplyV2.FrmVALDABEXApply form = new WELRITEC.ApplyV2.FrmVALDABEXApply(Membership.GetIMemberShip().LoginAccount, bulletin);
                    Label virtualAccount = Field<Label>(form, "lblShowVirtualAccount");
                    MainProgramTests.Answer(() => form.ShowDialog(), () =>
                    {
                        if (!form.Visible) return false;
                        Assert.True(virtualAccount.Visible);
                        form.BeginInvoke((Action)(() => UiThread.Raise(virtualAccount, "OnClick", EventArgs.Empty)));
                        return true;
                    }, () =>
                    {
                        WELRITEC.VirtualAccount.FrmVirtualAccountPayInfo pay = Application.OpenForms.OfType<WELRITEC.VirtualAccount.FrmVirtualAccountPayInfo>().FirstOrDefault(f => f.Visible);
                        System.Collections.IEnumerable rows = pay == null ? null : Field<ObjectListViewEx.ObjectListView>(pay, "olvVirtualAccountPayInfo").Objects;
                        if (rows == null || !rows.Cast<object>().Any()) return false;
                        shown = rows.Cast<WELRITEC.VirtualAccountModels.VirtualAccountInfo>().Select(a => a.PackId + " " + a.AccountNo + " " + a.PayStauts).ToList();
                        pay.Close();
                        return true;
                    }, () =>
                    {
                        if (Application.OpenForms.OfType<WELRITEC.VirtualAccount.FrmVirtualAccountPayInfo>().Any(f => f.Visible)) return false;
                        form.Close();
                        return true;
                    });
                    form.Dispose();
                });
                Assert.Equal(new[] { "P1 6222000000000001 00", "P2 6222000000000002 00" }, shown);
            }
        }

        /// <summary>
        /// A bidder's earlier registration of a bulletin without packs, sent back with an attachment: the registration
        /// form (205's FrmApply) lists that attachment, so it can be seen and removed before submitting again.
        /// </summary>
        [Fact]
        public void AnEarlierRegistrationsAttachmentIsListedOnTheForm()
        {
            string applyInfos = "[{\"id\":\"A1\",\"userName\":\"bidder1\",\"bulletinId\":\"B9\",\"auditStatus\":\"02\",\"linker\":\"张三\","
                + "\"attachmentFileList\":[{\"fileId\":\"F1\",\"fileName\":\"营业执照.pdf\",\"size\":\"1024\"}]}]";
            using (new PlatformWorkspace("users", Users, "applyInfos", applyInfos))
            {
                Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                string[] listed = null;
                UiThread.Run(() =>
                {
                    BulletinInfo bulletin = new BulletinInfo { BulletinId = "B9", BulletinType = "01", TenderNo = "ZB-9", TenderNoNumber = "009", TenderName = "办公设备采购", IsPack = "0" };
                    using (WELRITEC.ApplyV2.FrmApply form = new WELRITEC.ApplyV2.FrmApply(Membership.GetIMemberShip().LoginAccount, bulletin))
                        listed = Field<FlowLayoutPanel>(form, "flowAttachment").Controls.Cast<Control>().Select(c => ((WELRITEC.BaseModel.AttachmentFile)c.Tag).FileName).ToArray();
                });
                Assert.Equal(new[] { "营业执照.pdf" }, listed);
            }
        }

        /// <summary>
        /// A registration whose pack has a bid bond and its virtual account: the combined registration form
        /// (FrmNMGComboApply) offers 保证金虚拟账号.
        /// </summary>
        [Fact]
        public void TheCombinedRegistrationOffersTheBondsVirtualAccount()
        {
            string applyInfos = "[{\"userName\":\"bidder1\",\"bulletinId\":\"B9\",\"applyCode\":\"A1\",\"auditStatus\":\"00\",\"linker\":\"张三\","
                + "\"packInfoList\":[{\"packId\":\"P1\",\"packCode\":\"ZB-9/01\",\"stageId\":\"S9-1\",\"bidBond\":\"5000\",\"bidBondVirtualAccount\":\"6222000000000001\"}]}]";
            using (new PlatformWorkspace("users", Users, "applyInfos", applyInfos))
            {
                Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                bool offered = false;
                UiThread.Run(() =>
                {
                    BulletinInfo bulletin = new BulletinInfo
                    {
                        BulletinId = "B9", BulletinType = "01", TenderNo = "ZB-9", TenderNoNumber = "009", TenderName = "办公设备采购", IsPack = "1",
                        PackInfoList = new List<PackBaseInfo>
                        {
                            new PackBaseInfo { PackId = "P1", PackCode = "ZB-9/01", PackName = "第一标段", StageId = "S9-1" },
                            new PackBaseInfo { PackId = "P2", PackCode = "ZB-9/02", PackName = "第二标段", StageId = "S9-2" }
                        }
                    };
                    using (WELRITEC.ApplyV2.FrmNMGComboApply form = new WELRITEC.ApplyV2.FrmNMGComboApply(Membership.GetIMemberShip().LoginAccount, bulletin))
                    {
                        MainProgramTests.Answer(() => form.ShowDialog(), () =>
                        {
                            if (!form.Visible) return false;
                            offered = Field<Label>(form, "lblShowVirAccount").Visible;
                            form.Close();
                            return true;
                        });
                    }
                });
                Assert.True(offered);
            }
        }

        /// <summary>
        /// A registration under review with an attachment and a consortium agreement: the form for the
        /// bulletin's other pack lists both files in their panels.
        /// </summary>
        [Fact]
        public void ARegistrationUnderReviewShowsItsFiles()
        {
            string applyInfos = "[{\"userName\":\"bidder1\",\"bulletinId\":\"B9\",\"applyCode\":\"A1\",\"auditStatus\":\"00\",\"linker\":\"张三\","
                + "\"packInfoList\":[{\"packId\":\"P1\",\"packCode\":\"ZB-9/01\",\"stageId\":\"S9-1\"}],"
                + "\"attachmentFileList\":[{\"fileId\":\"F1\",\"fileName\":\"资格证明.pdf\",\"size\":\"1024\"}],"
                + "\"comboFileList\":[{\"fileId\":\"F2\",\"fileName\":\"联合体协议.jpg\",\"size\":\"2048\"}]}]";
            using (new PlatformWorkspace("users", Users, "applyInfos", applyInfos))
            {
                Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                int[] shown = null;
                UiThread.Run(() =>
                {
                    BulletinInfo bulletin = new BulletinInfo
                    {
                        BulletinId = "B9", BulletinType = "01", TenderNo = "ZB-9", TenderNoNumber = "009", TenderName = "办公设备采购", IsPack = "1", IsCanComboApply = "01",
                        PackInfoList = new List<PackBaseInfo>
                        {
                            new PackBaseInfo { PackId = "P1", PackCode = "ZB-9/01", PackName = "第一标段", StageId = "S9-1" },
                            new PackBaseInfo { PackId = "P2", PackCode = "ZB-9/02", PackName = "第二标段", StageId = "S9-2" }
                        }
                    };
                    using (WELRITEC.ApplyV2.FrmVALDABEXApply form = new WELRITEC.ApplyV2.FrmVALDABEXApply(Membership.GetIMemberShip().LoginAccount, bulletin))
                    {
                        shown = new[] { Field<FlowLayoutPanel>(form, "flowAttachment").Controls.Count, Field<FlowLayoutPanel>(form, "flowLayoutPanelComboFile").Controls.Count };
                    }
                });
                Assert.Equal(new[] { 1, 1 }, shown);
            }
        }

        /// <summary>
        /// Two packs of one stage, the first ticked and the second not: the registration is submitted
        /// with that stage and stored.
        /// </summary>
        [Fact]
        public void APackTickedBesideAnUntickedOneOfItsStageIsRegistered()
        {
            const string packs = "[{\"packId\":\"P1\",\"packCode\":\"ZB-9/01\",\"packName\":\"第一标段\",\"stageId\":\"S9-1\"},{\"packId\":\"P2\",\"packCode\":\"ZB-9/02\",\"packName\":\"第二标段\",\"stageId\":\"S9-1\"}]";
            using (PlatformWorkspace space = new PlatformWorkspace("users", Users, "bulletins", "[{\"bulletinId\":\"B9\",\"isPack\":\"1\",\"packInfoList\":" + packs + "}]"))
            {
                Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                List<string> said = new List<string>();
                DialogResult closed = DialogResult.None;
                UiThread.Run(() =>
                {
                    BulletinInfo bulletin = new BulletinInfo
                    {
                        BulletinId = "B9", BulletinType = "01", TenderNo = "ZB-9", TenderNoNumber = "009", TenderName = "办公设备采购", IsPack = "1",
                        PackInfoList = new List<PackBaseInfo>
                        {
                            new PackBaseInfo { PackId = "P1", PackCode = "ZB-9/01", PackName = "第一标段", StageId = "S9-1" },
                            new PackBaseInfo { PackId = "P2", PackCode = "ZB-9/02", PackName = "第二标段", StageId = "S9-1" }
                        }
                    };
                    WELRITEC.ApplyV2.FrmVALDABEXApply form = new WELRITEC.ApplyV2.FrmVALDABEXApply(Membership.GetIMemberShip().LoginAccount, bulletin);
                    Func<bool> yes = () =>
                    {
                        WELRITEC.FrmMessageBox.FrmMessage box = Application.OpenForms.OfType<WELRITEC.FrmMessageBox.FrmMessage>().FirstOrDefault(f => f.Visible);
                        if (box == null) return false;
                        said.Add(BiddingInfoTests.Named<Label>(box, "label1").Text);
                        box.DialogResult = DialogResult.Yes;
                        return true;
                    };
                    MainProgramTests.Answer(() => form.ShowDialog(), () =>
                    {
                        if (!form.Visible) return false;
                        Field<Control>(form, "txtlink").Text = "张三";
                        Field<Control>(form, "txtTel").Text = "13800000000";
                        Field<Control>(form, "txtMail").Text = "zhangsan@example.com";
                        Field<Control>(form, "txtID").Text = "350102199001011234";
                        Field<FlowLayoutPanel>(form, "pnlPackList").Controls.Cast<WELRITEC.ApplyV2.CtrlPackInfo>().First().cbPackInfo.Checked = true;
                        form.BeginInvoke((Action)Field<Button>(form, "btnApply").PerformClick);
                        return true;
                    }, () =>
                    {
                        if (!yes()) return false;
                        // A refused submit leaves the form open: it is closed after a while.
                        Timer giveUp = new Timer { Interval = 10000 };
                        giveUp.Tick += (sender, e) => { giveUp.Dispose(); if (form.Visible) form.Close(); };
                        giveUp.Start();
                        return true;
                    });
                    closed = form.DialogResult;
                    form.Dispose();
                });
                Assert.Equal(DialogResult.OK, closed);
                Assert.Equal(new[] { "ZB-9/01", "ZB-9/02" }, space.Collection("applyInfos").Single()["packInfoList"].Select(p => (string)p["packCode"]));
            }
        }

        /// <summary>
        /// The same two packs of one stage on the default registration form (FrmApply), the first ticked: the
        /// registration is submitted with that stage and stored.
        /// </summary>
        [Fact]
        public void TheDefaultFormRegistersAPackTickedBesideAnUntickedOneOfItsStage()
        {
            const string packs = "[{\"packId\":\"P1\",\"packCode\":\"ZB-9/01\",\"packName\":\"第一标段\",\"stageId\":\"S9-1\"},{\"packId\":\"P2\",\"packCode\":\"ZB-9/02\",\"packName\":\"第二标段\",\"stageId\":\"S9-1\"}]";
            using (PlatformWorkspace space = new PlatformWorkspace("users", Users, "bulletins", "[{\"bulletinId\":\"B9\",\"isPack\":\"1\",\"packInfoList\":" + packs + "}]"))
            {
                Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                DialogResult closed = DialogResult.None;
                UiThread.Run(() =>
                {
                    BulletinInfo bulletin = new BulletinInfo
                    {
                        BulletinId = "B9", BulletinType = "01", TenderNo = "ZB-9", TenderNoNumber = "009", TenderName = "办公设备采购", IsPack = "1",
                        PackInfoList = new List<PackBaseInfo>
                        {
                            new PackBaseInfo { PackId = "P1", PackCode = "ZB-9/01", PackName = "第一标段", StageId = "S9-1" },
                            new PackBaseInfo { PackId = "P2", PackCode = "ZB-9/02", PackName = "第二标段", StageId = "S9-1" }
                        }
                    };
                    WELRITEC.ApplyV2.FrmApply form = new WELRITEC.ApplyV2.FrmApply(Membership.GetIMemberShip().LoginAccount, bulletin);
                    MainProgramTests.Answer(() => form.ShowDialog(), () =>
                    {
                        if (!form.Visible) return false;
                        Field<Control>(form, "txtlink").Text = "张三";
                        Field<Control>(form, "txtTel").Text = "13800000000";
                        Field<Control>(form, "txtMail").Text = "zhangsan@example.com";
                        Field<Control>(form, "txtID").Text = "350102199001011234";
                        Field<FlowLayoutPanel>(form, "pnlPackList").Controls.Cast<WELRITEC.ApplyV2.CtrlPackInfo>().First().cbPackInfo.Checked = true;
                        form.BeginInvoke((Action)(() => Field<CheckBox>(form, "cbAcceptAgreement").Checked = true));
                        return true;
                    }, () =>
                    {
                        WELRITEC.ApplyV2.FrmNotice notice = Application.OpenForms.OfType<WELRITEC.ApplyV2.FrmNotice>().FirstOrDefault(f => f.Visible);
                        if (notice == null) return false;
                        notice.Close();
                        form.BeginInvoke((Action)Field<Button>(form, "btnApply").PerformClick);
                        // A refused submit leaves the form open: it is closed after a while.
                        Timer giveUp = new Timer { Interval = 10000 };
                        giveUp.Tick += (sender, e) => { giveUp.Dispose(); if (form.Visible) form.Close(); };
                        giveUp.Start();
                        return true;
                    });
                    closed = form.DialogResult;
                    form.Dispose();
                });
                Assert.Equal(DialogResult.OK, closed);
                Assert.Equal(new[] { "ZB-9/01", "ZB-9/02" }, space.Collection("applyInfos").Single()["packInfoList"].Select(p => (string)p["packCode"]));
            }
        }

        /// <summary>
        /// A registration whose address holds an ampersand (088's submit, as the forms send it) is stored with
        /// the whole address.
        /// </summary>
        [Fact]
        public void AnAddressWithAnAmpersandIsRegisteredWhole()
        {
            using (PlatformWorkspace space = new PlatformWorkspace("users", Users, "bulletins", "[{\"bulletinId\":\"B9\",\"isPack\":\"0\"}]"))
            {
                Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                var login = Membership.GetIMemberShip().LoginAccount;
                string info = "";
                Assert.True(WELRITEC.ApplyService.ApplyServiceFactory.GetApplyService().SubmitProjectApplyInfo(login.LoginAccount, login.AccessToken, login.LoginAccountPassword,
                    "B9", "", "00", "", "", "张三", "350102199001011234", "zhangsan@example.com", "13800000000", "350000", "科技园1号楼&2号楼", "01", "", ref info), info);
                Assert.Equal("科技园1号楼&2号楼", (string)space.Collection("applyInfos").Single()["address"]);
            }
        }

        /// <summary>
        /// 报名 on a project's bulletin page (079) where the platform registers through its form (Apply.config other
        /// than 01): the module Apply opens the platform type's form (205) for the bulletin; 提交 with no pack chosen
        /// is refused; with the second pack and the contact in it is checked with the software key (the bulletin
        /// asks for CA, the settings check it) and submitted; 查看报名情况 (109) then lists it, under review.
        /// </summary>
        [Fact]
        public void ABidderRegistersThroughTheFormAndSeesTheRegistration()
        {
            const string packs = "[{\"packId\":\"P1\",\"packCode\":\"ZB-9/01\",\"packName\":\"第一标段\",\"stageId\":\"S9-1\",\"bulletinId\":\"B9\",\"isNeedSignup\":\"01\",\"signupStartTime\":\"2024-01-01 09:00:00\",\"signupEndTime\":\"2099-01-01 09:00:00\"},"
                + "{\"packId\":\"P2\",\"packCode\":\"ZB-9/02\",\"packName\":\"第二标段\",\"stageId\":\"S9-2\",\"bulletinId\":\"B9\",\"isNeedSignup\":\"01\",\"signupStartTime\":\"2024-01-01 09:00:00\",\"signupEndTime\":\"2099-01-01 09:00:00\"}]";
            string projects = "[{\"tenderId\":\"T9\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"tenderMethod\":\"00\",\"isPack\":\"01\",\"qualificationMethod\":\"01\",\"packInfoList\":" + packs + "}]";
            string bulletins = "[{\"bulletinId\":\"B9\",\"title\":\"办公设备采购招标公告\",\"bulletinType\":\"01\",\"tenderNo\":\"ZB-9\",\"tenderNoNumber\":\"009\",\"tenderName\":\"办公设备采购\",\"realTime\":\"2024-05-01 09:00:00\","
                + "\"isPack\":\"1\",\"isApplyByCA\":\"01\",\"signUpEndTime\":\"2099-01-01 09:00:00\",\"packInfoList\":" + packs + "}]";
            string applyConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Apply.config");
            byte[] apply = File.ReadAllBytes(applyConfig);
            List<string> said = new List<string>();
            string listed = null;
            using (PlatformWorkspace space = new PlatformWorkspace("users", Users, "projects", projects, "bulletins", bulletins))
            {
                try
                {
                    PlatformWorkspace.Write(applyConfig, File.ReadAllText(applyConfig).Replace("value=\"01\"", "value=\"00\""), System.Text.Encoding.UTF8);
                    ReloadApplySettings();
                    string settingFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Setting.config");
                    XmlDocument settings = new XmlDocument();
                    settings.Load(settingFile);
                    XmlElement check = settings.CreateElement("add");
                    check.SetAttribute("key", "IsBidValidateCA");
                    check.SetAttribute("value", "true");
                    settings.SelectSingleNode("/configuration/appSettings").AppendChild(check);
                    PlatformWorkspace.Write(settingFile, settings);
                    WELRITEC.BaseLibrary.SettingConfig.ReCreateSystemConfigManager();
                    _key.Plug(_key.BidderPfx);
                    Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                    UiThread.Run(() =>
                    {
                        BiddingInfoTests.FreshLoadingBox();
                        WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager plugin = new WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager();
                        plugin.Mount(new PluginHostContext(), Membership.GetIMemberShip());
                        Form main = (Form)plugin.MainControl;
                        main.Size = new System.Drawing.Size(1200, 700);
                        main.Show();
                        WELRITEC.FormBase.Common.LoadHelper.ParentForm = main;
                        try
                        {
                            plugin.ReceiveBroadcast(new BroadcastMsg { Action = "enterDetail", Data = "009" });
                            Form page = null;
                            Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<WELRITEC.BiddingInfo.FrmMain>().FirstOrDefault()) != null, 10000));
                            TabPage tab = BiddingInfoTests.All(main).OfType<TabPage>().Single(t => t.Text == "招标公告");
                            ((TabControl)tab.Parent).SelectedTab = tab;
                            Button register = BiddingInfoTests.Named<Button>(page, "btnApply");
                            Assert.True(UiThread.PumpUntil(() => register.Visible && register.Enabled, 10000));
                            WELRITEC.ApplyV2.FrmApply form = null;
                            Func<WELRITEC.ApplyV2.CtrlPackInfo> second = () => Field<FlowLayoutPanel>(form, "pnlPackList").Controls.Cast<WELRITEC.ApplyV2.CtrlPackInfo>()
                                .Single(c => ((PackBaseInfo)c.cbPackInfo.Tag).StageId == "S9-2");
                            MainProgramTests.Answer(() => register.PerformClick(), () =>
                            {
                                form = Application.OpenForms.OfType<WELRITEC.ApplyV2.FrmApply>().FirstOrDefault(f => f.Visible);
                                if (form == null) return false;
                                Field<Control>(form, "txtlink").Text = "张三";
                                Field<Control>(form, "txtTel").Text = "13800000000";
                                Field<Control>(form, "txtMail").Text = "zhangsan@example.com";
                                Field<Control>(form, "txtID").Text = "350102199001011234";
                                form.BeginInvoke((Action)(() => Field<CheckBox>(form, "cbAcceptAgreement").Checked = true));
                                return true;
                            }, () =>
                            {
                                WELRITEC.ApplyV2.FrmNotice notice = Application.OpenForms.OfType<WELRITEC.ApplyV2.FrmNotice>().FirstOrDefault(f => f.Visible);
                                if (notice == null) return false;
                                notice.Close();
                                form.BeginInvoke((Action)Field<Button>(form, "btnApply").PerformClick);
                                return true;
                            }, () =>
                            {
                                SkinForm.Utils.FrmAutoCloseInformation refused = Application.OpenForms.OfType<SkinForm.Utils.FrmAutoCloseInformation>().FirstOrDefault(f => f.Visible);
                                if (refused == null) return false;
                                said.Add(refused.Info);
                                refused.Close();
                                second().cbPackInfo.Checked = true;
                                form.BeginInvoke((Action)Field<Button>(form, "btnApply").PerformClick);
                                return true;
                            });
                            Assert.Equal(DialogResult.OK, form.DialogResult);
                            Button watch = BiddingInfoTests.Named<Button>(page, "btnWatchApplyInfo");
                            Assert.True(UiThread.PumpUntil(() => watch.Visible && watch.Text == "查看报名情况", 10000));
                            MainProgramTests.Answer(() => watch.PerformClick(), () =>
                            {
                                WELRITEC.Apply.View.FrmWatchApply shown = Application.OpenForms.OfType<WELRITEC.Apply.View.FrmWatchApply>().FirstOrDefault(f => f.Visible);
                                System.Collections.IEnumerable rows = shown == null ? null : Field<ObjectListViewEx.ObjectListView>(shown, "tlvPackInfo").Objects;
                                if (rows == null || !rows.Cast<object>().Any()) return false;
                                listed = string.Join(";", rows.Cast<WELRITEC.ApplyModels.ApplyModel>().Select(a => a.PackNoAndName + " " + a.ApplyStatus + " " + a.Linker));
                                shown.Close();
                                return true;
                            });
                        }
                        finally
                        {
                            WELRITEC.FormBase.Common.LoadHelper.ParentForm = null;
                            ProjectModules5Tests.UntilThePagesLoadsEnd(main);
                            main.Dispose();
                        }
                    });
                    JObject registered = (JObject)space.Collection("applyInfos").Single();
                    Assert.Equal(new[] { "bidder1", "B9", "张三", "13800000000", "00" }, new[] { "userName", "bulletinId", "linker", "linkTel", "auditStatus" }.Select(f => (string)registered[f]));
                    Assert.Equal(new[] { "S9-2" }, registered["packInfoList"].Select(p => (string)p["stageId"]));
                }
                finally
                {
                    _key.Unplug();
                    PlatformWorkspace.Write(applyConfig, apply);
                    ReloadApplySettings();
                }
            }
            Assert.Equal(new[] { "请选择要报名的标段" }, said);
            Assert.Equal("[ZB-9/02]第二标段 02 张三", listed);
        }

        /// <summary>
        /// A registration in form mode with an attachment: the attachment goes up on a transfer thread of the pool, which
        /// submits and says 报名信息提交成功！; after it the interface thread's requests to the platform (as the project
        /// page's modules make them) answer at once.
        /// </summary>
        [Fact]
        public void AFormRegistrationWithAnAttachmentLeavesTheProgramAnswering()
        {
            const string packs = "[{\"packId\":\"P1\",\"packCode\":\"ZB-7/01\",\"packName\":\"第一标段\",\"stageId\":\"S7-1\",\"bulletinId\":\"B7\",\"isNeedSignup\":\"01\",\"signupStartTime\":\"2024-01-01 09:00:00\",\"signupEndTime\":\"2099-01-01 09:00:00\"}]";
            string projects = "[{\"tenderId\":\"T7\",\"tenderNo\":\"ZB-7\",\"tenderNoNumber\":\"007\",\"tenderName\":\"办公家具采购\",\"tenderMethod\":\"00\",\"isPack\":\"01\",\"qualificationMethod\":\"01\",\"packInfoList\":" + packs + "}]";
            string bulletins = "[{\"bulletinId\":\"B7\",\"title\":\"办公家具采购招标公告\",\"bulletinType\":\"01\",\"tenderNo\":\"ZB-7\",\"tenderNoNumber\":\"007\",\"tenderName\":\"办公家具采购\",\"realTime\":\"2024-05-01 09:00:00\","
                + "\"isPack\":\"1\",\"isApplyByCA\":\"00\",\"signUpEndTime\":\"2099-01-01 09:00:00\",\"packInfoList\":" + packs + "}]";
            string applyConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Apply.config");
            byte[] apply = File.ReadAllBytes(applyConfig);
            string attachment = Path.Combine(Path.GetTempPath(), "资格证明.txt");
            File.WriteAllText(attachment, "营业执照");
            System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
            using (PlatformWorkspace space = new PlatformWorkspace("users", Users, "projects", projects, "bulletins", bulletins))
            {
                try
                {
                    PlatformWorkspace.Write(applyConfig, File.ReadAllText(applyConfig).Replace("value=\"01\"", "value=\"00\""), System.Text.Encoding.UTF8);
                    ReloadApplySettings();
                    Assert.True(Membership.GetIMemberShip().NoFormLogin("bidder1", "p1"));
                    watch.Start();
                    UiThread.Run(() =>
                    {
                        BiddingInfoTests.FreshLoadingBox();
                        WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager plugin = new WELRITEC.ProjectManager.Interface.ISmartPluginProjectManager();
                        plugin.Mount(new PluginHostContext(), Membership.GetIMemberShip());
                        Form main = (Form)plugin.MainControl;
                        main.Size = new System.Drawing.Size(1200, 700);
                        main.Show();
                        WELRITEC.FormBase.Common.LoadHelper.ParentForm = main;
                        try
                        {
                            plugin.ReceiveBroadcast(new BroadcastMsg { Action = "enterDetail", Data = "007" });
                            Form page = null;
                            Assert.True(UiThread.PumpUntil(() => (page = BiddingInfoTests.All(main).OfType<WELRITEC.BiddingInfo.FrmMain>().FirstOrDefault()) != null, 10000));
                            TabPage tab = BiddingInfoTests.All(main).OfType<TabPage>().Single(t => t.Text == "招标公告");
                            ((TabControl)tab.Parent).SelectedTab = tab;
                            Button register = BiddingInfoTests.Named<Button>(page, "btnApply");
                            Assert.True(UiThread.PumpUntil(() => register.Visible && register.Enabled, 10000));
                            WELRITEC.ApplyV2.FrmApply form = null;
                            MainProgramTests.Answer(() => register.PerformClick(), () =>
                            {
                                form = Application.OpenForms.OfType<WELRITEC.ApplyV2.FrmApply>().FirstOrDefault(f => f.Visible);
                                if (form == null) return false;
                                Field<Control>(form, "txtTel").Text = "13800000000";
                                Field<Control>(form, "txtMail").Text = "zhangsan@example.com";
                                Field<Control>(form, "txtID").Text = "350102199001011234";
                                Field<List<string>>(form, "_attachementList").Add(attachment);
                                Field<FlowLayoutPanel>(form, "pnlPackList").Controls.Cast<WELRITEC.ApplyV2.CtrlPackInfo>().Single().cbPackInfo.Checked = true;
                                form.BeginInvoke((Action)(() => Field<CheckBox>(form, "cbAcceptAgreement").Checked = true));
                                return true;
                            }, () =>
                            {
                                WELRITEC.ApplyV2.FrmNotice notice = Application.OpenForms.OfType<WELRITEC.ApplyV2.FrmNotice>().FirstOrDefault(f => f.Visible);
                                if (notice == null) return false;
                                notice.Close();
                                form.BeginInvoke((Action)Field<Button>(form, "btnApply").PerformClick);
                                return true;
                            });
                            Assert.Equal(DialogResult.OK, form.DialogResult);
                            string url = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetWinBidResultServiceUrl(), "getWinResultList");
                            WELRITEC.CommonService.ICommonServiceNormal service = WELRITEC.CommonService.CommonServiceNormalFactory.GetCommonService();
                            for (int i = 0; i < 64; i++)
                            {
                                string info = "";
                                Assert.NotNull(service.GetResultNoPage<JArray>(url, "&userName=bidder1&accessToken=" + Membership.GetIMemberShip().LoginAccount.AccessToken + "&tenderNoNumber=007", ref info));
                            }
                            // The project page read again: its 招标文件 tab shows the pack registered for under review.
                            BiddingInfoTests.All(main).OfType<WELRITEC.ProjectManager.FrmProjectDetails>().Single().RefreshPrjData();
                            Assert.True(UiThread.PumpUntil(() => BiddingInfoTests.All(main).OfType<WELRITEC.ProjectManager.Controls.CtrlBiddingFileItem>()
                                .Any(item => item.lblApplyFlag.Text == "报名审核中"), 10000), "the registered pack under review");
                        }
                        finally
                        {
                            WELRITEC.FormBase.Common.LoadHelper.ParentForm = null;
                            ProjectModules5Tests.UntilThePagesLoadsEnd(main);
                            main.Dispose();
                        }
                    });
                    watch.Stop();
                    Assert.Equal(new[] { "S7-1" }, ((JObject)space.Collection("applyInfos").Single())["packInfoList"].Select(p => (string)p["stageId"]));
                }
                finally
                {
                    PlatformWorkspace.Write(applyConfig, apply);
                    ReloadApplySettings();
                    File.Delete(attachment);
                }
            }
            // A request that waits for its timeout takes 100 s.
            Assert.InRange(watch.ElapsedMilliseconds, 0, 60000);
        }

        /// <summary>
        /// 079's registration settings (Config\Apply.config), read again.
        /// </summary>
        private static void ReloadApplySettings()
        {
            Type controller = typeof(WELRITEC.BiddingInfo.FrmMain).Assembly.GetType("WELRITEC.BiddingInfo.Controller.ApplyController");
            object instance = controller.GetProperty("Instance", BindingFlags.Static | BindingFlags.Public).GetValue(null);
            controller.GetMethod("NewConfigFileClass").Invoke(instance, null);
        }

        private static T Field<T>(object owner, string name) where T : class
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
