/*
 * Encrypts the source text box with a public key and decrypts the encrypted-text box with a
 * private key through CAHelper, each action started by its button handler. Both paths build a
 * fresh CAHelper from the CATypeInfo held in _pti, so no CA state carries over between clicks.
 * Encryption does not fill the encrypted-text box; its results go only to a file on the desktop,
 * so text to decrypt has to be pasted in.
 */
using CA.Helper;
using CA.Helper.Model;
using Comm.Controls;
using Comm.Library.Log;
using System;
using System.IO;
using System.Windows.Forms;

namespace CATest
{
    public partial class FrmEncAndDecStr : Form
    {
        /// <summary>
        /// Set only by the second constructor; with the parameterless one it stays null and is
        /// passed to CAHelper as null.
        /// </summary>
        CATypeInfo _pti;
        public FrmEncAndDecStr()
        {
            InitializeComponent();
        }

        public FrmEncAndDecStr(CATypeInfo pti)
        {
            InitializeComponent();
            _pti = pti;
        }

        private void btnEncStr_Click(object sender, EventArgs e)
        {
            EncStr();
        }

        private void EncStr()
        {

            // The check uses the trimmed text, but the loop below encrypts the untrimmed text, so
            // any surrounding spaces are encrypted too.
            if (string.IsNullOrEmpty(tbSourceStr.Text.Trim()))
            {
                MessageBox.Show("要加密的字符串为空!");
                return;
            }
            LogHelper.WriteLog("开始初始化CA");
            CAHelper ca = new CAHelper(_pti);
            long ts = System.DateTime.Now.Ticks;
            LogHelper.WriteLog("开始公钥加密");
            string str = @"MIIEJTCCAw2gAwIBAgIIMwAAAACEgQkwDQYJKoZIhvcNAQELBQAwXTELMAkGA1UEBhMCQ04xMDAuBgNVBAoMJ0NoaW5hIEZpbmFuY2lhbCBDZXJ0aWZpY2F0aW9uIEF1dGhvcml0eTEcMBoGA1UEAwwTQ0ZDQSBBQ1MgVEVTVCBPQ0EzMzAeFw0xODEyMjUwNzMxMDFaFw0yMzEyMjUwNzMxMDFaMIGFMQswCQYDVQQGEwJDTjEXMBUGA1UECgwOQ0ZDQSBPQ0EzMyBSU0ExDTALBgNVBAsMBFNERUcxGTAXBgNVBAsMEE9yZ2FuaXphdGlvbmFsLTIxMzAxBgNVBAMMKlNERUdA57uf5LiA5Yqg6Kej5a+G5rWL6K+V6K+B5LmmQFoxMjM0NTZAMTCCASIwDQYJKoZIhvcNAQEBBQADggEPADCCAQoCggEBAL4C/y6dw+jQMm2rSOx3r7dL33etDMiHM6tLo/4kcFUD3RVInfNjvc9JuB2QLC5YRd68uz6PAu/F4I9CCLFuTB5rhrQ0/uSZYhLdHYp5SHPmwxL1VWAWmmMMzNVMVNhCtGUcm2X57GIFNRoIonFiHZ+4Nse0m8Z6xQehazZL35In4DYZD6lAutFNnFdEgEaOP/JWwmFG9MgAdntPiMhFDtM4q2YeLTnDlMQ+lko6+wnoKMEtDlEMTwnCTbS6VaBNhjEzhBIyKk+o2xoaaUycatr98zDCbChfNy6iadpJyIi49JCqoefFF4DG0PzVu8RK65ukwwVUTirhFA3CYP4kVGUCAwEAAaOBvzCBvDAfBgNVHSMEGDAWgBSe7l0yzHOukjbMFBHP/9cOMD5v0TAMBgNVHRMBAf8EAjAAMD0GA1UdHwQ2MDQwMqAwoC6GLGh0dHA6Ly91Y3JsLmNmY2EuY29tLmNuL09DQTMzL1JTQS9jcmwxMzkuY3JsMA4GA1UdDwEB/wQEAwIDODAdBgNVHQ4EFgQUJ6JD4K87eVgoqmUAT3XqC8HWKRwwHQYDVR0lBBYwFAYIKwYBBQUHAwIGCCsGAQUFBwMEMA0GCSqGSIb3DQEBCwUAA4IBAQB6bi/z6kUHOTJ2in24UW+NNaEWGE7hsjplbeV6k6w17XMjpTHcEE/tT5ZBfbQpLLeGlL58iRWgwaK9hZ/rKZ13qCYNRDh6bKm0XBYuwPDOuWxitl0UqYi12ZJhe0oRhdcRZXIwe0z6zwHeMmspK++qFi42cgLlT8TlG01JPmzWOqdi4pXIYbdndLgTEsX5obfPFnQaO0aVybK3VWvIYjT0UKGl890X7WquUptIam6ci1svlqh/EOFjU3ngpwnKsORAZ2MvIhVt8lc9OnyljrYiC4CtbowJYVVXPgKPJNLU9ah5Gxy9YQE/jaP4sxlDFP8OnGWwZAHt6/kAgU0BQxkq";
            // The encryption certificate is this fixed literal, not one read from the inserted
            // key.
            ca.setPubCert(str);

            // OpenOrCreate with Write keeps any existing content, and the seek to the end below
            // makes each run append rather than overwrite.
            FileStream fileStream = new FileStream(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "1.txt"), FileMode.OpenOrCreate, FileAccess.Write);
            try
            {
                StreamWriter stream = new StreamWriter(fileStream);
                stream.BaseStream.Seek(0, SeekOrigin.End);
                // Writes 2000 encryptions of the same text; WriteLine of NewLine adds a blank line
                // after each result, so each result is followed by two line breaks.
                for (int i = 0; i < 2000; i++)
                {
                    string res = ca.PubKeyEnc(tbSourceStr.Text);
                    stream.WriteLine(res);
                    stream.WriteLine(Environment.NewLine);

                }
                //清空缓冲区、关闭流
                stream.Flush();
                // Flush before Close pushes the buffered lines to the file; the finally block then
                // disposes the file stream even if PubKeyEnc throws.
                stream.Close();
                fileStream.Close();
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Dispose();
            }

        }


