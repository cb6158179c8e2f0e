// A short example that does the installer's part, which the installer itself does when it loads the
// plug-ins: it finds the system checks through MEF in its own folder, hands each its configuration node
// and runs it, runs a check's help action, and asks the install service through the licence validator
// and the service client. The service address comes from MM_INSTALL_SERVICE_URL.
using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using JalreNex.VisualInstaller.MMInstallUtilities;
using JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService;
using Xeam.VisualInstaller.SystemValidation;
using Xeam.VisualInstaller.Utilities;

namespace InstallerExample
{
    class Program
    {
        /// <summary>
        /// Dispatches on the first argument and needs at least two arguments. It returns 0 only
        /// when a command runs to its end; the usage text and any caught exception both fall
        /// through to return 1.
        /// </summary>
        static int Main(string[] args)
        {
            try
            {
                // With fewer than two arguments the switch sees an empty string, which matches no
                // case, so the usage is printed. clouddb reads args[1] to args[3]; with only two
                // arguments args[2] throws IndexOutOfRangeException, which the catch below prints
                // and Main returns 1.
                switch (args.Length > 1 ? args[0] : "")
                {
                    case "check":
                        Check(args[1]);
                        return 0;
                    case "help":
                        Help(args[1]);
                        return 0;
                    case "licence":
                        ILicenseValidator validator = new MMLicenseValidator();
                        Console.WriteLine("GetMachineKey: \"{0}\"", validator.GetMachineKey());
                        Console.WriteLine("IsKeyValid: {0}", validator.IsKeyValid(args[1]));
                        return 0;
                    case "settings":
                        string sError = null;
                        // sError is passed by ref so the service can fill in its error text. A
                        // null result is printed as 0 bytes.
                        byte[] settings = CreateClient().getMMClientSettingsDll(args[1], ref sError);
                        Console.WriteLine("bytes: {0}", settings == null ? 0 : settings.Length);
                        Console.WriteLine("sError: {0}", sError);
                        return 0;
                    case "clouddb":
                        Console.WriteLine(CreateClient().CreateNewCloudClientDatabase(args[1], args[2], args[3]));
                        return 0;
                }
                Console.WriteLine("usage: check <configuration file> | help <ValidationItemNodeName> | licence <token> | settings <token> | clouddb <pool> <firm> <callback>");
            }
            catch (Exception e)
            {
                Console.WriteLine("error: {0}", e);
            }
            return 1;
        }

        /// <summary>
        /// DirectoryCatalog scans every assembly in the program's own folder. Each call builds a
        /// new container, so each call gets new instances of the exported checks.
        /// </summary>
        static ISystemValidationItem[] FindChecks()
        {
            DirectoryCatalog catalog = new DirectoryCatalog(AppDomain.CurrentDomain.BaseDirectory);
            return new CompositionContainer(catalog).GetExportedValues<ISystemValidationItem>().ToArray();
        }

        static void Check(string configurationFile)
        {
            XmlDocument configuration = new XmlDocument();
            configuration.Load(configurationFile);
            foreach (ISystemValidationItem item in FindChecks())
            {
                // The indexer gives the first child element with the check's node name, or null
                // when the configuration has none. The node is set before Initialize, the order
                // the contract names.
                item.ValidationItemNode = configuration.DocumentElement[item.ValidationItemNodeName];
                // The handler is attached before Execute, so a Completed raised inside Execute is
                // printed too. Since C# 5, each foreach iteration captures its own item.
                item.Completed += state => Console.WriteLine("{0}: {1}", item.Text, state);
                item.Initialize();
                item.Execute();
                Console.WriteLine(item.Detail);
                if (item.ShowHelpActionButton)
                {
                    Console.WriteLine("help button: {0}", item.HelpActionButtonText);
                }
                Console.WriteLine();
            }
        }

        static void Help(string validationItemNodeName)
        {
            // Single throws when no check has that node name, and also when more than one does.
            // Main catches the exception and returns 1.
            ISystemValidationItem item = FindChecks().Single(i => i.ValidationItemNodeName == validationItemNodeName);
            item.HelpActionCompleted += (result, text) => Console.WriteLine("{0}: {1}", result, text);
            item.ExecuteHelpAction();
        }

        static MMInstallServiceSoapClient CreateClient()
        {
            // When MM_INSTALL_SERVICE_URL is unset, GetEnvironmentVariable gives null, and
            // EndpointAddress throws on a null URI. BasicHttpsBinding uses transport security, so
            // the address must be https.
            return new MMInstallServiceSoapClient(new BasicHttpsBinding(), new EndpointAddress(Environment.GetEnvironmentVariable("MM_INSTALL_SERVICE_URL")));
        }
    }
}
