// Part of the iStylePDF stand-in (AxSPApplication.cs): the key the control seals with. The USB key is
// a device that is not here; its stand-in is the software key of the NPdfCryptoLib stand-in: the
// SoftKey.config of the CA folder names the PFX (pfxFile, the key is in while that file exists), its
// password (the key's PIN) and the key's seal picture (sealImage), both relative to the CA folder.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml;

namespace AxiStylePDF
{
    /// <summary>
    /// The software key opened with its PIN: the signer and the seal picture.
    /// </summary>
    internal class SoftKey
    {
        private const string SettingFileName = "SoftKey.config";

        /// <summary>The signer: the common name of the key's certificate.</summary>
        public string Subject { get; private set; }

        /// <summary>The key's seal picture (the file's bytes).</summary>
        public byte[] Picture { get; private set; }

        /// <summary>
        /// Whether the key is in: the PFX that SoftKey.config names exists.
        /// </summary>
        public static bool IsIn()
        {
            string folder;
            XmlDocument setting = Setting(out folder);
            return setting != null && File.Exists(Path.Combine(folder, Text(setting, "pfxFile")));
        }

        /// <summary>
        /// The key's seal picture file, or null when the setting or the file is missing.
        /// </summary>
        public static string PictureFile()
        {
            string folder;
            XmlDocument setting = Setting(out folder);
            string picture = setting == null ? null : Path.Combine(folder, Text(setting, "sealImage"));
            return picture != null && File.Exists(picture) ? picture : null;
        }

        /// <summary>
        /// The key, when it is in, pin is its PIN and it has a seal picture; else null.
        /// </summary>
        public static SoftKey Open(string pin)
        {
            try
            {
                string folder;
                XmlDocument setting = Setting(out folder);
                if (setting == null || pin != Text(setting, "password")) return null;
                string pfx = Path.Combine(folder, Text(setting, "pfxFile"));
                string picture = PictureFile();
                if (!File.Exists(pfx) || picture == null) return null;
                X509Certificate2Collection certs = new X509Certificate2Collection();
                certs.Import(pfx, pin, X509KeyStorageFlags.Exportable);
                X509Certificate2 cert = certs.Cast<X509Certificate2>().FirstOrDefault(c => c.HasPrivateKey);
                if (cert == null) return null;
                return new SoftKey { Subject = cert.GetNameInfo(X509NameType.SimpleName, false), Picture = File.ReadAllBytes(picture) };
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// SoftKey.config of the CA folder: below this assembly's folder when that is the program's
        /// folder (a copy of the config may lie there too), else beside this assembly.
        /// </summary>
        private static XmlDocument Setting(out string folder)
        {
            folder = Path.GetDirectoryName(typeof(SoftKey).Assembly.Location);
            if (File.Exists(Path.Combine(folder, "CA", SettingFileName))) folder = Path.Combine(folder, "CA");
            string file = Path.Combine(folder, SettingFileName);
            if (!File.Exists(file)) return null;
            XmlDocument doc = new XmlDocument();
            try { doc.Load(file); }
            catch (Exception) { return null; }
            return doc;
        }

        private static string Text(XmlDocument setting, string name)
        {
            XmlNode node = setting.SelectSingleNode("/softKey/" + name);
            return node == null ? "" : node.InnerText.Trim();
        }
    }

    /// <summary>
    /// 签章对话框：显示Key的印章，输入Key口令；口令不对时提示并留在对话框中。
    /// </summary>
    internal class SoftKeySignDialog : Form
    {
        private readonly PictureBox picSeal = new PictureBox();
        private readonly TextBox txtPin = new TextBox();
        private readonly Label lblPin = new Label();
        private readonly Label lblMessage = new Label();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();

        /// <summary>口令正确时打开的Key</summary>
        public SoftKey Key { get; private set; }

        public SoftKeySignDialog()
        {
            Name = "SoftKeySignDialog";
            Text = "签章";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(360, 170);
            picSeal.Name = "picSeal";
            picSeal.SizeMode = PictureBoxSizeMode.Zoom;
            picSeal.SetBounds(16, 16, 100, 100);
            lblPin.Text = "Key口令：";
            lblPin.SetBounds(132, 30, 80, 22);
            txtPin.Name = "txtPin";
            txtPin.PasswordChar = '*';
            txtPin.SetBounds(212, 28, 132, 24);
            lblMessage.Name = "lblMessage";
            lblMessage.ForeColor = Color.Red;
            lblMessage.SetBounds(132, 62, 212, 22);
            btnOk.Name = "btnOk";
            btnOk.Text = "签章";
            btnOk.SetBounds(168, 128, 84, 28);
            btnOk.Click += btnOk_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(260, 128, 84, 28);
            Controls.AddRange(new Control[] { picSeal, lblPin, txtPin, lblMessage, btnOk, btnCancel });
            string picture = SoftKey.PictureFile();
            if (picture != null)
            {
                using (Image loaded = Image.FromFile(picture)) picSeal.Image = new Bitmap(loaded);
            }
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Key = SoftKey.Open(txtPin.Text);
            if (Key == null)
            {
                lblMessage.Text = "Key口令错误，或Key中没有印章";
                txtPin.SelectAll();
                txtPin.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
