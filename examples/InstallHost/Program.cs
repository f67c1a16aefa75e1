using System.Collections;
using System.Configuration.Install;
using System.IO;
using DFU;

namespace InstallHost
{
    /// <summary>
    /// Does the part of the setup host (InstallUtil or a setup's custom action) for DFUInstaller:
    /// hands it the installed DFU.exe, its one argument, as "assemblypath", then installs and commits.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            var installer = new DFUInstaller { Context = new InstallContext() };
            installer.Context.Parameters["assemblypath"] = Path.GetFullPath(args[0]);
            var savedState = new Hashtable();
            installer.Install(savedState);
            installer.Commit(savedState);
        }
    }
}
