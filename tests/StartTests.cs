/*
 * Starts UctoDS.exe in a process of its own through TestApp.Start with a given Windows version,
 * then checks the windows seen and the operation log. Port 1 is enough because no run here sends:
 * DSType 5 stops the first before connecting, and the old versions stop the others at start.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace UctoDS.Tests
{
    /// <summary>
    /// Job 1: the start of UctoDS.exe, as the Windows host stand-in starts it.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void Start_OpensMainWindowWithTheRunsLines_AndLogsStartAndEnd()
        {
            TestApp app = new TestApp(1, "DSType", "5");

            string[] seen = app.Start("10.0");

            // The one window is the main window, whose title carries the version and whose status
            // text holds the DSType error line.
            string window = Assert.Single(seen);
            Assert.StartsWith("UctoDS - verze: ", window);
            Assert.Contains("Chybně vyplněný typ datové schránky", window);
            string[] log = File.ReadAllLines(app.PathOf("uctods-log.txt"));
            Assert.Contains("START APP", log.First());
            Assert.Contains("END APP", log.Last());
        }

        [Theory]
        [InlineData("5.0", "N", "Chyba:Tato verze operačního systému (Windows2000) není podporována.")]
        [InlineData("5.1", "A", null)]
        public void Start_RefusedOnOldWindows_ShowsABoxAndNoMainWindow(string windows, string mobileKey, string logged)
        {
            TestApp app = new TestApp(1, "SenderDSMobKey", mobileKey);

            string[] seen = app.Start(windows);

            string box = Assert.Single(seen);
            // Runner.Answer records a window without a status TextBox as its title alone, so no
            // newline shows the box was not the main window.
            Assert.DoesNotContain("\n", box);
            string[] log = File.ReadAllLines(app.PathOf("uctods-log.txt"));
            Assert.Equal(logged == null ? 2 : 3, log.Length);
            if (logged != null) Assert.Contains(logged, log[1]);
            Assert.Contains("END APP", log.Last());
        }
    }
}
