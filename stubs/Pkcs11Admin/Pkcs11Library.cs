// Stand-in for Pkcs11Admin's library classes (Net.Pkcs11Admin): a PKCS#11 library and its slots,
// over the Pkcs11Interop stand-in, whose one token is the software key (Net.Pkcs11Interop.Token).
// The token's certificate is the PFX's; its data objects (the seals and licences 149 writes) are
// kept in SoftKey.objects beside the PFX, one "label<TAB>application<TAB>Base64 value" a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Net.Pkcs11Interop;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;

namespace Net.Pkcs11Admin
{
    public class Pkcs11Library : IDisposable
    {
        public Pkcs11Library(string libraryPath) : this(libraryPath, null)
        {
        }

        public Pkcs11Library(string libraryPath, object factories)
        {
            _pkcs11 = new Pkcs11(libraryPath, AppType.MultiThreaded);
            Slots = new List<Pkcs11Slot>();
            foreach (Slot slot in _pkcs11.GetSlotList(SlotsType.WithOrWithoutTokenPresent))
                Slots.Add(new Pkcs11Slot(slot));
        }

        private Pkcs11 _pkcs11;

        public List<Pkcs11Slot> Slots { get; private set; }

        public void DisposeLibrary()
        {
            Dispose();
        }

        public void Dispose()
        {
            _pkcs11.Dispose();
        }
    }

    public class Pkcs11SessionInfo
    {
        public bool CanLogout { get; internal set; }
    }

    public class Pkcs11Slot : IDisposable
    {
        /// <summary>The user logged in to the token, shared by every slot object of the process.</summary>
        private static bool loggedIn;

        public Pkcs11Slot(Slot slot)
        {
            Slot = slot;
        }

        public Slot Slot { get; private set; }

        public Pkcs11TokenInfo TokenInfo { get; private set; }

        /// <summary>The session's state; CanLogout while a user is logged in.</summary>
        public Pkcs11SessionInfo SessionInfo
        {
            get { return new Pkcs11SessionInfo { CanLogout = loggedIn }; }
        }

        /// <summary>The token's info; CKR_TOKEN_NOT_PRESENT without the key.</summary>
        public Pkcs11TokenInfo ReadTokenInfo()
        {
            X509Certificate2 cert = Certificate();
            TokenInfo = new Pkcs11TokenInfo(cert, ReadObjects().Sum(o => o.Value.Length));
            return TokenInfo;
        }

        public void Reload(Pkcs11TokenInfo tokenInfo)
        {
            TokenInfo = tokenInfo;
        }

        public CKR Login(CKU userType, string pin)
        {
            if (!Token.Present) return CKR.CKR_TOKEN_NOT_PRESENT;
            if (loggedIn) return CKR.CKR_USER_ALREADY_LOGGED_IN;
            if (pin != Token.Pin) return CKR.CKR_PIN_INCORRECT;
            loggedIn = true;
            return CKR.CKR_OK;
        }

        public void Logout()
        {
            loggedIn = false;
        }

        /// <summary>The software key's PIN is its PFX password, which is not changed here.</summary>
        public CKR ChangePin(string oldPin, string newPin)
        {
            if (!Token.Present) return CKR.CKR_TOKEN_NOT_PRESENT;
            return oldPin == Token.Pin ? CKR.CKR_GENERAL_ERROR : CKR.CKR_PIN_INCORRECT;
        }

        public CKR InitPin(string pin)
        {
            return Token.Present ? CKR.CKR_GENERAL_ERROR : CKR.CKR_TOKEN_NOT_PRESENT;
        }

        public List<Pkcs11CertificateInfo> ReadCertificates()
        {
            X509Certificate2 cert = Certificate();
            return new List<Pkcs11CertificateInfo> { new Pkcs11CertificateInfo(cert) };
        }

        /// <summary>The key pair behind the certificate, with the certificate's id.</summary>
        public List<Pkcs11KeyInfo> ReadKeys()
        {
            X509Certificate2 cert = Certificate();
            return new List<Pkcs11KeyInfo> { new Pkcs11KeyInfo(cert) };
        }

        public List<Pkcs11DataObjectInfo> ReadDataObjects()
        {
            Certificate();
            return ReadObjects();
        }

        public void ExportDataObject(Pkcs11DataObjectInfo info, out string fileName, out byte[] fileContent)
        {
            fileName = info.CkaLabel;
            fileContent = info.Value;
        }

        /// <summary>Adds a data object (CKA_LABEL, CKA_APPLICATION, CKA_VALUE of the template).</summary>
        public bool CreateObject(List<ObjectAttribute> attributes)
        {
            Certificate();
            if (!loggedIn) throw new Pkcs11Exception("C_CreateObject", CKR.CKR_USER_NOT_LOGGED_IN);
            Func<CKA, byte[]> get = t => attributes.Where(a => a.Type == (ulong)t).Select(a => a.GetValueAsByteArray()).FirstOrDefault() ?? new byte[0];
            List<Pkcs11DataObjectInfo> objects = ReadObjects();
            objects.Add(new Pkcs11DataObjectInfo(Encoding.UTF8.GetString(get(CKA.CKA_LABEL)), Encoding.UTF8.GetString(get(CKA.CKA_APPLICATION)), get(CKA.CKA_VALUE)));
            WriteObjects(objects);
            return true;
        }

