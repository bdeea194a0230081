using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.Membership;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Issue 18 jobs 3-5 as far as the parts reach: the registration forms that 079's bulletin detail
    /// opens by platform type (nothing in the program creates that detail, so the forms are opened as
    /// it opens them), for an account logged in against a stand-in platform server of the test's own.
    /// </summary>
    public class RegistrationTests
    {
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

        private static T Field<T>(object owner, string name) where T : class
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
