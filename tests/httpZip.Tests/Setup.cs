// What start.sh does, for the tests: a fresh run folder with the sample IIS config (stubs/setup),
// W3SVC and IISADMIN running, the installer's registry values, and the environment pointing there.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

public static class Setup
{
    [DllImport("libc")]
    static extern int chmod(string path, int mode);

    public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/setup"));

    /// <summary>The value of o's field (any visibility) of that name.</summary>
    public static T F<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);

    /// <summary>Returns the new run folder; windir is its Windows, SystemDrive the folder itself.</summary>
    public static string Run()
    {
        string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "run", Guid.NewGuid().ToString("N"));
        string cfg = Path.Combine(dir, "Windows/System32/inetsrv/config"), path = Path.Combine(dir, "path");
        foreach (string d in new[] { cfg, path, dir + "/services", dir + "/httpZip", dir + "/inetpub/wwwroot", dir + "/inetpub/shop" })
            Directory.CreateDirectory(d);
        foreach (string f in new[] { "applicationHost.config", "administration.config" })
            File.Copy(Path.Combine(Stubs, f), Path.Combine(cfg, f));
        foreach (string s in new[] { "W3SVC", "IISADMIN" })
            File.WriteAllText(Path.Combine(dir, "services", s), "Running");
        foreach (string f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.txt"))
            File.Copy(f, Path.Combine(dir, "httpZip", Path.GetFileName(f)));
        File.WriteAllText(path + "/regedit.exe", "#!/bin/sh\nexec mono \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "regedit.exe") + "\" \"$@\"\n");
        chmod(path + "/regedit.exe", 0x1ed);
        Environment.SetEnvironmentVariable("windir", Path.Combine(dir, "Windows"));
        Environment.SetEnvironmentVariable("SystemDrive", dir);
        Environment.SetEnvironmentVariable("HTTPZIP_SERVICES", Path.Combine(dir, "services"));
        Environment.SetEnvironmentVariable("PATH", path + ":" + Environment.GetEnvironmentVariable("PATH"));
        Regedit.Import(Path.Combine(Stubs, "httpZip.reg"));
        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Melvevio\httpZip\Value").SetValue("ProgFiles", dir + "/httpZip");
        return dir;
    }
}
