/*
 * Checks frmRelatiQMain's licence handling on an unconstructed window. CheckLicense runs on no
 * file, a garbled file and a file encrypted for another network address, and FetchAndStoreLicense
 * runs against a local server that refuses it. MainWindow fills the fields these methods read.
 * CheckFile writes the content to a temporary path and returns the resulting licenseState by name.
 * Field and Call read fields and invoke parameterless methods by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using SpeedERD;
using Xunit;
using YellowLib;

// J34/J35 through frmRelatiQMain's own licence code: CheckLicense() on the licence file, activation download against the refusing stand-in.
// Under Mono the main window can't be constructed (its ucProject field type needs WPF), so the tests take it unconstructed
// and give it the initial values of the fields these methods read.
public class LicenseTests
{
    /// <summary>
    /// Private and public instance members, since every field and method here is reached by name.
    /// </summary>
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    static frmRelatiQMain MainWindow()
    {
        var f = (frmRelatiQMain)FormatterServices.GetUninitializedObject(typeof(frmRelatiQMain));
        // Each key field gets its own name in angle brackets. The foreign-machine test reads these
        // back, so the file it encrypts and CheckLicense use the same values.
        foreach (string key in new[] { "licenseOuterPassword", "licenseOuterSalt", "licenseInnerPassword", "licenseInnerSalt" })
            typeof(frmRelatiQMain).GetField(key, Members).SetValue(f, "<" + key + ">");
        typeof(frmRelatiQMain).GetField("licenseInfo", Members).SetValue(f, new KeyInfo());
        typeof(frmRelatiQMain).GetField("ClientId", Members).SetValue(f, string.Empty);
        typeof(frmRelatiQMain).GetField("WebClient", Members).SetValue(f, new YellowWebClient());
        typeof(frmRelatiQMain).GetField("ApiUrlFormat", Members).SetValue(f, CGlobal.HTTP + "www.erdtool.example/api/MenuStatusController");
        typeof(frmRelatiQMain).GetField("PrimaryText", Members).SetValue(f, CGlobal.HTTP + "aservice.erdtool.example/R2D2API/GuestInfoController");
        // The state starts as EXPIRED, so a TRIAL result can only come from CheckLicense itself.
        typeof(frmRelatiQMain).GetField("licenseState", Members).SetValue(f, frmRelatiQMain.LicenseState.EXPIRED);
        return f;
    }

    static object Field(frmRelatiQMain f, string name) => typeof(frmRelatiQMain).GetField(name, Members).GetValue(f);
    static object Call(frmRelatiQMain f, string name) => typeof(frmRelatiQMain).GetMethod(name, Members, null, Type.EmptyTypes, null).Invoke(f, null);

    static string CheckFile(string content, string expectedMac = null)
    {
        string path = Path.Combine(Path.GetTempPath(), "lic" + Guid.NewGuid().ToString("N"));
        // Null content writes no file, which gives the no-licence case.
        if (content != null) File.WriteAllText(path, content);
        try
        {
            frmRelatiQMain f = MainWindow();
            typeof(frmRelatiQMain).GetField("licenseFilePath", Members).SetValue(f, path);
            Call(f, "CheckLicense");
            if (expectedMac != null)
                Assert.Equal(expectedMac, ((KeyInfo)Field(f, "licenseInfo")).MACADDR);
            // The enum's name is returned, so callers compare against strings such as TRIAL.
            return Field(f, "licenseState").ToString();
        }
        finally { File.Delete(path); }
    }

    [Fact]
    public void No_licence_file_gives_the_trial()
    {
        Assert.Equal("TRIAL", CheckFile(null));
    }

    [Fact]
    public void A_corrupt_licence_file_gives_expired()
    {
        Assert.Equal("EXPIRED", CheckFile("not a licence"));
    }

    [Fact]
    public void A_licence_file_of_another_machine_gives_expired()
    {
        const string foreignMac = "FE:DC:BA:98:76:54";
        // The foreign address must not belong to any interface on this machine, or the file would
        // match it.
        Assert.DoesNotContain(NetworkInterface.GetAllNetworkInterfaces(), n => n.GetPhysicalAddress().ToString() == foreignMac.Replace(":", ""));
        string content;
        frmRelatiQMain f = MainWindow();
        {
            string json = JsonConvert.SerializeObject(new KeyInfo { MACADDR = foreignMac, 제한날짜 = DateTime.Now.AddYears(1) });
            // The JSON is encrypted twice: first with the inner key and salt, then the result with
            // the outer ones, all taken from the fields MainWindow set.
            string inner = CAES2.encryptFromStringToBse64((string)Field(f, "licenseInnerPassword"), (string)Field(f, "licenseInnerSalt"), json, null);
            content = CAES2.encryptFromStringToBse64((string)Field(f, "licenseOuterPassword"), (string)Field(f, "licenseOuterSalt"), inner, null);
        }
        Assert.Equal("EXPIRED", CheckFile(content, foreignMac));
    }

    [Fact]
    public void Activation_against_the_stand_in_is_refused_and_the_trial_stays()
    {
        // Port 0 lets the system pick a free port, and LocalEndpoint below carries the one chosen.
        TcpListener server = LicenseServer.Server.Start(0);
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        // Routing WebRequest traffic through the local listener sends the activation request there
        // instead of to the configured hosts. The old proxy is restored in finally.
        WebRequest.DefaultWebProxy = new WebProxy("http://" + server.LocalEndpoint);
        try
        {
            frmRelatiQMain f = MainWindow();
            {
                DataParsed answer = (DataParsed)Call(f, "FetchAndStoreLicense");
                Assert.False(answer.parseOK);
                Assert.Contains("|673|", answer.ERRS);
                Assert.False(((DataParsed)Call(f, "LoadStoredLicense")).parseOK);
                string licenceFile = (string)typeof(frmRelatiQMain).GetField("LicenseFilePath", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                // The refused activation must leave no file at the static LicenseFilePath.
                // Pointing CheckLicense at that path then gives TRIAL.
                Assert.False(File.Exists(licenceFile));
                typeof(frmRelatiQMain).GetField("licenseFilePath", Members).SetValue(f, licenceFile);
                Call(f, "CheckLicense");
                Assert.Equal("TRIAL", Field(f, "licenseState").ToString());
            }
        }
        finally
        {
            WebRequest.DefaultWebProxy = proxy;
            server.Stop();
        }
    }
}
