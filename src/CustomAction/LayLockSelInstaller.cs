/*
 * Registers a bundle at install time by running its RegisterLayLockSel.exe from the chosen target
 * folder, and runs UnregisterLayLockSel.exe from that same folder before uninstall. Install stores
 * the folder in the saved state, and the uninstall handler reads it back from there. If either
 * program cannot be started, the code shows the path, message and stack trace, then rethrows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace CustomAction
{
    [RunInstaller(true)]
    public class LayLockSelInstaller : Installer
    {
        private IContainer components;

        public LayLockSelInstaller()
        {
            InitializeComponent();
            BeforeUninstall += LayLockSelInstaller_BeforeUninstall;
        }
        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            string target = Context.Parameters["target"].TrimEnd('\\');
            // Kept in the saved state because the uninstall handler locates the bundle from this
            // value, not from context parameters.
            stateSaver.Add("target", target);
            string rls = Path.Combine(target, @"LayLockSel.bundle\Contents\RegisterLayLockSel.exe");
            // Waits for the register tool to finish, but does not check its exit code.
            try { Process.Start(rls).WaitForExit(); }
            catch (Exception ex) { MessageBox.Show(rls + "\n" + ex.Message + ex.StackTrace); throw; }
        }
        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
        }
        void LayLockSelInstaller_BeforeUninstall(object sender, InstallEventArgs e)
        {
            // Depends on the target that Install saved, and runs through the BeforeUninstall
            // event.
            string uls = Path.Combine((string)e.SavedState["target"], @"LayLockSel.bundle\Contents\UnregisterLayLockSel.exe");
            try { Process.Start(uls).WaitForExit(); }
            catch (Exception ex) { MessageBox.Show(uls + "\n" + ex.Message + ex.StackTrace); throw; }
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
