// IIS7ConfigUtil.exe's commands, each through its own Main, and the Melvevio library's copies of
// its classes, on a run folder from Setup.Run().
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.Win32;
using Xunit;

public class IIS7ConfigUtilTests
{
    static readonly MethodInfo main = Type.GetType("IIS7ConfigUtil.Program, IIS7ConfigUtil").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
    readonly string dir = Setup.Run();

    /// <summary>
    /// Main takes a single string[] parameter, so args is wrapped in an object[]; without the
    /// wrapper Invoke would treat each string as a separate argument. The int cast unboxes the
    /// command's exit code.
    /// </summary>
    static int Run(params string[] args) { return (int)main.Invoke(null, new object[] { args }); }

    /// <summary>A new object of a Melvevio class (from the Melvevio library unless told), and a call of one of its methods.</summary>
    static object New(string type, string assembly = "Melvevio") { return Activator.CreateInstance(Type.GetType("Melvevio." + type + ", " + assembly)); }

    /// <summary>
    /// Looks the method up by name alone, so it only resolves public methods. An overloaded name
    /// would make GetMethod throw. The arguments go to Invoke exactly as given.
    /// </summary>
    static object Call(object o, string method, params object[] args) { return o.GetType().GetMethod(method).Invoke(o, args); }

    /// <summary>
    /// Reloads the file from the run folder's IIS config directory on every call, so each assertion
    /// sees whatever the last command wrote.
    /// </summary>
    XElement Config(string file = "applicationHost.config")
    {
        return XElement.Load(Path.Combine(dir, "Windows/System32/inetsrv/config", file));
    }

    /// <summary>
    /// An element without the attribute casts to null and is never counted, so only exact matches
    /// on the attribute value add to the total.
    /// </summary>
    int Count(string tag, string attr, string value, string file = "applicationHost.config")
    {
        return Config(file).Descendants(tag).Count(e => (string)e.Attribute(attr) == value);
    }

    [Fact]
    public void AddTwiceWritesOneFilterAndRestrictionAndRemoveTakesThemOut()
    {
        Assert.Equal(1, Run("-Add", "httpZip", @"C:\httpZip\httpZip.dll", "httpZip filter"));
        // The second add still answers 1, and the count below stays at 1, so adding the same
        // filter again writes no duplicate.
        Assert.Equal(1, Run("-Add", "httpZip", @"C:\httpZip\httpZip.dll", "httpZip filter"));
        Assert.Equal(1, Count("filter", "name", "httpZip"));
        Assert.Equal("bitness64", (string)Config().Descendants("filter").Last().Attribute("preCondition"));
        // The restriction is added through the Melvevio library's copy of the class, so the
        // removal below has to take out an entry that the command did not write itself.
        Assert.True((bool)Call(New("P80MetabaseUtility.p80IIS7configutil"), "AddCGIRestriction", @"C:\httpZip\httpZip.dll", "httpZip filter"));
        Assert.Equal(1, Count("add", "path", @"C:\httpZip\httpZip.dll"));

        Assert.Equal(1, Run("-Remove", "httpZip", @"C:\httpZip\httpZip.dll"));
        // The sum is 0 only if the one removal took out both the filter and the restriction.
        Assert.Equal(0, Count("filter", "name", "httpZip") + Count("add", "path", @"C:\httpZip\httpZip.dll"));
        // The W3SVC file under services holds that service's state, so reading "Running" shows IIS
        // was started again after the removal.
        Assert.Equal("Running", File.ReadAllText(Path.Combine(dir, "services/W3SVC")));
        // A removal that fails (here no IIS config to read) still starts IIS again.
        File.Delete(Path.Combine(dir, "Windows/System32/inetsrv/config/applicationHost.config"));
        // With applicationHost.config deleted, the removal fails with -6.
        Assert.Equal(-6, Run("-Remove", "httpZip", @"C:\httpZip\httpZip.dll"));
        Assert.Equal("Running", File.ReadAllText(Path.Combine(dir, "services/W3SVC")));
    }

    [Fact]
    public void ManagerModuleIsAddedOnceAndRemoved()
    {
        Assert.Equal(1, Run("-AddManagerModule", "httpZip", "httpZipServer.httpZipServerProvider, httpZipServer"));
        Assert.Equal(1, Run("-AddManagerModule", "httpZip", "httpZipServer.httpZipServerProvider, httpZipServer"));
        Assert.Equal(1, Count("add", "name", "httpZip", "administration.config"));
        Assert.Equal(1, Run("-RemoveManagerModule", "httpZip"));
        Assert.Equal(0, Count("add", "name", "httpZip", "administration.config"));
    }

