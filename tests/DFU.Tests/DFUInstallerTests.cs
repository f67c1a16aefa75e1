/*
 * Runs DFUInstaller's Install and Commit in a temporary folder that holds both driver scripts.
 * Each script creates a marker file next to itself when run, and the test checks that both markers
 * exist. The current directory is switched to that folder for the two calls and restored in
 * finally, because the scripts are looked up from it.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace DFU.Tests
{
    public class DFUInstallerTests
    {
        [Fact]
        public void CommitRunsBothDriverScripts()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var scripts = new[] { "driver/DFU_Driver/STM32Bootloader.bat", "driver/stsw-link009_v3/stlink_winusb_install.bat" };
            foreach (var script in scripts)
            {
                // Mono looks the script up under its name with backslashes, then runs it by its path with slashes.
                var lookedUp = script.Replace('/', '\\');
                Directory.CreateDirectory(Path.Combine(folder, Path.GetDirectoryName(script)));
                // $0 is the running script's path, so the marker appears next to whichever copy
                // ran.
                File.WriteAllText(Path.Combine(folder, script), "#!/bin/sh\ntouch \"$0.ran\"\n");
                File.Copy(Path.Combine(folder, script), Path.Combine(folder, lookedUp));
                // Both copies are made executable, since either one may be started.
                Process.Start("chmod", $"+x \"{folder}/{script}\" \"{folder}/{lookedUp}\"").WaitForExit();
            }

            var installer = new DFUInstaller { Context = new InstallContext() };
            // Passes the DFU assembly's own location, as InstallHost does with DFU.exe.
            installer.Context.Parameters["assemblypath"] = typeof(DFUInstaller).Assembly.Location;
            var savedState = new Hashtable();
            var currentDirectory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                installer.Install(savedState);
                installer.Commit(savedState);
            }
            finally
            {
                Environment.CurrentDirectory = currentDirectory;
            }

            foreach (var script in scripts)
                Assert.True(File.Exists(Path.Combine(folder, script + ".ran")), script);
        }
    }
}