        private void DecStr()
        {
            if (string.IsNullOrEmpty(tbEncString.Text.Trim()))
            {
                MessageBox.Show("要解密的字符串为空!");
                return;
            }
            LogHelper.WriteLog("开始初始化CA");
            CAHelper ca = new CAHelper(_pti);
            // Stops before any key access if CAHelper reports that its COM object failed to
            // initialise.
            if (!ca.CAComObjInitSuccess)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show("CA初始化失败！");
                }));
                return;
            }
            LogHelper.WriteLog("初始化CA完成");
            if (!ca.hasCAKey())
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show("没有插入CA！");
                }));
                return;
            }
            LogHelper.WriteLog("开始获取ID");
            // Certificate selection runs in this order: load the IDs, read the current ID, then
            // make it current; the empty-ID check comes only after that ID has been set.
            ca.GetCertID();
            string certID = ca.GetCurrentCertID();
            ca.SetCurrentCertByID(certID);
            LogHelper.WriteLog("ID：" + certID);
            if (string.IsNullOrEmpty(certID)) return;
            //检查证书是否超期
            LogHelper.WriteLog("检查证书超期");
            ca.CheckCertExpire();
            LogHelper.WriteLog("开始私钥解密");
            string realDec = ca.PriKeyDec(tbEncString.Text.Trim());
            // An empty result means decryption failed, and the output box is cleared so the text
            // of an earlier success is not left showing.
            if (string.IsNullOrEmpty(realDec))
            {
                tbDecStr.Text = "";
                MessageBox.Show("解密失败");
                return;
            }
            tbDecStr.Text = realDec;
            MessageBox.Show("解密成功");

        }

        private void btnDecStr_Click(object sender, EventArgs e)
        {
            DecStr();
        }
    }
}
