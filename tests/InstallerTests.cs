using System.Collections;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using VistaCallerIDMCEInstaller;
using Xunit;

public class InstallerTests
{
    public InstallerTests()
    {
        File.Delete("ehome/registered.txt");
    }

    // Waits, bounded, until the stand-in's record holds the application of Registration.xml or not.
    static bool WaitUntilRegistered(bool registered)
    {
        XElement application = XElement.Load("ehome/Registration.xml");
        string entry = application.Attribute("id").Value + " " + application.Attribute("title").Value;
        // The sleep runs only after a failed check, so up to 100 checks span roughly ten seconds.
        for (int i = 0; i < 100; i++, Thread.Sleep(100))
            if (File.Exists("ehome/registered.txt") && File.ReadAllText("ehome/registered.txt").Contains(entry) == registered)
                return true;
        return false;
    }

    [Fact]
    public void CommitRegistersTheApplication()
    {
        new Installer1().Commit(new Hashtable());
        Assert.True(WaitUntilRegistered(true));
    }

    [Fact]
    public void UninstallRemovesTheRegistration()
    {
        new Installer1().Commit(new Hashtable());
        Assert.True(WaitUntilRegistered(true));
        new Installer1().Uninstall(new Hashtable());
        // A missing record counts as not yet removed, not as success.
        Assert.True(WaitUntilRegistered(false));
    }
}
