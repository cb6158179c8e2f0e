/*
 * Exports, through MEF, a validation item that reports whether any configured version of a desktop
 * document reader is installed, judged only by whether certain registry keys exist. Execute walks
 * the child elements of ValidationItemNode and maps each supported entry's Version attribute to a
 * registry path segment. It then probes the machine and current-user hives under both the plain
 * and Wow6432Node software roots. Afterwards it builds Detail from the outcome plus a list of
 * every child entry, then reports the state through RaiseCompleted. The help action opens a
 * download page and reports success at once.
 */
using System;
using System.ComponentModel.Composition;
using System.Diagnostics;
using Xeam.VisualInstaller;
using Xeam.VisualInstaller.SystemValidation;
using System.Xml;
using Microsoft.Win32;

namespace JalreNex.VisualInstaller.SystemValidation
{
    [Export(typeof(ISystemValidationItem))]
    public class AdobeReaderValidation : SystemValidationBase
    {
        /// <summary>
        /// Name this item returns as its node name; Execute reads the configured versions from the
        /// children of ValidationItemNode.
        /// </summary>
        public override string ValidationItemNodeName
        {
            get { return "AdobeReaderValidation"; }
        }

        /// <summary>
        /// These help-action properties return fixed values and their setters discard any
        /// assignment, so button text and progress display cannot be changed from outside.
        /// </summary>
        public override bool ShowHelpActionButton
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override bool ShowProgressOnHelpAction
        {
            get { return false; }
            set { }
        }

        public override bool ShowProgressRingOnHelpAction
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override string HelpActionExecuteText
        {
            get
            {
                return "Executing..";
            }
            set
            {
            }
        }

        public override string HelpActionButtonText
        {
            get
            {
                return "Adobe Reader Download";
            }
            set
            {
            }
        }

        public override void Execute()
        {
            // Starts as Fail, so a node with no children, or with no supported entry whose keys
            // exist, reports Fail.
            ValidationState state = ValidationState.Fail;
            foreach (XmlElement element in this.ValidationItemNode.ChildNodes)
            {
                // Entries whose Supported attribute is not exactly "true" are not probed, but they
                // still appear in the Detail list built below.
                if (element.Attributes["Supported"].Value == "true")
                {
                    string version = element.Attributes["Version"].Value;
                    string xversion = "";
                    // Turns the configured label into the version segment of the registry path,
                    // e.g. "XI" gives "11.0" and "2017" stays "2017"; any other label leaves the
                    // segment empty.
                    switch (version)
                    {
                        case "X":
                            xversion = "10.0";
                            break;
                        case "XI":
                            xversion = "11.0";
                            break;
                        case "DC":
                            xversion = "DC";
                            break;
                        case "2017":
                            xversion = "2017";
                            break;
                        case "2015":
                            xversion = "2015";
                            break;
                    }
                    string plattform = element.Attributes["Plattform"].Value;
                    // "Any" sets both flags, so when the first branch's keys are absent the
                    // Wow6432Node branch is tried too; any other value sets neither flag and the
                    // entry is never probed.
                    bool check32 = (plattform == "32Bit") || (plattform == "Any");
                    bool check64 = (plattform == "64Bit") || (plattform == "Any");
                    // The non-short-circuit | evaluates all four lookups, covering two product key
                    // names in both the machine and current-user hives; the first matching entry
                    // ends the loop with Success.
                    if ((check32) && ((RegistryKeys.Exists(Registry.LocalMachine, String.Format("SOFTWARE\\Adobe\\Acrobat Reader\\{0}\\Installer", xversion))) | (RegistryKeys.Exists(Registry.CurrentUser, String.Format("SOFTWARE\\Adobe\\Acrobat Reader\\{0}\\Installer", xversion))) | (RegistryKeys.Exists(Registry.LocalMachine, String.Format("SOFTWARE\\Adobe\\Adobe Acrobat\\{0}\\Installer", xversion))) | (RegistryKeys.Exists(Registry.CurrentUser, String.Format("SOFTWARE\\Adobe\\Adobe Acrobat\\{0}\\Installer", xversion)))))
                    {
                        state = ValidationState.Success;
                        break;
                    }
                    else if ((check64) && ((RegistryKeys.Exists(Registry.LocalMachine, String.Format("SOFTWARE\\Wow6432Node\\Adobe\\Acrobat Reader\\{0}\\Installer", xversion))) | (RegistryKeys.Exists(Registry.CurrentUser, String.Format("SOFTWARE\\Wow6432Node\\Adobe\\Acrobat Reader\\{0}\\Installer", xversion))) | (RegistryKeys.Exists(Registry.LocalMachine, String.Format("SOFTWARE\\Wow6432Node\\Adobe\\Adobe Acrobat\\{0}\\Installer", xversion))) | (RegistryKeys.Exists(Registry.CurrentUser, String.Format("SOFTWARE\\Wow6432Node\\Adobe\\Adobe Acrobat\\{0}\\Installer", xversion)))))
                    {
                        // Reached when the Wow6432Node variants of the same four keys exist for an
                        // entry flagged 64Bit or Any.
                        state = ValidationState.Success;
                        break;
                    }
                }
            }
            // Only Fail or Success can reach here, so Detail ends up non-empty and the listing
            // below runs on every call.
            if (state == ValidationState.Success)
            {
                this.Detail = "At least one of the supported versions of Adobe Reader or Adobe Acrobat was found on your system. Supported Versions:" + Environment.NewLine + Environment.NewLine;
            }
            else if (state == ValidationState.Fail)
            {
                this.Detail = "Adobe Reader or Adobe Acrobat is required. Supported Versions:" + Environment.NewLine + Environment.NewLine;
            }
            else
            {
                this.Detail = "";
            }
            
            if (this.Detail != "")
            {
                // Appends one "  - DisplayName, Plattform" line per child, supported or not, after
                // the heading.
                foreach (XmlElement element in this.ValidationItemNode.ChildNodes)
                {
                    string displayName = element.Attributes["DisplayName"].Value;
                    String plattform = element.Attributes["Plattform"].Value;
                    this.Detail = this.Detail + String.Format("  - {0}, {1}{2}", displayName, plattform, Environment.NewLine);
                }
            }
            // Raised only after Detail is complete, so listeners see the full text.
            this.RaiseCompleted(state);
        }

        public override void Initialize()
        {
            // Clears Detail so text from an earlier run is not shown before Execute.
            this.Text = "Adobe Reader / Adobe Acrobat";
            this.Detail = "";
        }

        public override void ExecuteHelpAction()
        {
            // Opens the page through the shell's default handler and reports success without
            // waiting for the page or any install.
            Process.Start("https://get.adobe.com/reader/");
            this.RaiseHelpActionCompleted(HelpActionResult.Success, "Finish");
        }

    }
}
