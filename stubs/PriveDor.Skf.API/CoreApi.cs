// Stand-in for the SKF key driver wrapper (PriveDor.Skf.API): no SKF device is here, so opening the
// device fails (rtn is SAR_DEVICE_REMOVED) and every call reports it. Compiled into 149 (privedor):
// its seal list is of 149's own entities. The software key stands behind the PKCS#11 stand-in only.
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Pridevio.Entities;

namespace PriveDor.Skf.API
{
    public class Lm_SApi
    {
        public struct VERSION
        {
            public byte major;
            public byte minor;
        }

        public struct DEVINFO
        {
            public VERSION Version;
            public string Manufacturer;
            public string Issuer;
            public string Label;
            public string SerialNumber;
            public VERSION HWVersion;
            public VERSION FirmwareVersion;
            public uint TotalSpace;
            public uint FreeSpace;
        }
    }

    public class CoreApi
    {
        /// <summary>SKF's "device removed" result.</summary>
        public const uint SAR_DEVICE_REMOVED = 0x0A000023;

        public CoreApi(uint phdev, uint ppapp)
        {
            rtn = SAR_DEVICE_REMOVED;
        }

        public CoreApi(uint phdev, uint ppapp, string pin) : this(phdev, ppapp)
        {
        }

        /// <summary>The result of opening the device and application.</summary>
        public uint rtn;

        public uint GetKeyInfo(ref Lm_SApi.DEVINFO info)
        {
            return rtn;
        }

        public void EndInitKey()
        {
        }

        public uint EnumCerts(bool sign, out X509Certificate2Collection certs)
        {
            certs = new X509Certificate2Collection();
            return rtn;
        }

        public string ReadFile(string name)
        {
            throw new InvalidOperationException("SKF: no device (" + rtn + ")");
        }

        public uint CreateAndWriteFile(string name, string data)
        {
            return rtn;
        }

        public uint DeleteFile(string name)
        {
            return rtn;
        }

        public List<PridevioESeal> EnumSealsData(string sealId, UtcEnums.SealSignType type)
        {
            return new List<PridevioESeal>();
        }
    }
}
