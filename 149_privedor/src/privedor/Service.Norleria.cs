// Stand-in for the NORLERIA key driver's functions that Service calls (a native library of the key
// vendor): no such key is here. Key-pair generation is refused and the chain check fails, with the
// reason GetLastErrorDesc gives.
namespace privedor
{
    public partial class Service
    {
        private static string norleriaError = string.Empty;

        /// <summary>Whether the key allows generating a key pair: no NORLERIA key here.</summary>
        private static bool NORLERIA_HavePermissiontoGenerateKeyPair()
        {
            norleriaError = "没有 NORLERIA 钥匙";
            return false;
        }

        /// <summary>Whether the key's certificate chain is installed: no NORLERIA key here.</summary>
        private static bool NORLERIA_CheckCertificateChain()
        {
            norleriaError = "没有 NORLERIA 钥匙";
            return false;
        }

        private static string GetLastErrorDesc()
        {
            return norleriaError;
        }
    }
}
