/*
 * Checks an install token against a remote SOAP service, acting as the installer's license
 * validator. IsKeyValid skips the call for a null, empty or "NO_TOKEN" token. Otherwise it builds
 * a client through CreateInstallServiceClient, which pairs the HTTPS binding from
 * GetBasicHttpsBinding with the address from MM_INSTALL_SERVICE_URL or the built-in default. Any
 * exception during the call yields false instead of propagating.
 */
using System;
using Xeam.VisualInstaller.Utilities;
using JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService;
using System.ServiceModel;
using System.Net;

namespace JalreNex.VisualInstaller.MMInstallUtilities
{
    public class MMLicenseValidator : ILicenseValidator
    {
        /// <summary>
        /// Used only when MM_INSTALL_SERVICE_URL is null, because the ?? test treats an empty
        /// variable as set.
        /// </summary>
        static string endpointAddress = "https://installservice.example/mminstallservice/mminstallservice.asmx";

        string ILicenseValidator.GetMachineKey()
        {
            return "";
        }

        bool ILicenseValidator.IsKeyValid(string token)
        {
            bool isValidToken = false;
            try
            {
                // These tokens return false without any network call.
                if (!string.IsNullOrEmpty(token) && token != "NO_TOKEN")
                {
                    MMInstallServiceSoapClient client = CreateInstallServiceClient(Environment.GetEnvironmentVariable("MM_INSTALL_SERVICE_URL") ?? endpointAddress);
                    // Disposing the client closes its channel after the single call.
                    using (client)
                    {
                        isValidToken = client.isTokenValid(token);
                    }
                }
            }
            catch (Exception)
            {
                // Timeouts, faults and connection failures all become false, so callers cannot
                // tell an invalid token from an unreachable service.
                isValidToken = false;
            }
            return isValidToken;
        }

        private BasicHttpsBinding GetBasicHttpsBinding(string bindingName, int sendTimeoutSeconds)
        {
            // Transport mode relies on HTTPS alone with no client credential, and the large quotas
            // let big messages through.
            return new BasicHttpsBinding
            {
                Name = bindingName,
                Security =
                {
                    Mode = BasicHttpsSecurityMode.Transport,
                    Transport = { ClientCredentialType = HttpClientCredentialType.None },
                    Message = { ClientCredentialType = BasicHttpMessageCredentialType.UserName }
                },
                MaxBufferSize = 999999999,
                MaxBufferPoolSize = 524288,
                MaxReceivedMessageSize = 999999999,
                ReaderQuotas =
                {
                    MaxStringContentLength = 999999999,
                    MaxArrayLength = 999999999,
                    MaxBytesPerRead = 4096,
                    MaxNameTableCharCount = 999999999
                },
                SendTimeout = new TimeSpan(0, 0, sendTimeoutSeconds)
            };
        }

        private MMInstallServiceSoapClient CreateInstallServiceClient(string endpointAddress)
        {
            // SecurityProtocol is static, so this forces TLS 1.2 for every later outbound
            // connection in the process, not only this client.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            EndpointAddress address = new EndpointAddress(endpointAddress);
            // 10 * 60 gives a send timeout of 600 seconds, which is ten minutes.
            return new MMInstallService.MMInstallServiceSoapClient(GetBasicHttpsBinding("BasicHttpBinding", 10 * 60), address);
        }
    }
}