    [Fact]
    public void CheckPreReqAnswersForServiceAndFilterModule()
    {
        Assert.Equal(1, Run("-CheckPreReq"));
        string host = Path.Combine(dir, "Windows/System32/inetsrv/config/applicationHost.config");
        // Renaming the module's name in the config turns the filter-module check into -2 while the
        // service is still present.
        File.WriteAllText(host, File.ReadAllText(host).Replace("\"IsapiFilterModule\"", "\"Other\""));
        Assert.Equal(-2, Run("-CheckPreReq"));
        File.Delete(Path.Combine(dir, "services/IISADMIN"));
        // With the IISADMIN service file gone as well, the answer is -1 even though the module is
        // still missing.
        Assert.Equal(-1, Run("-CheckPreReq"));
    }

    [Fact]
    public void MelvevioAnswersAFailureWhenItsEventSourceIsAlreadyRegistered()
    {
        // A local event log holding the source, as a machine has after the first install.
        Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(dir, "eventlog"));
        try
        {
            // Registering the source here first means the library finds it already present when it
            // tries to write.
            EventLog.CreateEventSource("P80InstallUtil", "Application");
            File.Delete(Path.Combine(dir, "Windows/System32/inetsrv/config/applicationHost.config"));
            // The config is also gone, so the check must fail; it still answers -2.
            Assert.Equal(-2, Call(New("P80MetabaseUtility.p80IIS7configutil"), "CheckforPreReq"));
        }
        finally { Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null); }
    }

    [Fact]
    public void DeleteFilterRemoveLooksInEveryLocationAndPastOtherRemoves()
    {
        string file = Path.Combine(dir, "filters.config");
        // The same steps run against both assemblies' copies of P80IISXmlConfigutil.
        foreach (string assembly in new[] { "Melvevio", "IIS7ConfigUtil" })
        {
            // The "Shop" location has no isapiFilters, and in the second location "other" comes
            // before "httpZip". To succeed, the removal must search every location and step past a
            // remove with a different name.
            File.WriteAllText(file, "<configuration><location path=\"Shop\"><system.webServer /></location><location path=\"\"><system.webServer>"
                + "<isapiFilters><remove name=\"other\" /><remove name=\"httpZip\" /></isapiFilters></system.webServer></location></configuration>");
            object xml = New("P80MetabaseUtility.P80IISXmlConfigutil", assembly);
            Call(xml, "OpenConfiguration", file);
            Assert.True((bool)Call(xml, "DeleteFilterRemove", "httpZip"));
            Call(xml, "SaveConfiguration", file);
            // Only the "other" remove is left once the file is saved.
            Assert.Equal(new[] { "other" }, XElement.Load(file).Descendants("remove").Select(e => (string)e.Attribute("name")));
        }
    }

    [Fact]
    public void NativeCompressionFlagsAreSetApartAndChecked()
    {
        // The first flag is static compression and the second is dynamic, so "false" "true" sets
        // each to a different value.
        Assert.Equal(1, Run("-SetNativeCompression", "false", "true"));
        XElement url = Config().Descendants("urlCompression").Single();
        Assert.Equal("false", (string)url.Attribute("doStaticCompression"));
        Assert.Equal("true", (string)url.Attribute("doDynamicCompression"));
        // The check answers 1 with only dynamic compression on, and 0 below once both flags are
        // false.
        Assert.Equal(1, Run("-CheckForNativeCompression"));
        Run("-SetNativeCompression", "false", "false");
        Assert.Equal(0, Run("-CheckForNativeCompression"));
        // The Melvevio library's copy sets them apart as well.
        Call(New("P80MetabaseUtility.p80IIS7configutil"), "SetNativeCompression", (object)new[] { "false", "true" });
        url = Config().Descendants("urlCompression").Single();
        Assert.Equal("false true", url.Attribute("doStaticCompression").Value + " " + url.Attribute("doDynamicCompression").Value);
    }

    [Fact]
    public void RegistryFoldersAreCopiedPerSiteAndDeleted()
    {
        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\h1test\from\sub").SetValue("v", "x");
        Assert.Equal(1, Run("-CopyRegFolder", @"SOFTWARE\h1test\from", @"SOFTWARE\h1test\sites"));
        // CopyRegFolder writes the copy under a per-site key, here 2, beneath the target.
        Assert.Equal("x", Registry.LocalMachine.OpenSubKey(@"SOFTWARE\h1test\sites\2\sub").GetValue("v"));
        Assert.Equal(1, Run("-CreateRegFolderFromSrc", @"SOFTWARE\h1test\from", @"SOFTWARE\h1test\to"));
        // CreateRegFolderFromSrc copies straight into the target key, with no site level.
        Assert.Equal("x", Registry.LocalMachine.OpenSubKey(@"SOFTWARE\h1test\to\sub").GetValue("v"));
        // A missing source is a failure, in the commands and in the Melvevio library.
        Assert.Equal(-10, Run("-CopyRegFolder", @"SOFTWARE\h1test\none", @"SOFTWARE\h1test\sites"));
        Assert.Equal(-12, Run("-CreateRegFolderFromSrc", @"SOFTWARE\h1test\none", @"SOFTWARE\h1test\to"));
        Assert.False((bool)Call(New("IIS7ConifgUitlRegistry.RegistryUtil"), "CpyRegfolderFrmTo", @"SOFTWARE\h1test\none", @"SOFTWARE\h1test\to"));
        Assert.False((bool)Call(New("P80MetabaseUtility.p80IIS7configutil"), "UpdateRegistrySettings", @"SOFTWARE\h1test\none", @"SOFTWARE\h1test\sites"));
        // "true" takes out h1test together with all its subkeys, which the next line checks.
        Assert.Equal(1, Run("-Deletereg", "SOFTWARE", "h1test", "true"));
        Assert.Null(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\h1test"));
        // h1test no longer exists, so deleting a subkey under it answers -8.
        Assert.Equal(-8, Run("-Deletereg", @"SOFTWARE\h1test", "from", "true"));
    }

    [Fact]
    public void OlderServerPathAnswersFalseWhenTheSitesCannotBeRead()
    {
        // There is no metabase here, so neither copy of P80IIS6configutil can list the sites.
        foreach (string assembly in new[] { "Melvevio", "IIS7ConfigUtil" })
        {
            object p80config6 = New("P80MetabaseUtility.P80IIS6configutil", assembly);
            Assert.False((bool)Call(p80config6, "UpdateRegistrySettings", @"SOFTWARE\h1test\from", @"SOFTWARE\h1test\sites"));
            // With no site list, nothing is distributed and the method answers false.
            Assert.False((bool)Call(p80config6, "DistributeFilesToWebRoots", Path.Combine(dir, "a.txt")));
        }
    }

    [Fact]
    public void FilesAreCopiedRenamedDeletedAndDistributedToEachSite()
    {
        string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.txt"), c = Path.Combine(dir, "c.txt");
        File.WriteAllText(a, "rules");
        Assert.Equal(1, Run("-CopyFile", a, b));
        Assert.Equal(1, Run("-RenameFile", b, c));
        Assert.Equal(1, Run("-DeleteFile", a));
        // Select(File.Exists) checks each path in turn: a is deleted, b was renamed to c, and only
        // c remains.
        Assert.Equal(new[] { false, false, true }, new[] { a, b, c }.Select(File.Exists));
        Assert.Equal(1, Run("-DistributeFileToWeb", c));
        // Every site root gets a copy named rules.cr, here wwwroot and shop.
        Assert.Equal("rules", File.ReadAllText(Path.Combine(dir, "inetpub/wwwroot/rules.cr")));
        Assert.Equal("rules", File.ReadAllText(Path.Combine(dir, "inetpub/shop/rules.cr")));
    }

    [Fact]
    public void TalkBackPostsToOneHostDoNotWaitForAConnection()
    {
        // Binding port 0 lets the OS pick a free port; the listener is stopped at once so
        // HttpListener can take that port.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        HttpListener server = new HttpListener();
        server.Prefixes.Add(url);
        server.Start();
        // Each request gets an empty response. Closing the server makes GetContext throw, and that
        // ends the loop on the background thread.
        new Thread(() => { try { while (true) server.GetContext().Response.Close(); } catch (Exception) { } }) { IsBackground = true }.Start();
        // More posts than the two connections a host is given, so each post must free its own.
        object util = New("IIS7GeneralUtil.GenP80Utility");
        Task posts = Task.Run(() => { for (int i = 0; i < 4; i++) Call(util, "TalkBackPost", url, "a=" + i); });
        // Four posts to one host must all finish within 20 seconds; the task would stall if a post
        // kept its connection open.
        Assert.True(posts.Wait(20000));
        server.Close();
    }

    [Fact]
    public void InitializeDicaReachesTheLicenceLibrary()
    {
        Assert.Equal(1, Run("-InitializeDica", @"SOFTWARE\Melvevio\httpZip\Value", "3.0", "4"));
    }

    [Fact]
    public void UsageAnswersNoWrongCountAndUnknownArguments()
    {
        // No arguments answers 0.
        Assert.Equal(0, Run());
        // Too few arguments for -Add answers -200, the same code that an unknown command gets
        // below.
        Assert.Equal(-200, Run("-Add", "httpZip"));
        // Too many arguments for -DeleteFile answers -300.
        Assert.Equal(-300, Run("-DeleteFile", "a", "b"));
        Assert.Equal(-200, Run("-Nothing"));
    }
}
