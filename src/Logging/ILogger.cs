using System;

namespace UctoDSWin.Logging
{
    /// <summary>
    /// Společné rozhraní logů
    /// </summary>
    public interface ILogger
    {
        void WriteToLog(Exception ex, string note);

        void WriteToLog(object o);
    }
}
