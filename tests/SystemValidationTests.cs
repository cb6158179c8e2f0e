/*
 * Tests the exported system checks the way the installer uses them. Each check is composed from
 * the checks' assembly with MEF, handed its node from an XML configuration wrapped in a
 * SystemValidation root, initialized and executed, and the state its Completed event reports is
 * recorded. A test creates the registry keys that a check looks for and records a delete action
 * for each. Dispose runs those actions, because xUnit makes a new instance of the class for each
 * test and disposes it afterwards. A test composes a new check instance after each change to the
 * registry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Xml;
using JalreNex.VisualInstaller.SystemValidation;
using Microsoft.Win32;
using Xeam.VisualInstaller;
using Xeam.VisualInstaller.SystemValidation;
using Xunit;

namespace JalreNex.VisualInstaller.Tests
{
    /// <summary>
    /// Runs the checks as the installer does: composed through MEF, handed their configuration node,
    /// initialized and executed, with registry keys that each test makes and removes itself.
    /// </summary>
    public class SystemValidationTests : IDisposable
    {
        /// <summary>
        /// Each entry deletes one key tree that MakeKey made, in the order the keys were made.
        /// </summary>
        readonly List<Action> removeKeys = new List<Action>();

        void MakeKey(RegistryKey hive, string path)
        {
            // CreateSubKey also creates any missing parent keys. The handle is closed at once
            // because the checks only look at whether a key exists.
            hive.CreateSubKey(path).Close();
            removeKeys.Add(() => hive.DeleteSubKeyTree(path));
        }

        void RemoveKeys()
        {
            removeKeys.ForEach(remove => remove());
            // Clearing the list lets a test call RemoveKeys partway through, as the
            // GoogleChromeValidation test does, without Dispose deleting the same keys again;
            // DeleteSubKeyTree throws when the key is gone.
            removeKeys.Clear();
        }

        public void Dispose()
        {
            RemoveKeys();
        }

        static ISystemValidationItem Compose(string validationItemNodeName)
        {
            // The catalog covers only the assembly that holds AdobeReaderValidation. A new
            // container on each call gives new instances.
            CompositionContainer container = new CompositionContainer(new AssemblyCatalog(typeof(AdobeReaderValidation).Assembly));
            // Single throws unless exactly one exported check has the requested node name.
            return container.GetExportedValues<ISystemValidationItem>().Single(item => item.ValidationItemNodeName == validationItemNodeName);
        }

        static ValidationState? Run(ISystemValidationItem item, string configuration)
        {
            XmlDocument document = new XmlDocument();
            // The root element stands in for a configuration file's document element. The indexer
            // gives null when the fragment has no element with the check's node name.
            document.LoadXml("<SystemValidation>" + configuration + "</SystemValidation>");
            item.ValidationItemNode = document.DocumentElement[item.ValidationItemNodeName];
            // The state stays null if the check never raises Completed, or raises it only after
            // Execute has returned; an Equal assertion then compares against null.
            ValidationState? state = null;
            item.Completed += completed => state = completed;
            item.Initialize();
            item.Execute();
            return state;
        }

        static string Adobe(params string[] elements)
        {
            return "<AdobeReaderValidation>" + string.Concat(elements) + "</AdobeReaderValidation>";
        }

        static string Version(string supported, string version, string plattform)
        {
            // version is used twice. Version("true", "DC", "Any") gives DisplayName="Reader DC",
            // and the detail line "  - Reader DC, Any" shows DisplayName followed by Plattform.
            return string.Format("<Version Supported=\"{0}\" Version=\"{1}\" Plattform=\"{2}\" DisplayName=\"Reader {1}\" />", supported, version, plattform);
        }

        [Fact]
        public void AdobeCheck_FailsWithoutAndSucceedsWithAConfiguredVersion()
        {
            string configuration = Adobe(Version("true", "DC", "Any"));
            ISystemValidationItem item = Compose("AdobeReaderValidation");
            Assert.Equal(ValidationState.Fail, Run(item, configuration));
            Assert.Equal("Adobe Reader / Adobe Acrobat", item.Text);
            Assert.StartsWith("Adobe Reader or Adobe Acrobat is required.", item.Detail);

            // The same configuration passes once this CurrentUser key exists.
            MakeKey(Registry.CurrentUser, @"SOFTWARE\Adobe\Acrobat Reader\DC\Installer");
            item = Compose("AdobeReaderValidation");
            Assert.Equal(ValidationState.Success, Run(item, configuration));
            Assert.StartsWith("At least one of the supported versions", item.Detail);
            Assert.EndsWith("  - Reader DC, Any" + Environment.NewLine, item.Detail);
        }

        [Fact]
        public void ChromeCheck_FindsAppPathsInTheMachineOrTheUserHive()
        {
            ISystemValidationItem item = Compose("GoogleChromeValidation");
            Assert.Equal(ValidationState.Fail, Run(item, "<GoogleChromeValidation />"));
            Assert.Equal("Google Chrome", item.Text);
            Assert.Equal("Google Chrome is required.", item.Detail);

            // One key in one hive must be enough. RemoveKeys runs after each round, so the second
            // round sees only the CurrentUser key.
            foreach (RegistryKey hive in new[] { Registry.LocalMachine, Registry.CurrentUser })
            {
                MakeKey(hive, @"Software\Microsoft\Windows\CurrentVersion\App Paths\chrome.exe");
                item = Compose("GoogleChromeValidation");
                Assert.Equal(ValidationState.Success, Run(item, "<GoogleChromeValidation />"));
                Assert.Equal("Google Chrome has been found on your system.", item.Detail);
                RemoveKeys();
            }
        }

        /// <summary>
        /// Each row makes one key in one hive. 32Bit succeeds on the path without Wow6432Node and
        /// fails on the Wow6432Node path. 64Bit is the reverse: it succeeds on Wow6432Node and
        /// fails on the plain path. Any succeeds on both. The XI rows probe an 11.0 key and the X
        /// row a 10.0 key.
        /// </summary>
        [Theory]
        [InlineData("32Bit", "XI", true, @"SOFTWARE\Adobe\Acrobat Reader\11.0\Installer", ValidationState.Success)]
        [InlineData("32Bit", "XI", true, @"SOFTWARE\Wow6432Node\Adobe\Acrobat Reader\11.0\Installer", ValidationState.Fail)]
        [InlineData("64Bit", "X", false, @"SOFTWARE\Wow6432Node\Adobe\Adobe Acrobat\10.0\Installer", ValidationState.Success)]
        [InlineData("64Bit", "2017", false, @"SOFTWARE\Adobe\Adobe Acrobat\2017\Installer", ValidationState.Fail)]
        [InlineData("Any", "2015", true, @"SOFTWARE\Wow6432Node\Adobe\Adobe Acrobat\2015\Installer", ValidationState.Success)]
        [InlineData("Any", "DC", false, @"SOFTWARE\Adobe\Acrobat Reader\DC\Installer", ValidationState.Success)]
        public void AdobeCheck_ProbesThePathsOfThePlattformInBothHives(string plattform, string version, bool machine, string key, ValidationState expected)
        {
            MakeKey(machine ? Registry.LocalMachine : Registry.CurrentUser, key);
            Assert.Equal(expected, Run(Compose("AdobeReaderValidation"), Adobe(Version("true", version, plattform))));
        }

        [Fact]
        public void AdobeCheck_SkipsUnsupportedVersionsButListsEveryConfiguredOne()
        {
            MakeKey(Registry.CurrentUser, @"SOFTWARE\Adobe\Acrobat Reader\DC\Installer");
            ISystemValidationItem item = Compose("AdobeReaderValidation");
            // The DC key exists, but its Version has Supported="false", and the only supported
            // version, XI with 64Bit, has no key, so the check fails. The detail still lists both
            // configured versions.
            Assert.Equal(ValidationState.Fail, Run(item, Adobe(Version("false", "DC", "Any"), Version("true", "XI", "64Bit"))));
            // Skip(1) drops the detail's heading line, and RemoveEmptyEntries drops the empty
            // piece after the trailing newline.
            string[] listed = item.Detail.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Skip(1).ToArray();
            Assert.Equal(new[] { "  - Reader DC, Any", "  - Reader XI, 64Bit" }, listed);
        }

        [Fact]
        public void HelpActions_OpenTheDownloadPageAndReportSuccess()
        {
            foreach (string name in new[] { "AdobeReaderValidation", "GoogleChromeValidation" })
            {
                ISystemValidationItem item = Compose(name);
                Assert.True(item.ShowHelpActionButton);
                Assert.EndsWith("Download", item.HelpActionButtonText);
                HelpActionResult? result = null;
                string text = null;
                item.HelpActionCompleted += (completed, completedText) => { result = completed; text = completedText; };
                // ExecuteHelpAction is expected to raise HelpActionCompleted before it returns,
                // with a text that starts with "Finish".
                try
                {
                    item.ExecuteHelpAction();
                    Assert.Equal(HelpActionResult.Success, result);
                    Assert.StartsWith("Finish", text);
                }
                catch (Win32Exception)
                {
                    // Mono on Linux can't open a URL through the shell (see README); no success is reported then.
                    Assert.Null(result);
                }
            }
        }
    }
}
