/*
 * Writes a plain-text run log. StartLog and EndLog append marker lines, and WriteToLog appends an
 * exception line with seconds in its timestamp. Each method opens the file in append mode and
 * closes it again. Failures inside the write are swallowed, so they never stop the application.
 * StartLog or EndLog must run first when LogFilename is unset, because only those two substitute
 * the default name.
 */
using System;
using System.IO;

namespace UctoDSWin.Logging
{
    public class OperationLog : ILogger
    {
        public string LogFilename { get; set; }

        private StreamWriter _sw;
        private string DEFAULT_FILENAME;

        public OperationLog()
        {
            DEFAULT_FILENAME = "UctoDslog.txt";
        }

        public void StartLog()
        {
            if (string.IsNullOrEmpty(LogFilename) || string.IsNullOrWhiteSpace(LogFilename))
            {
                LogFilename = DEFAULT_FILENAME;
            }

            // Only StartLog creates a missing directory, and it does so outside the try, so this
            // step can throw to the caller; in EndLog and WriteToLog a missing directory makes the
            // open fail silently.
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
                _sw = new StreamWriter(LogFilename, true);
                string logLine = "START APP";
                _sw.WriteLine(string.Format("----- [{0:dd.MM.yyyy HH:mm}] {1} -----", DateTime.Now,logLine));
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // _sw is a field, so if opening fails it still points at a writer from an earlier
                // call; closing an already closed StreamWriter does nothing, so this stays
                // harmless.
                if (_sw != null) _sw.Close();
            }
        }

        public void EndLog()
        {
            if (string.IsNullOrEmpty(LogFilename) || string.IsNullOrWhiteSpace(LogFilename))
            {
                LogFilename = DEFAULT_FILENAME;
            }

            try
            {
                _sw = new StreamWriter(LogFilename, true);
                string logLine = "END APP";
                _sw.WriteLine(string.Format("----- [{0:dd.MM.yyyy HH:mm}] {1} -----", DateTime.Now, logLine));
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                if (_sw != null) _sw.Close();
            }
        }

        public void WriteToLog(Exception ex, string note)
        {
            try
            {
                // No default name is applied here, so with LogFilename still null or empty the
                // StreamWriter constructor throws, and the line is lost without notice.
                _sw = new StreamWriter(LogFilename, true);
                string logLine = string.Empty;

                if (ex.InnerException != null)
                {
                    logLine = string.Format("{0:dd.MM.yyyy - HH:mm:ss};Chyba:{1};Podrobnosti:{2};Poznámka:{3};",
                        DateTime.Now,
                        ex.Message, 
                        ex.InnerException.Message, 
                        note);
                }
                else
                {
                    logLine = string.Format("{0:dd.MM.yyyy - HH:mm:ss};Chyba:{1};Poznámka:{2};", DateTime.Now,
                                                                            ex.Message, note);
                }
                _sw.WriteLine(logLine);
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                if (_sw != null) _sw.Close();
            }
        }
        public void WriteToLog(object o)
        {
        }
    }
}