        /// <summary>Deletes a data object; the certificate and its keys are the PFX's and stay.</summary>
        public CKR DeleteObject(Pkcs11ObjectInfo info)
        {
            Certificate();
            if (!loggedIn) return CKR.CKR_USER_NOT_LOGGED_IN;
            Pkcs11DataObjectInfo data = info as Pkcs11DataObjectInfo;
            if (data == null) return CKR.CKR_GENERAL_ERROR;
            List<Pkcs11DataObjectInfo> objects = ReadObjects();
            int index = objects.FindIndex(o => o.CkaLabel == data.CkaLabel && o.CkaApplication == data.CkaApplication && o.Value.SequenceEqual(data.Value));
            if (index < 0) return CKR.CKR_OBJECT_HANDLE_INVALID;
            objects.RemoveAt(index);
            WriteObjects(objects);
            return CKR.CKR_OK;
        }

        public void Dispose()
        {
        }

        private static X509Certificate2 Certificate()
        {
            X509Certificate2 cert = Token.Certificate;
            if (cert == null)
            {
                loggedIn = false;
                throw new Pkcs11Exception("C_GetTokenInfo", CKR.CKR_TOKEN_NOT_PRESENT);
            }
            return cert;
        }

        private static string ObjectsFile
        {
            get { return Path.Combine(Token.Folder, "SoftKey.objects"); }
        }

        private static List<Pkcs11DataObjectInfo> ReadObjects()
        {
            List<Pkcs11DataObjectInfo> objects = new List<Pkcs11DataObjectInfo>();
            if (!File.Exists(ObjectsFile)) return objects;
            foreach (string line in File.ReadAllLines(ObjectsFile))
            {
                string[] parts = line.Split('\t');
                if (parts.Length == 3)
                    objects.Add(new Pkcs11DataObjectInfo(parts[0], parts[1], Convert.FromBase64String(parts[2])));
            }
            return objects;
        }

        private static void WriteObjects(List<Pkcs11DataObjectInfo> objects)
        {
            File.WriteAllLines(ObjectsFile, objects.Select(o => o.CkaLabel + "\t" + o.CkaApplication + "\t" + Convert.ToBase64String(o.Value)).ToArray());
        }
    }

    public class Pkcs11TokenInfo
    {
        /// <summary>The software key's memory, of which its data objects take their share.</summary>
        public const ulong Memory = 64 * 1024;

        internal Pkcs11TokenInfo(X509Certificate2 cert, long used)
        {
            SerialNumber = cert.SerialNumber.PadLeft(16, '0').Substring(0, 16);
            Label = cert.GetNameInfo(X509NameType.SimpleName, false);
            ManufacturerId = "SoftKey";
            Model = "SoftKey PFX";
            HardwareVersion = "1.0";
            FirmwareVersion = "1.0";
            FreePrivateMemory = Memory - (ulong)Math.Min(used, (long)Memory);
            FreePublicMemory = FreePrivateMemory;
        }

        public string SerialNumber { get; private set; }
        public string Label { get; private set; }
        public string ManufacturerId { get; private set; }
        public string Model { get; private set; }
        public string HardwareVersion { get; private set; }
        public string FirmwareVersion { get; private set; }
        public ulong FreePrivateMemory { get; private set; }
        public ulong FreePublicMemory { get; private set; }
    }

    public class Pkcs11ObjectInfo
    {
    }

    public class Pkcs11DataObjectInfo : Pkcs11ObjectInfo
    {
        internal Pkcs11DataObjectInfo(string label, string application, byte[] value)
        {
            CkaLabel = label;
            CkaApplication = application;
            Value = value;
        }

        public string CkaLabel { get; private set; }
        public string CkaApplication { get; private set; }
        /// <summary>149 makes its data objects private (CKA_PRIVATE true; see Configuration.cs).</summary>
        public bool CkaPrivate { get { return true; } }
        internal byte[] Value { get; private set; }
    }

    public class Pkcs11CertificateInfo : Pkcs11ObjectInfo
    {
        internal Pkcs11CertificateInfo(X509Certificate2 cert)
        {
            CkaValue = cert.RawData;
            CkaLabel = cert.GetNameInfo(X509NameType.SimpleName, false);
            CkaId = Encoding.ASCII.GetBytes(cert.Thumbprint);
        }

        public byte[] CkaValue { get; private set; }
        public string CkaLabel { get; private set; }
        public byte[] CkaId { get; private set; }
    }

    public class Pkcs11KeyInfo : Pkcs11ObjectInfo
    {
        internal Pkcs11KeyInfo(X509Certificate2 cert)
        {
            CkaLabel = cert.GetNameInfo(X509NameType.SimpleName, false);
            CkaId = Encoding.ASCII.GetBytes(cert.Thumbprint);
        }

        public string CkaLabel { get; private set; }
        public byte[] CkaId { get; private set; }
    }
}
