using System.Security.Cryptography.X509Certificates;

namespace SoaScapeLib
{
    /// <summary>
    /// Credentials for one registry address ("url", "url2") or for SoaScape Web ("web"): Windows
    /// integrated (NEGOTIATE) or basic (user, password, domain), optionally with a client
    /// certificate from the Windows store. NetUtil keeps and persists them.
    /// </summary>
    public class SoaScapeAuth
    {
        public enum AuthCode
        {
            NEGOTIATE,
            PASSWORD,
        }

        private string m_password = "";
        private X509Certificate2 m_certificate;

        public SoaScapeAuth(string name)
        {
            Name = name;
            UserId = "";
            Domain = "";
        }

        public string Name { get; set; }
        public string UserId { get; set; }
        public string Domain { get; set; }
        public bool IntegratedAuth { get; set; }
        public bool KeepPassword { get; set; }
        public bool UseCertificate { get; set; }
        public string CertThumbPrint { get; set; }

        public AuthCode AuthenticationType
        {
            get => IntegratedAuth ? AuthCode.NEGOTIATE : AuthCode.PASSWORD;
            set => IntegratedAuth = value == AuthCode.NEGOTIATE;
        }

        /// <summary>
        /// The password held (kept from an earlier session or typed in this one); stored tells
        /// whether there is one.
        /// </summary>
        public string GetPassword(out bool stored)
        {
            stored = !string.IsNullOrEmpty(m_password);
            return m_password;
        }

        public bool SetPassword(string password)
        {
            m_password = password ?? "";
            return true;
        }

        /// <summary>
        /// The chosen certificate; after a restart only the thumbprint is known, so it is looked
        /// up in the store.
        /// </summary>
        public X509Certificate2 GetCertificate()
        {
            if (m_certificate == null && UseCertificate && !string.IsNullOrWhiteSpace(CertThumbPrint))
                m_certificate = NetUtil.FindCertificate(CertThumbPrint);
            return m_certificate;
        }

        public void SetCertificate(X509Certificate2 certificate)
        {
            m_certificate = certificate;
            CertThumbPrint = certificate.Thumbprint;
            UseCertificate = true;
        }

        public void ClearCertificate()
        {
            m_certificate = null;
            CertThumbPrint = null;
            UseCertificate = false;
        }

        public SoaScapeAuth Clone()
        {
            return (SoaScapeAuth)MemberwiseClone();
        }

        public string DisplayString(string separator)
        {
            string user = IntegratedAuth ? "Windows integrated authentication"
                : "User: " + (string.IsNullOrWhiteSpace(Domain) ? "" : Domain + "\\") + UserId;
            return "Name: " + Name + separator + user
                + (UseCertificate ? separator + "Client certificate: " + CertThumbPrint : "");
        }
    }
}
