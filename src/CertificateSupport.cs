using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Launcher;

namespace ExpressUtils {
	public static class CertificateSupport
	{
		/// <summary>
		/// A certificate with policy errors passes only where the native library accepts its
		/// subject and issuer.
		/// </summary>
		public static bool OnRemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			if (sslPolicyErrors == SslPolicyErrors.None)
				return true;
			return certificate != null && LauncherDll.CheckCert(certificate.Subject, certificate.Issuer);
		}
	}
}
