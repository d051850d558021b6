/*
 * During installation, reads the target folder from the folder install parameter and, when that
 * folder exists, adds an allow rule giving authenticated users write rights on it, then continues
 * with the standard install. The component container is created in the constructor and disposed
 * with the installer.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.AccessControl;
using System.Security.Principal;
using System.IO;
using System.Configuration.Install;

namespace BririDor
{
        [RunInstaller(true)]
        public class Installer1 : Installer
        {
            private IContainer components;

            public Installer1()
            {
                InitializeComponent();
            }

            public override void Install(IDictionary stateSaver)
            {
                string TargetDirectory = Context.Parameters["folder"];
                // The variable is named everyone, but the SID used is the authenticated users
                // group.
                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
                FileSystemAccessRule rule = new FileSystemAccessRule(everyone, FileSystemRights.Write, AccessControlType.Allow); //This hands out Write Access to all authenticated users. 
                // A missing or empty folder parameter, or a folder that does not exist, skips the
                // permission change without failing the install.
                if (!string.IsNullOrEmpty(TargetDirectory) && Directory.Exists(TargetDirectory))
                {

                    DirectorySecurity directorySecurity = Directory.GetAccessControl(TargetDirectory); //Getting the current Directory Access
                    directorySecurity.AddAccessRule(rule); // Add the FileSystemAccessRule to the security settings
        
                    Directory.SetAccessControl(TargetDirectory, directorySecurity); //Setting the Access with our Changes
                    
                }
                base.Install(stateSaver);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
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
