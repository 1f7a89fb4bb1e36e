/*
 * Starts UctoDS.exe in a process of its own on Windows 6.1 with useRebexOnly. Requests then pass
 * through HttpRequestCreator, which writes each one to the log file named by rebexLogFile. The
 * last test calls RebexServices.SetUseRebex directly in a Runner domain.
 */
using System.IO;
using System.Net;
using Xunit;

namespace UctoDS.Tests
{
    /// <summary>
    /// Job 5: the Rebex path, on Windows 7 with useRebexOnly, started as the user starts UctoDS.exe.
    /// </summary>
    public class RebexTests : IClassFixture<IsdsFixture>
    {
        private readonly IsdsFixture _isds;

        public RebexTests(IsdsFixture isds)
        {
            _isds = isds;
        }

        [Fact]
        public void UseRebexOnly_SendsThroughRebex_AndLogsEachRequest()
        {
            TestApp app = new TestApp(_isds.Port, "useRebexOnly", "true");

            // Exactly one window must open; Runner.Start recorded its title and status text before
            // pressing Konec.
            string window = Assert.Single(app.Start("6.1"));

            Assert.Contains("Připojování proběhlo v pořádku", window);
            string log = File.ReadAllText(app.PathOf("uctods-rebex-log.txt"));
            // Both the dx and dz endpoints must appear, each one logged by the creator before
            // being handed on.
            Assert.Contains("Request: http://127.0.0.1:" + _isds.Port + "/apps/DS/dx", log);
            Assert.Contains("Request: http://127.0.0.1:" + _isds.Port + "/apps/DS/dz", log);
        }

        [Fact]
        public void UseRebexOnly_WrongPassword_EndsInChybneJmenoNeboHeslo()
        {
            TestApp app = new TestApp(_isds.Port, "useRebexOnly", "true", "SenderDSPassword", "spatne");

            string window = Assert.Single(app.Start("6.1"));

            Assert.Contains("(401) Unauthorized. (Chybné jméno nebo heslo", window);
            Assert.False(File.Exists(app.PathOf("dodejka.csv")));
        }

        [Fact]
        public void CredentialCheck_ServerUnreachable_Throws()
        {
            // The check is pointed at port 1 instead of the fixture's port. The test expects that
            // failed connection to surface from SetUseRebex as a WebException.
            Runner runner = new TestApp(_isds.Port).CreateRunner();

            Assert.Throws<WebException>(() => runner.CheckCredentials("http://127.0.0.1:1/apps/DS/dx"));
        }
    }
}
