// Stand-in for the USB key behind a PKCS#11 module: the software key. The PFX file that
// CA/SoftKey.config (beside the program, the file stubs/NPdfCryptoLib reads) names, with the password
// given there, is the token: present while the file opens, its certificate the token's certificate,
// the password its user PIN. Without the file there is no token in the slot.
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace Net.Pkcs11Interop
{
    public static class Token
    {
        /// <summary>The one slot's id.</summary>
        public const ulong SlotId = 1;

        /// <summary>The folder of the key's settings (the program's CA folder).</summary>
        public static string Folder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CA"); }
        }

        /// <summary>Whether the key is in.</summary>
        public static bool Present
        {
            get { return Certificate != null; }
        }

        /// <summary>The key's certificate with its private key; null without the key.</summary>
        public static X509Certificate2 Certificate
        {
            get
            {
                try
                {
                    string setting = Path.Combine(Folder, "SoftKey.config");
                    if (!File.Exists(setting)) return null;
                    XmlDocument doc = new XmlDocument();
                    doc.Load(setting);
                    string pfx = Path.Combine(Folder, doc.SelectSingleNode("/softKey/pfxFile").InnerText.Trim());
                    if (!File.Exists(pfx)) return null;
                    return new X509Certificate2(pfx, Pin, X509KeyStorageFlags.Exportable);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>The user PIN (the PFX password of the settings).</summary>
        public static string Pin
        {
            get
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(Folder, "SoftKey.config"));
                return doc.SelectSingleNode("/softKey/password").InnerText;
            }
        }
    }
}
