// The setup's uninstall custom action: creates the installer class and calls Uninstall.
using System.Collections;
using VistaCallerIDMCEInstaller;

class Uninstall
{
    static void Main()
    {
        new Installer1().Uninstall(new Hashtable());
    }
}
