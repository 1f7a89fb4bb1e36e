/*
 * Writes through OperationLog and ErrorLog directly and reads their files back as text. The first
 * test names a file in a folder that does not exist yet. The second gives no name and relies on
 * the default files in the working directory.
 */
using System;
using System.IO;
using UctoDSWin.Logging;
using Xunit;

namespace UctoDS.Tests
{
    /// <summary>
    /// Job 6: OperationLog and ErrorLog called directly.
    /// </summary>
    public class LogTests
    {
        [Fact]
        public void OperationLog_WritesStartErrorAndEndLines_CreatingItsFolder()
        {
            string file = Path.Combine(Path.GetTempPath(), "uctods-log-" + Guid.NewGuid().ToString("N"), "log.txt");
            OperationLog log = new OperationLog { LogFilename = file };

            log.StartLog();
            log.WriteToLog(new Exception("vnější", new Exception("vnitřní")), "poznámka");
            log.EndLog();

            string[] lines = File.ReadAllLines(file);
            // StartLog, one WriteToLog and EndLog must give exactly three lines. The middle line
            // carries the outer message, then the inner one as details, then the note.
            Assert.Equal(3, lines.Length);
            Assert.Contains("START APP", lines[0]);
            Assert.EndsWith(";Chyba:vnější;Podrobnosti:vnitřní;Poznámka:poznámka;", lines[1]);
            Assert.Contains("END APP", lines[2]);
        }

        [Fact]
        public void Logs_WithoutAFileName_WriteToTheirDefaultFiles()
        {
            // Deleting the default files first lets the checks below see only this run's lines.
            File.Delete("UctoDslog.txt");
            File.Delete("UctoDsErrorlog.txt");

            new OperationLog().StartLog();
            new ErrorLog().WriteToLog(new Exception("chyba"), "poznámka");

            Assert.Contains("START APP", File.ReadAllText("UctoDslog.txt"));
            // Unlike the first test's line, no Podrobnosti field is expected, because this
            // exception has no inner exception.
            Assert.EndsWith(";Chyba:chyba;Poznámka:poznámka;" + Environment.NewLine, File.ReadAllText("UctoDsErrorlog.txt"));
        }
    }
}
