using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using CA.Helper;
using CA.Helper.Model;
using CA.Interface;
using Comm.Library.Security;
using Comm.Library.SystemUtils;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Makes two software keys with openssl, as the README tells a try to: the bidder's and another
    /// one. Plugging a key in copies its PFX to the file SoftKey.config (in the CA folder) names,
    /// with the key's seal picture (a red ring) where the config names it; pulling it out deletes the PFX.
    /// </summary>
    public class SoftKeyFixture : IDisposable
    {
        public const string Password = "123456";
        public readonly string BidderPfx;
        public readonly string OtherPfx;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "softkey-" + Guid.NewGuid().ToString("N"));
        private readonly string _keyFile = Path.Combine(CommFunctions.GetCALibPath(), "SoftKey.pfx");
        private readonly string _sealFile = Path.Combine(CommFunctions.GetCALibPath(), "SoftKeySeal.png");

        public SoftKeyFixture()
        {
            Directory.CreateDirectory(_dir);
            BidderPfx = MakeKey("bidder", "测试投标单位@91350000MA2Y000001");
            OtherPfx = MakeKey("other", "另一投标单位@91350000MA2Y000002");
        }

        public void Plug(string pfx)
        {
            File.Copy(pfx, _keyFile, true);
            using (System.Drawing.Bitmap seal = new System.Drawing.Bitmap(120, 120))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(seal))
                    g.DrawEllipse(new System.Drawing.Pen(System.Drawing.Color.Red, 8), 6, 6, 108, 108);
                seal.Save(_sealFile, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        public void Unplug() { File.Delete(_keyFile); }

        public void Dispose()
        {
            Unplug();
            File.Delete(_sealFile);
            Directory.Delete(_dir, true);
        }

        private string MakeKey(string name, string commonName)
        {
            string key = Path.Combine(_dir, name + ".key"), cert = Path.Combine(_dir, name + ".crt"), pfx = Path.Combine(_dir, name + ".pfx");
            OpenSsl("req -x509 -newkey rsa:2048 -nodes -days 365 -utf8 -keyout " + key + " -out " + cert +
                    " -subj \"/CN=" + commonName + "/O=测试/C=CN\" -addext keyUsage=digitalSignature,keyEncipherment");
            OpenSsl("pkcs12 -export -inkey " + key + " -in " + cert + " -out " + pfx + " -passout pass:" + Password +
                    " -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
            return pfx;
        }

        private static void OpenSsl(string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("openssl", arguments) { UseShellExecute = false, RedirectStandardError = true };
            using (Process process = Process.Start(info))
            {
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0) throw new InvalidOperationException("openssl " + arguments + ": " + error);
            }
        }
    }

    /// <summary>
    /// The CA jobs through CAHelper and the driver CA.config names, loaded from the CA folder:
    /// CA.JalvaLin, whose key SDK stand-in is the software key.
    /// </summary>
    public class CATests : IClassFixture<SoftKeyFixture>, IDisposable
    {
        private const string SoftKeyCA = "CA.JalvaLin";
        private readonly SoftKeyFixture _key;
        private readonly string _work = Path.Combine(Path.GetTempPath(), "ca-" + Guid.NewGuid().ToString("N"));

        public CATests(SoftKeyFixture key)
        {
            _key = key;
            Directory.CreateDirectory(_work);
        }

        public void Dispose()
        {
            _key.Unplug();
            Directory.Delete(_work, true);
        }

        private string WriteBidFile(string name)
        {
            string file = Path.Combine(_work, name);
            byte[] content = new byte[70000];
            new Random(7).NextBytes(content);
            Encoding.UTF8.GetBytes("投标文件：报价一百万元").CopyTo(content, 0);
            File.WriteAllBytes(file, content);
            return file;
        }

        [Fact]
        public void CATypeFromCAConfigSignsVerifiesAndEncryptsAFileWithTheKey()
        {
            _key.Plug(_key.BidderPfx);
            CATypeInfo caType = CAConfig.CAConfigManager().CATypeList.Single(ca => ca.Name == "JalvaLin CA");
            CAHelper caHelper = new CAHelper(caType);
            Assert.True(caHelper.CAComObjInitSuccess);
            Assert.True(caHelper.hasCAKey());
            Assert.True(caHelper.GetCertID());
            Assert.Equal("测试投标单位", caHelper.GetOrgName());
            Assert.Equal("91350000MA2Y000001", caHelper.GetOrgID());

            string signValue = caHelper.SignData("投标报价：1000000元");
            Assert.NotEqual("", signValue);
            Assert.True(caHelper.VerifySignedData("投标报价：1000000元", signValue));
            Assert.False(caHelper.VerifySignedData("投标报价：1000001元", signValue));

            string file = WriteBidFile("bid.pdf");
            string password = caHelper.GetEncryptPassword();
            string encFile;
            Assert.Equal(password, caHelper.UsePasswordEncryptFile(file, out encFile, password));
            Assert.Equal(file + ".enc", encFile);
            Assert.NotEqual(File.ReadAllBytes(file), File.ReadAllBytes(encFile).Skip(16).Take(70000).ToArray());
            string decFile = Path.Combine(_work, "bid-dec.pdf");
            Assert.True(caHelper.DecryptFile(encFile, decFile, password));
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(decFile));
            Assert.False(caHelper.DecryptFile(encFile, Path.Combine(_work, "bid-bad.pdf"), caHelper.GetEncryptPassword()));
        }

        [Fact]
        public void WithoutTheKeyTheDriverSaysThereIsNone()
        {
            _key.Unplug();
            CAHelper caHelper = new CAHelper(SoftKeyCA);
            Assert.True(caHelper.CAComObjInitSuccess);
            Assert.False(caHelper.hasCAKey());
            Assert.False(caHelper.GetCertID());
            Assert.False(caHelper.HasCertId());
        }

        /// <summary>
        /// Without a CA a file is "encrypted" by copying it, and a later run replaces the copy that
        /// an earlier run left.
        /// </summary>
        [Fact]
        public void WithoutACAAFileIsEncryptedAgainOverAnEarlierCopy()
        {
            CAHelper caHelper = new CAHelper("CA.NoCA");
            string file = WriteBidFile("nocabid.pdf");
            string encFile = Path.Combine(_work, "nocabid.pdf.enc");
            File.WriteAllText(encFile, "earlier run");
            Assert.Equal("key", caHelper.UseEncPwdEncryptFile(file, encFile, "key"));
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(encFile));
        }

        [Fact]
        public void AKeyPulledOutAfterItWasReadIsNoLongerThere()
        {
            _key.Plug(_key.BidderPfx);
            CAHelper caHelper = new CAHelper(SoftKeyCA);
            Assert.True(caHelper.GetCertID());
            _key.Unplug();
            Assert.False(caHelper.hasCAKey());
            Assert.False(caHelper.GetCertID());
            Assert.Equal("没有插入CA！", caHelper.GetLastErrorMsg());
        }

        /// <summary>
        /// Encrypts as the bid encryption does (EncryptFilesHelper): a key per bid, the file encrypted
        /// with it, the key enveloped for the tenderer's certificate and written to BidEnvelop.xml;
        /// decrypts as bid opening does (UCBidFileList): the decryption envelope from the bid
        /// envelope, the key opened with the private key, the file decrypted and checked by its digest.
        /// </summary>
        private string EncryptBid(string bidFile, out string envelopFile)
        {
            CAHelper caHelper = new CAHelper(SoftKeyCA);
            Assert.True(caHelper.GetCertID());
            string encPwd = caHelper.GetEncryptPassword();
            string encFile = bidFile + ".enc";
            Assert.Equal(encPwd, caHelper.UseEncPwdEncryptFile(bidFile, encFile, encPwd));
            string encPwdWithPublicKey = caHelper.PubKeyEnc(encPwd);
            Assert.NotEqual("", encPwdWithPublicKey);
            Assert.True(BidEnvelopHelper.OpenBidEnvelop(_work, "ZB2024-001", "001", caHelper.CaType, caHelper.GetCurrentCertID(),
                caHelper.ExportSignPubCert(), caHelper.GetCurrentEncCertID(), "", "", "", out envelopFile, true, "", "", "", "",
                "", "", caHelper.GetOrgName(), "1"));
            string encFileMd5 = FileUtil.CretaeMD5(encFile);
            string oriFileMd5 = FileUtil.CretaeMD5(bidFile);
            Assert.True(BidEnvelopHelper.AddEncryptFileInfoToBidEnvelop("bid", "tender", encPwdWithPublicKey,
                StringCryptography.StringTo32MD5(encPwd), encFileMd5, oriFileMd5, caHelper.SignData(encFileMd5), caHelper.SignData(oriFileMd5)));
            BidEnvelopHelper.SaveBidEnvelop(envelopFile);
            return encFile;
        }

        private bool DecryptBid(BidEnvelop bidEnvelop, CAHelper caHelper, string encFile, string outFile)
        {
            foreach (DecryptFileInfo item in DecEnvelop.GetDecDevelop(bidEnvelop).DecryptFileInfoList)
            {
                if (Path.GetFileName(encFile).Contains(item.FileID))
                {
                    string key = caHelper.PriKeyDec(item.EncryptKey);
                    return caHelper.DecryptFile(encFile, outFile, key) && FileUtil.CretaeMD5(outFile) == item.OriFileMd5;
                }
            }
            return false;
        }

        [Fact]
        public void BidEnvelopOpensWithTheTenderersKeyAndGivesTheBidFileBack()
        {
            _key.Plug(_key.BidderPfx);
            string bidFile = WriteBidFile("bid.pdf");
            string envelopFile;
            string encFile = EncryptBid(bidFile, out envelopFile);
            Assert.Equal(Path.Combine(_work, BidEnvelopHelper.TenderEnvelopFileName), envelopFile);

            BidEnvelop bidEnvelop = BidEnvelopHelper.GetBidEvelopFromFile(envelopFile);
            Assert.Equal("ZB2024-001", (string)bidEnvelop.PrjCode);
            Assert.Equal("CA.JalvaLin", bidEnvelop.CaType);
            Assert.Single(bidEnvelop.EncryptFileInfoList);
            CAHelper caHelper = new CAHelper(SoftKeyCA);
            Assert.True(caHelper.GetCertID());
            Assert.Equal(bidEnvelop.CertID, caHelper.GetCurrentCertID());
            Assert.Equal(bidEnvelop.EncryptFileInfoList[0].KeyMD5,
                StringCryptography.StringTo32MD5(caHelper.PriKeyDec(bidEnvelop.EncryptFileInfoList[0].EncryptKey)));

            string outFile = Path.Combine(_work, "bid-opened.pdf");
            Assert.True(DecryptBid(bidEnvelop, caHelper, encFile, outFile));
            Assert.Equal(File.ReadAllBytes(bidFile), File.ReadAllBytes(outFile));
        }

        [Fact]
        public void ReEncryptedBidFileOpensWithTheKeyAndDigestsOfTheLastRun()
        {
            _key.Plug(_key.BidderPfx);
            string bidFile = WriteBidFile("bid.pdf");
            string envelopFile;
            string encFile = EncryptBid(bidFile, out envelopFile);
            File.AppendAllText(bidFile, "修改后的投标文件");
            CAHelper caHelper = new CAHelper(SoftKeyCA);
            Assert.True(caHelper.GetCertID());
            string encPwd = caHelper.GetEncryptPassword();
            Assert.Equal(encPwd, caHelper.UseEncPwdEncryptFile(bidFile, encFile, encPwd));
            string encFileMd5 = FileUtil.CretaeMD5(encFile), oriFileMd5 = FileUtil.CretaeMD5(bidFile);
            Assert.True(BidEnvelopHelper.AddEncryptFileInfoToBidEnvelop("bid", "tender", caHelper.PubKeyEnc(encPwd),
                StringCryptography.StringTo32MD5(encPwd), encFileMd5, oriFileMd5, caHelper.SignData(encFileMd5), caHelper.SignData(oriFileMd5)));
            BidEnvelopHelper.SaveBidEnvelop(envelopFile);

            BidEnvelop bidEnvelop = BidEnvelopHelper.GetBidEvelopFromFile(envelopFile);
            Assert.Single(bidEnvelop.EncryptFileInfoList);
            Assert.Equal(StringCryptography.StringTo32MD5(encPwd), bidEnvelop.EncryptFileInfoList[0].KeyMD5);
            string outFile = Path.Combine(_work, "bid-opened.pdf");
            Assert.True(DecryptBid(bidEnvelop, caHelper, encFile, outFile));
            Assert.Equal(File.ReadAllBytes(bidFile), File.ReadAllBytes(outFile));
        }

        [Fact]
        public void AnotherKeyCannotOpenTheBidEnvelop()
        {
            _key.Plug(_key.BidderPfx);
            string bidFile = WriteBidFile("bid.pdf");
            string envelopFile;
            string encFile = EncryptBid(bidFile, out envelopFile);

            _key.Plug(_key.OtherPfx);
            BidEnvelop bidEnvelop = BidEnvelopHelper.GetBidEvelopFromFile(envelopFile);
            CAHelper caHelper = new CAHelper(SoftKeyCA);
            Assert.True(caHelper.GetCertID());
            Assert.NotEqual(bidEnvelop.CertID, caHelper.GetCurrentCertID());
            Assert.Equal("", caHelper.PriKeyDec(bidEnvelop.EncryptFileInfoList[0].EncryptKey));
            string outFile = Path.Combine(_work, "bid-opened.pdf");
            Assert.False(DecryptBid(bidEnvelop, caHelper, encFile, outFile));
            Assert.False(File.Exists(outFile));
        }

        [Fact]
        public void DecryptionEnvelopCarriesEachFileAndItsDecryptKey()
        {
            BidEnvelop bidEnvelop = new BidEnvelop();
            bidEnvelop.EncryptFileInfoList.Add(new EncryptFileInfo { FileID = "f1", Type = "tender", EncryptKey = "k1", OriFileMd5 = "m1", KeyMD5 = "d1" });
            bidEnvelop.EncryptFileInfoList.Add(new EncryptFileInfo { FileID = "f2", Type = "price", EncryptKey = "k2", OriFileMd5 = "m2" });
            DecEnvelop decEnvelop = DecEnvelop.GetDecDevelop(bidEnvelop);
            Assert.Equal(new[] { "f1", "f2" }, decEnvelop.DecryptFileInfoList.Select(i => i.FileID));
            Assert.Equal("k1", decEnvelop.DecryptFileInfoList[0].EncryptKey);
            decEnvelop.DecryptFileInfoList[0].DecryptKey = "plain-key";
            string xml = DecEnvelop.GetDecEvelopStr(decEnvelop);
            Assert.Contains("<decryptKey>plain-key</decryptKey>", xml);
            Assert.Contains("<oriFileMd5>m2</oriFileMd5>", xml);
            Assert.DoesNotContain("k1", xml);
        }

        /// <summary>
        /// The EvsaVel V2 driver can't be created without the native library (Certkit.dll) of its
        /// key's driver install, which is not here: GetCA gives null for it, as for an unknown type.
        /// </summary>
        [Fact]
        public void EveryCATypeInCAConfigCreatesItsDriverAndAnUnknownTypeNone()
        {
            List<CATypeInfo> caTypes = CAConfig.CAConfigManager().CATypeList;
            Assert.Contains(caTypes, ca => ca.Id == SoftKeyCA);
            foreach (CATypeInfo caType in caTypes.Where(ca => ca.Id != "CA.EvsaVel.V2"))
            {
                InterfaceCA ca = FrmSelCAType.GetCA(caType.Id);
                Assert.True(ca != null, caType.Id);
                Assert.Equal(caType.ClassType, ca.GetType().FullName);
            }
            Assert.Null(FrmSelCAType.GetCA("CA.EvsaVel.V2"));
            Assert.Equal("JalvaLin CA", CAHelper.GetCATypeName(SoftKeyCA));
            Assert.Null(FrmSelCAType.GetCA("CA.Unknown"));
            Assert.Null(CAHelper.GetCATypeInfo("CA.Unknown"));
            Assert.Equal("", CAHelper.GetCATypeName("CA.Unknown"));
        }
    }
}
