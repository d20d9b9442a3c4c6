// Stand-in for Windows Installer: installs the custom action into DIR, or with /u uninstalls it.
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using CustomAction;

class InstallerHost
{
    static void Main(string[] args)
    {
        string dir = args[args.Length - 1], file = Path.Combine(dir, "LayLockSel.InstallState");
        var installer = new LayLockSelInstaller();
        IDictionary state = new Hashtable();
        if (args[0] != "/u")
        {
            installer.Context = new InstallContext();
            installer.Context.Parameters["target"] = dir;
            installer.Install(state);
            using (var s = File.Create(file)) new BinaryFormatter().Serialize(s, state);
            return;
        }
        using (var s = File.OpenRead(file)) state = (IDictionary)new BinaryFormatter().Deserialize(s);
        typeof(Installer).GetMethod("OnBeforeUninstall", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(installer, new object[] { state });
        installer.Uninstall(state);
    }
}
