/*
 * Installer step that runs two driver-install batch files from folders next to the installed
 * assembly when the install is committed.
 */
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;

namespace DFU
{
    [RunInstaller(true)]
    public class DFUInstaller : Installer
    {
        private IContainer components = null;

        public DFUInstaller()
        {
            InitializeComponent();
        }
        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
            // The installer context supplies the full path of the installed assembly.
            var assemblyPath = Context.Parameters["assemblypath"];

            // Keeps the path up to and including the last backslash, so "C:\App\DFU.exe" gives
            // "C:\App\". With no backslash, LastIndexOf returns -1 and the folder is empty, which
            // makes the batch paths relative.
            var assemblyFolder = assemblyPath.Substring(0, assemblyPath.LastIndexOf('\\') + 1);

            using (var bootloaderProcess = new Process())
            {
                using (var stlinkProcess = new Process())
                {
                    bootloaderProcess.StartInfo = new ProcessStartInfo(assemblyFolder + @"driver\DFU_Driver\STM32Bootloader.bat")
                    {
                        CreateNoWindow = true,
                        UseShellExecute = false
                    };
                    // Both scripts are started before either wait, so they run at the same time.
                    // Commit returns only after both have exited, and their exit codes are not
                    // checked.
                    bootloaderProcess.Start();

                    stlinkProcess.StartInfo = new ProcessStartInfo(assemblyFolder + @"driver\stsw-link009_v3\stlink_winusb_install.bat")
                    {
                        CreateNoWindow = true,
                        UseShellExecute = false
                    };
                    stlinkProcess.Start();

                    bootloaderProcess.WaitForExit();
                    stlinkProcess.WaitForExit();
                }
            }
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
