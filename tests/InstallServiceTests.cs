using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using JalreNex.VisualInstaller.MMInstallUtilities;
using JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService;
using Xeam.VisualInstaller.Utilities;
using Xunit;

namespace JalreNex.VisualInstaller.Tests
{
    /// <summary>
    /// Runs the licence validator and the service client against the install service's stand-in
    /// (stubs/MMInstallService), started here with the certificate that make-certificate.sh made.
    /// </summary>
    public class InstallServiceTests : IClassFixture<InstallServiceTests.StandInService>
    {
        public class StandInService : IDisposable
        {
            readonly Process process;
            public readonly BlockingCollection<string> Requests = new BlockingCollection<string>();
            public readonly string Url;

            public StandInService()
            {
                int port = FreePort();
                string folder = AppDomain.CurrentDomain.BaseDirectory;
                // This path climbs four folders up from the test output folder to reach the
                // certificate.
                string certificate = Path.Combine(folder, "../../../../stubs/MMInstallService/localhost.pfx");
                // MMInstallServiceStub.exe must be in the test output folder. Standard output is
                // redirected so the start line and the request lines can be read.
                process = Process.Start(new ProcessStartInfo("mono", string.Format("MMInstallServiceStub.exe {0} \"{1}\"", port, certificate))
                {
                    WorkingDirectory = folder,
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                });
                // ReadLine blocks until the service prints its start line, so no test connects
                // before the listener is up. A null line means the process exited first.
                string first = process.StandardOutput.ReadLine();
                if (first == null || !first.StartsWith("listening"))
                {
                    throw new InvalidOperationException("The stand-in service did not start: " + first);
                }
                // The thread is a background thread, so it doesn't keep the test process alive. It
                // ends when the service's output closes.
                new Thread(() =>
                {
                    for (string line; (line = process.StandardOutput.ReadLine()) != null;)
                    {
                        Requests.Add(line);
                    }
                }) { IsBackground = true }.Start();
                Url = string.Format("https://localhost:{0}/mminstallservice/mminstallservice.asmx", port);
            }

            public string NextRequest()
            {
                string request;
                // Waits up to 10000 ms for a line. It returns null on timeout, which then fails
                // the caller's Equal assertion.
                return Requests.TryTake(out request, 10000) ? request : null;
            }

            public void Dispose()
            {
                process.Kill();
            }
        }

        readonly StandInService service;

        public InstallServiceTests(StandInService service)
        {
            this.service = service;
            // The loop body is empty because TryTake without a timeout returns false as soon as
            // the queue is empty.
            for (string earlier; service.Requests.TryTake(out earlier);)
            {
            }
        }

        static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void LicenceCheck_RefusesPlaceholdersWithoutARequestAndAsksTheServiceForOtherTokens()
        {
            Environment.SetEnvironmentVariable("MM_INSTALL_SERVICE_URL", service.Url);
            ILicenseValidator validator = new MMLicenseValidator();
            // "", null and "NO_TOKEN" are expected to be refused without any request, because the
            // first queued line must be the one for ABC-123.
            Assert.Equal("", validator.GetMachineKey());
            Assert.False(validator.IsKeyValid(""));
            Assert.False(validator.IsKeyValid(null));
            Assert.False(validator.IsKeyValid("NO_TOKEN"));
            Assert.False(validator.IsKeyValid("ABC-123"));
            Assert.Equal("isTokenValid token=ABC-123", service.NextRequest());
        }

        [Fact]
        public void LicenceCheck_RefusesWhenTheServiceCannotBeReached()
        {
            // Nothing listens on a freshly freed port, so the connection is refused. The validator
            // is expected to return false rather than throw.
            Environment.SetEnvironmentVariable("MM_INSTALL_SERVICE_URL", string.Format("https://localhost:{0}/mminstallservice.asmx", FreePort()));
            Assert.False(((ILicenseValidator)new MMLicenseValidator()).IsKeyValid("ABC-123"));
        }

        [Fact]
        public void ServiceClient_CarriesTheValuesThereAndBack()
        {
            using (MMInstallServiceSoapClient client = new MMInstallServiceSoapClient(new BasicHttpsBinding(), new EndpointAddress(service.Url)))
            {
                string sError = null;
                Assert.Empty(client.getMMClientSettingsDll("T-2", ref sError));
                Assert.Equal("The token T-2 is not valid.", sError);
                Assert.Equal("getMMClientSettingsDll getMMClientSettingsDllResult= sError= token=T-2", service.NextRequest());

                string answer = client.CreateNewCloudClientDatabase("pool-7", "Firm & Co", "https://callback.example/done");
                Assert.Equal("No database was created for firm Firm & Co in elastic pool pool-7: this is the stand-in service.", answer);
                Assert.Equal("CreateNewCloudClientDatabase FirmName=Firm & Co SqlElasticPoolId=pool-7 callback=https://callback.example/done", service.NextRequest());
            }
        }
    }
}
