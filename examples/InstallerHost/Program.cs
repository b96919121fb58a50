// Does installutil's part for the installer step: Mono's installutil hands the installer no Context,
// so this builds one as a setup project would (/Dir="[TARGETDIR]\") and calls Install. The values go
// into the Context as given, as installutil keeps them (Mono's InstallContext would lowercase values
// parsed from a command line).
// Usage: MONO_IOMAP=all mono InstallerHost.exe <install folder>
using System;
using System.Collections;
using System.Configuration.Install;

class Program
{
    static void Main(string[] args)
    {
        string dir = args.Length > 0 ? args[0] : Environment.CurrentDirectory;
        var installer = new ClassLibrary2.Installer1();
        installer.Context = new InstallContext();
        installer.Context.Parameters["Dir"] = dir + "\\\\";
        installer.Context.Parameters["IsflashInstall"] = "0";
        installer.Context.Parameters["IsUsbInstall"] = "0";
        installer.Install(new Hashtable());
        Console.WriteLine("valdeLioSetting.txt written in " + dir);
    }
}
