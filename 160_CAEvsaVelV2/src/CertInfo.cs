/*
 * Holds one certificate's details as plain strings behind simple get/set properties. EvsaVelCA_V2
 * fills every public property by reflection. It matches each property name, lowercased, against
 * keys parsed from the native listing and sets unmatched properties to an empty string, so
 * renaming or adding a property changes which listing key it reads.
 */
using System.Linq;

namespace CA.EvsaVel.V2
{
    public class CertInfo
    {
        private string serialNumber;

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }
        private string commonName;

        public string CommonName
        {
            get { return commonName; }
            set { commonName = value; }
        }
        private string subject;

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }
        private string issuer;

        public string Issuer
        {
            get { return issuer; }
            set { issuer = value; }
        }
        private string keyAlgorithm;

        public string KeyAlgorithm
        {
            get { return keyAlgorithm; }
            set { keyAlgorithm = value; }
        }
        /// <summary>
        /// Compared by plain string equality with the CertType values, which is how signing and
        /// encryption certificates are told apart.
        /// </summary>
        private string keyUsage;

        public string KeyUsage
        {
            get { return keyUsage; }
            set { keyUsage = value; }
        }
        private string publicKey;

        public string PublicKey
        {
            get { return publicKey; }
            set { publicKey = value; }
        }
        /// <summary>
        /// The certificate text passed to the native sign and decrypt calls and returned by the
        /// exports; GetCertInfo also matches a caller's cert string against it.
        /// </summary>
        private string encoded;

        public string Encoded
        {
            get { return encoded; }
            set { encoded = value; }
        }
        private string from;

        public string From
        {
            get { return from; }
            set { from = value; }
        }
        private string to;

        public string To
        {
            get { return to; }
            set { to = value; }
        }
        private string container;

        public string Container
        {
            get { return container; }
            set { container = value; }
        }
        private string csp;

        public string Csp
        {
            get { return csp; }
            set { csp = value; }
        }
    }
}
