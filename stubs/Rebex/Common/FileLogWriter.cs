// Stand-in for the Rebex.Common assembly (Rebex, a paid library): only the logging members that
// UctoDS calls, writing real log lines to a file.
using System;
using System.IO;

namespace Rebex
{
    public enum LogLevel
    {
        Debug,
        Info
    }

    /// <summary>
    /// Appends log lines to a file; a line below the writer's level is left out.
    /// </summary>
    public class FileLogWriter
    {
        private readonly object _lock = new object();
        private readonly string _path;
        private readonly LogLevel _level;

        public FileLogWriter(string path, LogLevel level)
        {
            _path = path;
            _level = level;
        }

        public void Write(LogLevel level, string source, string message)
        {
            if (level < _level) return;

            lock (_lock)
            {
                File.AppendAllText(_path, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}: {3}{4}", DateTime.Now, level, source, message, Environment.NewLine));
            }
        }
    }
}
