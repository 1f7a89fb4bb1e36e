using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using IsdsServer;
using UctoDSWin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UctoDS.Tests
{
    /// <summary>
    /// A folder holding UctoDS.xml (the sample with some keys changed, its files in the folder)
    /// and dokument.txt, run in a domain as the Windows host stand-in runs UctoDS.exe.
    /// </summary>
    public class TestApp
    {
        private static readonly string[] FileKeys = { "Filename", "OutputFilename", "errorLog", "rebexLogFile" };

        public readonly string Folder = Path.Combine(Path.GetTempPath(), "uctods-test-" + Guid.NewGuid().ToString("N"));

        public TestApp(int port, params string[] keysAndValues)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(PathOf("dokument.txt"), "Obsah dokumentu " + Guid.NewGuid());

            Dictionary<string, string> values = new Dictionary<string, string> { { "isdsUri", "http://127.0.0.1:" + port } };
            for (int i = 0; i < keysAndValues.Length; i += 2) values[keysAndValues[i]] = keysAndValues[i + 1];

            XDocument config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UctoDS.xml"));
            foreach (XElement add in config.Descendants("add"))
            {
                string key = (string)add.Attribute("key");
                string value = values.ContainsKey(key) ? values[key] : (string)add.Attribute("value");
                add.SetAttributeValue("value", FileKeys.Contains(key) ? PathOf(value) : value);
            }
            config.Save(PathOf("UctoDS.xml"));
        }

        public string PathOf(string file)
        {
            return Path.Combine(Folder, file);
        }

        public Runner CreateRunner()
        {
            return CreateRunner(PathOf("UctoDS.xml"), "10.0");
        }

        private static Runner CreateRunner(string configFile, string windows)
        {
            AppDomain domain = WindowsHost.Host.CreateDomain(configFile, new Version(windows));
            return (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
        }

        public string[] RunDS()
        {
            return CreateRunner().RunDS();
        }

        /// <summary>
        /// Starts UctoDS.exe as its user does, through Main below in a process of its own; returns
        /// what each window showed.
        /// </summary>
        public string[] Start(string windows)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UctoDS.Tests.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" {2}", exe, PathOf("UctoDS.xml"), windows))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Folder
            };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Split(new[] { WindowEnd }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        private const string WindowEnd = "\n=====\n";

        /// <summary>
        /// UctoDS.Tests.exe CONFIG WINDOWS: runs UctoDS.exe as the Windows host stand-in does, this
        /// folder being the one of the exe, and prints what each window showed.
        /// </summary>
        public static void Main(string[] args)
        {
            foreach (string window in CreateRunner(args[0], args[1]).Start()) Console.Write(window + WindowEnd);
        }
    }

    /// <summary>
    /// Runs in the domain of a TestApp.
    /// </summary>
    public class Runner : MarshalByRefObject
    {
        private readonly List<string> _seen = new List<string>();
        private readonly HashSet<Form> _answered = new HashSet<Form>();

        public string[] RunDS()
        {
            List<string> lines = new List<string>();
            DatovaSchranka ds = new DatovaSchranka();
            ds.ZmenaStavu += (sender, e) => lines.Add(ds.MessageStatus);
            ds.RunDS();
            return lines.ToArray();
        }

        public void RunDSWithNoHandler()
        {
            new DatovaSchranka().RunDS();
        }

        public void CheckCredentials(string url)
        {
            RebexServices.SetUseRebex(url, "ucetni01", "Heslo.2026");
        }

        public void PressKonec()
        {
            MobileKeyHelper.Canceled = true;
        }

        public void SaveConfirmation(string filename, ExportFormats format)
        {
            Confirmation confirmation = new Confirmation { SentDate = DateTime.Now, IdSenderDS = "abc1234", IdReceiverDS = "xyz9876", IdMessage = "7", Subject = "Přiznání", SenderName = "Účetní kancelář" };
            new ConfirmationServices().SaveToFile(filename, confirmation, format);
        }

        /// <summary>
        /// Runs UctoDS.exe, acting as the user at the screen: notes the title and text of each
        /// window that opens and closes it, the main window by Konec once its last status line
        /// shows. Returns what the windows showed.
        /// </summary>
        public string[] Start()
        {
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(200);
                    Form[] forms;
                    try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
                    catch (InvalidOperationException) { continue; }
                    foreach (Form form in forms.Where(f => f.IsHandleCreated))
                    {
                        form.Invoke(new Action(() => Answer(form)));
                    }
                }
            }) { IsBackground = true }.Start();

            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UctoDS.exe"));
            lock (_seen) return _seen.ToArray();
        }

        private void Answer(Form form)
        {
            TextBox status = form.Controls.OfType<TextBox>().FirstOrDefault();
            if (_answered.Contains(form) || (status != null && !status.Text.Contains("Konec"))) return;

            _answered.Add(form);
            lock (_seen) _seen.Add(status == null ? form.Text : form.Text + "\n" + status.Text);
            if (status == null) form.Close();
            else form.Controls.OfType<Button>().Single(b => b.Text == "Konec").PerformClick();
        }
    }

    /// <summary>
    /// The ISDS stand-in on a free port, with a store of its own; mobile-key logins expire after 3 s.
    /// </summary>
    public class IsdsFixture : IDisposable
    {
        public readonly int Port;
        public readonly string Store = Path.Combine(Path.GetTempPath(), "uctods-store-" + Guid.NewGuid().ToString("N"));
        public readonly IsdsStandIn Server;

        public IsdsFixture()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Server = new IsdsStandIn(Port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt"), Store, TimeSpan.FromSeconds(3));
            Server.Start();
        }

        /// <summary>
        /// The user's phone: confirms the pending mobile-key login of the account once it is there.
        /// </summary>
        public void ConfirmOnPhone(string login, string password)
        {
            for (int i = 0; i < 100; i++)
            {
                using (WebClient client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(login + ":" + password));
                    try { client.UploadString("http://127.0.0.1:" + Port + "/phone/confirm", ""); return; }
                    catch (WebException) { Thread.Sleep(100); }
                }
            }
            throw new TimeoutException("No mobile-key login to confirm.");
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }
}
