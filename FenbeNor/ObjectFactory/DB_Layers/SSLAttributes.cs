/*
 * Holds TLS settings and certificate-check results as plain get/set fields with no validation: an
 * enable flag, a certificate with its chain, and the SslPolicyErrors flags for that certificate.
 */
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    [Serializable]
    public class SSLAttributes
    {
        /// <summary>
        /// Defaults to false, so SSL reads as off until set.
        /// </summary>
        private bool _isSSLEnabled;
        public bool IsSSLEnabled
        {
            get { return _isSSLEnabled; }
            set { _isSSLEnabled = value; }
        }
        private X509Certificate _certificate;
        public X509Certificate Certificate
        {
            get { return _certificate; }
            set { _certificate = value; }
        }
        private X509Chain _certificateChain;
        public X509Chain CertificateChain
        {
            get { return _certificateChain; }
            set { _certificateChain = value; }
        }
        /// <summary>
        /// Defaults to SslPolicyErrors.None (zero), so an unset instance reads as having no policy
        /// errors.
        /// </summary>
        private SslPolicyErrors _certificatePolicyErrors;
        public SslPolicyErrors CertificatePolicyErrors
        {
            get { return _certificatePolicyErrors; }
            set { _certificatePolicyErrors = value; }
        }
    }
}
