/*
 * Exports a validation item that passes when the application's executable is registered under the
 * App Paths key in either the machine or current-user hive. Execute clears Detail, probes both
 * hives, sets a one-line Detail and reports the state through RaiseCompleted. Initialize sets the
 * label shown for the item. The help action opens a download page and reports success immediately.
 */
using System.ComponentModel.Composition;
using System.Diagnostics;
using Xeam.VisualInstaller;
using Xeam.VisualInstaller.SystemValidation;
using Microsoft.Win32;

namespace JalreNex.VisualInstaller.SystemValidation
{
    [Export(typeof(ISystemValidationItem))]
    public class GoogleChromeValidation : SystemValidationBase
    {
        public override string ValidationItemNodeName
        {
            get { return "GoogleChromeValidation"; }
        }

        /// <summary>
        /// These help-action properties return fixed values, and assignments to them are ignored.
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
                return "Google Chrome Download";
            }
            set
            {
            }
        }

        public override void Execute()
        {
            this.Detail = "";
            // Fail unless one of the lookups below finds its key.
            ValidationState state = ValidationState.Fail;
            // The | operator evaluates both lookups; either key existing is enough, and no version
            // or architecture is checked.
            if ((RegistryKeys.Exists(Registry.LocalMachine, @"Software\Microsoft\Windows\CurrentVersion\App Paths\chrome.exe")) | (RegistryKeys.Exists(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\App Paths\chrome.exe")))
            {
                this.Detail = "Google Chrome has been found on your system.";
                state = ValidationState.Success;

            }
            else
            {
                this.Detail = "Google Chrome is required.";
            }

            // Reported after Detail is set, so listeners see the matching message.
            this.RaiseCompleted(state);
        }

        public override void Initialize()
        {
            this.Text = "Google Chrome";
            this.Detail = "";
        }

        public override void ExecuteHelpAction()
        {
            Process.Start("https://www.google.com/intl/en/chrome/browser/desktop/");
            // Success is reported right after starting the page, whatever the user does next.
            this.RaiseHelpActionCompleted(HelpActionResult.Success, "Finish help");
        }

    }
}
