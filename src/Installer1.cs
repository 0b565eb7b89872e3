using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Collections;
using System.ComponentModel;

using System.Windows.Forms;
using System.Diagnostics;


namespace VistaCallerIDMCEInstaller
{
    /// <summary>
    /// Marks this class so the setup project's custom actions pick it up.
    /// </summary>
    [RunInstaller(true)]
    public class Installer1 : Installer
    {
        private string RegisterMCEAppPath;
        private string RegisterXMLPath;

        private IContainer components = null;

        public Installer1()
        {
            InitializeComponent();
        }

        public override void Commit(IDictionary savedState)
        {
            // Called after the Install method has completed, this method commits the installation.
            // Make sure to call the base implementation.
            base.Commit(savedState);
            // Documentation for the base implementation is available here: http://go.microsoft.com/fwlink/?LinkID=130692

            try
            {
                ////////////////////////////////////////MCE
                RegisterMCEAppPath = Environment.GetFolderPath(Environment.SpecialFolder.System).Replace("system32", "");
                // Removing "system32" from the system folder leaves its parent with a trailing
                // backslash, so appending "ehome\..." gives e.g.
                // C:\Windows\ehome\RegisterMCEApp.exe. The Replace is case-sensitive; a folder
                // reported as "System32" keeps that segment.
                RegisterMCEAppPath += @"ehome\RegisterMCEApp.exe";

                RegisterXMLPath = Environment.GetFolderPath(Environment.SpecialFolder.System).Replace("system32", "");
                RegisterXMLPath += @"ehome\Registration.xml";

                // Process.Start returns without waiting for the registration to finish; the
                // XML path is quoted, so a path with spaces stays one argument.
                Process.Start(RegisterMCEAppPath, " /allusers \"" + RegisterXMLPath + "\"");

            }
            catch (Exception ex)
            {
                // Errors never reach the installer; the user sees the message and setup still
                // completes.
                MessageBox.Show(ex.Message);
            }
        }

        public override void Uninstall(IDictionary savedState)
        {
            // Make sure to call the base implementation.
            base.Uninstall(savedState);
            // Documentation for the base implementation is available here: http://go.microsoft.com/fwlink/?LinkID=130692
            try
            {
                RegisterMCEAppPath = Environment.GetFolderPath(Environment.SpecialFolder.System).Replace("system32", "");
                RegisterMCEAppPath += @"ehome\RegisterMCEApp.exe";

                RegisterXMLPath = Environment.GetFolderPath(Environment.SpecialFolder.System).Replace("system32", "");
                RegisterXMLPath += @"ehome\Registration.xml";

                // The /u flag makes the same tool remove the registration made in Commit, using
                // the same XML file.
                string cmd = "/u /allusers \"" + RegisterXMLPath + "\"";

                Process.Start(RegisterMCEAppPath, cmd);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
