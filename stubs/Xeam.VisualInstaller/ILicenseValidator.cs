// Stand-in for the installer host's licence contract: the host program supplies it when it loads a
// licence plug-in. Only the members that the plug-ins use are here.
namespace Xeam.VisualInstaller.Utilities
{
    public interface ILicenseValidator
    {
        string GetMachineKey();

        bool IsKeyValid(string token);
    }
}
