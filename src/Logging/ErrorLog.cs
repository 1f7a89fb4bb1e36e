/*
 * Appends one semicolon-separated line per reported exception to an error log file. When no file
 * name was set, it falls back to a default name in the current directory. A failure while opening
 * or writing the file ends the whole process with exit code 1.
 */
using System;
using System.IO;

namespace UctoDSWin.Logging
{
    public class ErrorLog : ILogger
    {
        public string LogFilename { get; set; }
        private StreamWriter sw;

        private string DEFAULT_LOG_FILE;

        public ErrorLog()
        {
            DEFAULT_LOG_FILE = "UctoDsErrorlog.txt";
        }

        public void WriteToLog(Exception ex, string note)
        {
            // A null, empty or blank name is replaced for good, so later calls also use the
            // default.
            if (string.IsNullOrEmpty(LogFilename) || string.IsNullOrWhiteSpace(LogFilename))
            {
                LogFilename = DEFAULT_LOG_FILE;
            }

            // Directory creation runs outside the try, so an invalid path or missing rights throws
            // to the caller instead of ending the process.
            string directory = Path.GetDirectoryName(LogFilename);
            if (!string.IsNullOrWhiteSpace(directory) || !string.IsNullOrEmpty(directory))
            {
                if (!Directory.Exists(Path.GetDirectoryName(LogFilename)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFilename));
                }
            }

            try
            {
                sw = new StreamWriter(LogFilename, true);
                string logLine = string.Empty;

                // Only the first inner exception's message is recorded; deeper inner exceptions
                // are left out.
                if (ex.InnerException != null)
                {
                    logLine = string.Format("{0:dd.MM.yyyy - HH:mm};Chyba:{1};Podrobnosti:{2};Poznámka:{3};", DateTime.Now,
                                                                            ex.Message, ex.InnerException.Message, note);
                }
                else
                {
                    logLine = string.Format("{0:dd.MM.yyyy - HH:mm};Chyba:{1};Poznámka:{2};", DateTime.Now,
                                                                            ex.Message, note);
                }
                sw.WriteLine(logLine);
                return;
            }
            catch
            {
                Environment.Exit(1);
            }
            finally
            {
                sw.Close();
            }
        }
        public void WriteToLog(object o)
        {
        }
    }
}
