/*
 * Starts the application: checks the Rebex library, points the .NET configuration at UctoDS.xml,
 * starts the error log and Configuration, then chooses the HTTPS stack by Windows version before
 * opening frmMain. Windows 95 to 2000 are refused. XP to 2008 register Rebex and refuse mobile-key
 * login. Windows 7 to 10 use Rebex only when it is configured and no mobile key is used; otherwise
 * they use Windows TLS 1.2 after a .NET version check. Any failure inside the try is shown, logged
 * and ends the app, and the finally closes the log on every path through it.
 */
using System;
using System.Windows.Forms;
using UctoDSWin.Logging;
using UctoDSWin.Helpers;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;

namespace UctoDSWin {
    static class Program {
        /// The main entry point for the application.        
        [STAThread]
        static void Main() {
            var rebexChecker = new RebexChecker();

            //nejdrive kontrolujeme validitu knihovny Rebex, pokud je aplikace spustena u uzivatele poprve
            if (!rebexChecker.Check()) {
                MessageBox.Show("Chyba:\n\r" + rebexChecker.Message + "\r\nAplikaci ukončíte stiskem tlačítka OK.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The config file path only takes effect if it is set before the first
            // ConfigurationManager read, so it comes before any settings are loaded.
            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", "UctoDS.xml");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The relative name is resolved against the current working directory, so starting the
            // app from another folder fails here.
            if (!File.Exists(AppDomain.CurrentDomain.GetData("APP_CONFIG_FILE").ToString()))
            {
                MessageBox.Show("Chyba:\n\rSoubor se vstupními parametry nebyl nalezen.\n\rAplikaci ukončíte stiskem tlačítka OK.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            OperationLog log = new OperationLog();

            WindowsVersion ws = new WindowsVersion();
            var wsVersion = ws.GetCurrentVersion();

            try
            {
                Configuration.OSVersion = wsVersion.Name;

                //nasledne kontrolujeme inicializaci logovani, a to proto, ze pri pouziti aplikace poprve nejsou adresare pro logovani vytvoreny
                Configuration.InitializeLogs();
                // Logging starts before Configuration.Initialize, so a failure there is still
                // written to the log by the catch below.
                log.LogFilename = Configuration.ErrorLogFile;
                log.StartLog();

                Configuration.Initialize();

                switch (wsVersion.OsVersionType) {
                    // Throwing here sends the message through the common catch, so it is both
                    // shown and logged.
                    case WindowsVersion.OsVersion.Windows95:
                    case WindowsVersion.OsVersion.Windows98:
                    case WindowsVersion.OsVersion.WindowsMe:
                    case WindowsVersion.OsVersion.WindowsNT40:
                    case WindowsVersion.OsVersion.Windows2000:
                        //na temto platformach neimplementovano
                        throw new ArgumentException(string.Format("Tato verze operačního systému ({0}) není podporována.", wsVersion.OsVersionType.ToString()));                                                

                    case WindowsVersion.OsVersion.WindowsXP:
                    case WindowsVersion.OsVersion.Windows2003:
                    case WindowsVersion.OsVersion.WindowsVista:
                    case WindowsVersion.OsVersion.Windows2008:
                        // The mobile-key flag is compared with the exact string "A"; the app then
                        // returns, and the finally still closes the log.
                        if (Configuration.AuthByMobileKey == "A")
                        {
                            MessageBox.Show("Pro přihlášení pomocí mobilního klíče je vyžadována verze Windows 7 a vyšší.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // On these versions Rebex is always registered, and an error from it
                        // reaches the common catch without the wrapping used below.
                        RegisterRebex();
                        break;

                    case WindowsVersion.OsVersion.Windows7:
                    case WindowsVersion.OsVersion.Windows2008R2:
                    case WindowsVersion.OsVersion.Windows8:
                    case WindowsVersion.OsVersion.Windows81:
                    case WindowsVersion.OsVersion.Windows10:
                        // Any mobile-key value other than "N", including a missing one, leads to
                        // the Windows TLS path; only "A" also shows the warning.
                        if (Configuration.UseRebexOnly && Configuration.AuthByMobileKey == "N")
                        {
                            try
                            {
                                RegisterRebex();
                            }
                            catch (Exception ex)
                            {
                                throw new Exception(String.Format("Chyba při inicializaci knihovny Rebex.\n\rDetail:{0}", ex.Message));
                            }
                        }
                        else
                        {
                            if (Configuration.AuthByMobileKey == "A")
                            {
                                MessageBox.Show("Upozornění:\r\nPoužití knihovny REBEX není možné v kombinaci s přihlašováním pomocí Mobilního klíče, bude použit výchozí protokol TLS z Windows.\r\nPokračujte stisknutím tlažítka OK.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            try
                            {
                                DotNetVersion.TestDotNetVersion();
                                if (!DotNetVersion.ValidVersion)
                                {
                                    // This exception only carries control into the catch below,
                                    // which replaces any failure in this block with the TLS 1.2
                                    // message.
                                    throw new ArgumentNullException();
                                }

                                // Assigning Tls12 replaces the whole protocol set, so requests on
                                // the Windows stack offer only TLS 1.2.
                                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                                if (Configuration.AcceptAllCertificates)
                                {
                                    // With AcceptAllCertificates, only the revocation list check
                                    // is turned off here.
                                    ServicePointManager.CheckCertificateRevocationList = false;
                                }
                            }
                            catch
                            {
                                throw new ArgumentException("Vaše verze Windows nepodporuje TLS 1.2.\n\rNainstalujte si, prosím, prostředí Microsoft .NET Framework 4.8 nebo kontaktujte technickou podporu.");
                            }
                        }

                        break;
                }

                // Run blocks until the main form closes; the finally then ends the log.
                Application.Run(new frmMain());
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Chyba:\r\n{0}\r\n\r\nStiknutím tlačítka OK aplikaci ukončete.", ex.Message), Configuration.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The log source joins the declaring type with the method signature; a method M of
                // type T gives "T (Void M())".
                string source = string.Format("{0} ({1})", ex.TargetSite.DeclaringType.FullName, ex.TargetSite);
                log.WriteToLog(ex, source);
                Application.Exit();
                return;
            }
            finally
            {
                log.EndLog();
            }
        }

        /// <summary>
        /// Main holds no Rebex type itself, so that a missing Rebex library reaches the box of
        /// RebexChecker instead of failing Main before it starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterRebex()
        {
            var reb = new Rebex.Net.HttpRequestCreator();
            // enable only TLS 1.2
            reb.Settings.SslAllowedVersions = Rebex.Net.TlsVersion.TLS12;

            if (Configuration.UseRebexVerboseLog)
            {
                // Verbose logging writes Debug detail to the Rebex log file; otherwise only Info
                // and above is written.
                reb.LogWriter = new Rebex.FileLogWriter(Configuration.RebexLogFile, Rebex.LogLevel.Debug);
            }
            else
            {
                reb.LogWriter = new Rebex.FileLogWriter(Configuration.RebexLogFile, Rebex.LogLevel.Info);
            }

            reb.Register();

            // UseRebex is set only after Register returns, so it is not set when any step above
            // throws.
            Configuration.UseRebex = true;
        }
    }
}
