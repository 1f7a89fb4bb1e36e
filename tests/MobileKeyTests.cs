/*
 * Sends with mobile-key login against the ISDS server of IsdsFixture, whose pending logins expire
 * after three seconds. RunDS runs on a pool thread, so the test thread is free to confirm on the
 * phone or press Konec while the app waits. The server's request log shows which calls were made.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace UctoDS.Tests
{
    /// <summary>
    /// Job 4: mobile-key login through ISDSService.ObtainAuthCookie, against the ISDS stand-in
    /// (logins expire there after 3 s).
    /// </summary>
    public class MobileKeyTests : IClassFixture<IsdsFixture>
    {
        private readonly IsdsFixture _isds;

        public MobileKeyTests(IsdsFixture isds)
        {
            _isds = isds;
        }

        [Fact]
        public async Task MobileKey_ConfirmedOnThePhone_SendsWithTheCookie_AndLogsOut()
        {
            TestApp app = new TestApp(_isds.Port, "SenderDSMobKey", "A");
            Runner runner = app.CreateRunner();

            Task<string[]> run = Task.Run(() => runner.RunDS());
            // ConfirmOnPhone retries up to 100 times, 100 ms apart, until a pending login exists
            // to confirm.
            _isds.ConfirmOnPhone("ucetni01", "Heslo.2026");
            string[] status = await run;

            Assert.Equal("Připojování proběhlo v pořádku ...\n", status[1]);
            Assert.True(File.Exists(app.PathOf("dodejka.csv")));
            string[] log = _isds.Server.Log.ToArray();
            // No /apps/DS/ request may end in 401, so each data-box call was accepted with the
            // cookie from the confirmed login.
            Assert.DoesNotContain(log, line => line.Contains("/apps/DS/") && line.EndsWith("401"));
            Assert.Contains(log, line => line.Contains("GET /as/processLogout"));
        }

        [Theory]
        [InlineData("nikdo", "Nepodařilo se získat autentizační cookie.")]
        [InlineData("ucetni01", "Požadavku vypršela platnost, zkuste se přihlásit znovu.")]
        public void MobileKey_LoginNotConfirmed_EndsInAnErrorLine(string login, string error)
        {
            TestApp app = new TestApp(_isds.Port, "SenderDSMobKey", "A", "SenderDSLogin", login);

            string[] status = app.RunDS();

            Assert.StartsWith("Během připojování došlo k vyjímce: " + error, status[1]);
            Assert.False(File.Exists(app.PathOf("dodejka.csv")));
        }

        [Fact]
        public async Task MobileKey_Canceled_EndsTheWaitBeforeTheLoginExpires()
        {
            TestApp app = new TestApp(_isds.Port, "SenderDSMobKey", "A");
            Runner runner = app.CreateRunner();
            // The log length is noted so that the wait below looks only at requests made after
            // this point.
            int requests = _isds.Server.Log.Count;

            Task<string[]> run = Task.Run(() => runner.RunDS());
            while (!_isds.Server.Log.Skip(requests).Any(line => line.Contains("mepWsStateUpdate"))) Thread.Sleep(50);
            // Konec is pressed only once a mepWsStateUpdate request shows the wait has begun.
            // PressKonec sets MobileKeyHelper.Canceled inside the app's domain.
            runner.PressKonec();
            string[] status = await run;

            // Neither the expiry error nor the success line may appear, so the wait ended through
            // the cancel.
            Assert.DoesNotContain(status, line => line.Contains("vypršela") || line.Contains("v pořádku"));
            Assert.False(File.Exists(app.PathOf("dodejka.csv")));
        }
    }
}
