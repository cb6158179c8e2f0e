// Stand-in for the installer host's system validation types: the host program supplies them when it
// loads the checks through MEF. Only the members that the checks and the host use are here.
using System;
using System.Xml;

namespace Xeam.VisualInstaller
{
    public enum ValidationState
    {
        Success,
        Fail
    }

    public enum HelpActionResult
    {
        Success
    }
}

namespace Xeam.VisualInstaller.SystemValidation
{
    /// <summary>
    /// The MEF contract of a system check: the host sets ValidationItemNode to the configuration node
    /// named by ValidationItemNodeName, calls Initialize and Execute, and waits for Completed.
    /// </summary>
    public interface ISystemValidationItem
    {
        string ValidationItemNodeName { get; }
        XmlNode ValidationItemNode { get; set; }
        string Text { get; set; }
        string Detail { get; set; }
        bool ShowHelpActionButton { get; set; }
        bool ShowProgressOnHelpAction { get; set; }
        bool ShowProgressRingOnHelpAction { get; set; }
        string HelpActionExecuteText { get; set; }
        string HelpActionButtonText { get; set; }

        event Action<ValidationState> Completed;
        event Action<HelpActionResult, string> HelpActionCompleted;

        void Initialize();
        void Execute();
        void ExecuteHelpAction();
    }

    public abstract class SystemValidationBase : ISystemValidationItem
    {
        public abstract string ValidationItemNodeName { get; }
        public XmlNode ValidationItemNode { get; set; }
        public string Text { get; set; }
        public string Detail { get; set; }
        public abstract bool ShowHelpActionButton { get; set; }
        public abstract bool ShowProgressOnHelpAction { get; set; }
        public abstract bool ShowProgressRingOnHelpAction { get; set; }
        public abstract string HelpActionExecuteText { get; set; }
        public abstract string HelpActionButtonText { get; set; }

        public event Action<ValidationState> Completed;
        public event Action<HelpActionResult, string> HelpActionCompleted;

        public abstract void Initialize();
        public abstract void Execute();
        public abstract void ExecuteHelpAction();

        protected void RaiseCompleted(ValidationState state)
        {
            Completed?.Invoke(state);
        }

        protected void RaiseHelpActionCompleted(HelpActionResult result, string text)
        {
            HelpActionCompleted?.Invoke(result, text);
        }
    }
}
