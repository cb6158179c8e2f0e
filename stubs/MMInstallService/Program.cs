// Stand-in for the remote MM install service, which can't be had here: a small HTTPS server on
// 127.0.0.1 that answers the three SOAP operations of MMInstallServiceSoap in the message form that
// the generated client sends and reads, and prints each request it receives. It is a licence server,
// so it always refuses tokens; it provisions no cloud database and only answers with what it was asked.
// Usage: mono MMInstallServiceStub.exe <port> <certificate.pfx>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace MMInstallServiceStub
{
    class Program
    {
        const string DataNamespace = "http://schemas.datacontract.org/2004/07/JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService";

        static void Main(string[] args)
        {
            X509Certificate2 certificate = new X509Certificate2(args[1], "");
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on https://localhost:{0}/", args[0]);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        Serve(client.GetStream(), certificate);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("error: {0}", e.Message);
                    }
                }
            }
        }

        static void Serve(Stream network, X509Certificate2 certificate)
        {
            using (SslStream stream = new SslStream(network))
            {
                stream.AuthenticateAsServer(certificate, false, SslProtocols.Tls12, false);
                string head = "";
                while (!head.EndsWith("\r\n\r\n"))
                {
                    int next = stream.ReadByte();
                    if (next < 0)
                    {
                        return;
                    }
                    head += (char)next;
                }
                string[] headers = head.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (headers.Any(h => h.StartsWith("Expect:", StringComparison.OrdinalIgnoreCase)))
                {
                    Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                }
                string length = headers.First(h => h.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase));
                byte[] body = new byte[int.Parse(length.Substring(length.IndexOf(':') + 1).Trim())];
                for (int read = 0; read < body.Length;)
                {
                    read += stream.Read(body, read, body.Length - read);
                }
                byte[] reply = Encoding.UTF8.GetBytes(Answer(Encoding.UTF8.GetString(body)));
                Write(stream, string.Format("HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: {0}\r\nConnection: close\r\n\r\n", reply.Length));
                stream.Write(reply, 0, reply.Length);
            }
        }

        static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Reads the operation and the values of its Body from the SOAP request and makes the reply.
        /// </summary>
        static string Answer(string request)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(request);
            XmlElement operation = document.DocumentElement.ChildNodes.OfType<XmlElement>().Last().ChildNodes.OfType<XmlElement>().First();
            XmlElement values = operation.ChildNodes.OfType<XmlElement>().First();
            Console.WriteLine("{0} {1}", operation.LocalName, string.Join(" ", values.ChildNodes.OfType<XmlElement>().Select(v => v.LocalName + "=" + v.InnerText)));
            Func<string, string> value = name => SecurityElement.Escape(values[name, DataNamespace].InnerText);
            string result;
            switch (operation.LocalName)
            {
                case "isTokenValid":
                    result = "<a:isTokenValidResult>false</a:isTokenValidResult>";
                    break;
                case "getMMClientSettingsDll":
                    result = string.Format("<a:getMMClientSettingsDllResult></a:getMMClientSettingsDllResult><a:sError>The token {0} is not valid.</a:sError>", value("token"));
                    break;
                case "CreateNewCloudClientDatabase":
                    result = string.Format("<a:CreateNewCloudClientDatabaseResult>No database was created for firm {0} in elastic pool {1}: this is the stand-in service.</a:CreateNewCloudClientDatabaseResult>", value("FirmName"), value("SqlElasticPoolId"));
                    break;
                default:
                    throw new NotSupportedException(operation.LocalName);
            }
            return string.Format("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><{0}Response xmlns=\"http://tempuri.org/\"><Body xmlns:a=\"{1}\">{2}</Body></{0}Response></s:Body></s:Envelope>", operation.LocalName, DataNamespace, result);
        }
    }
}
