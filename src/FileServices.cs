using System;
using System.IO;
using System.Windows.Forms;

namespace UctoDSWin
{
    /// <summary>
    /// Trida pro praci se souborem
    /// </summary>
    public class FileServices
    {
        public string Message { get; private set; }

        private string m_encodingType;
        private string m_content;

        private string m_cp1250;
        private string m_cpUtf;

        /// <summary>
        /// konstruktor tridy
        /// </summary>
        public FileServices()
        {
            m_cp1250 = "windows-1250";
            m_cpUtf = "utf-8";
        }

        /// <summary>
        /// zjisteni kodovani souboru podle jeho obsahu
        /// </summary>
        /// <param name="fileName">Nazev souboru</param>
        /// <returns>Nazev kodovani</returns>
        public string GetEncodingType(string fileName)
        {
            try
            {
                using (StreamReader reader = new StreamReader(fileName))
                {
                    m_content = reader.ReadToEnd();
                }

                // test na utf-8
                if (m_content.Contains("utf-8") || m_content.Contains("UTF-8"))
                {
                    m_encodingType = "utf-8";
                }
                // test na windows kodovani
                if (m_content.Contains("windows-1250") || m_content.Contains("WINDOWS-1250"))
                {
                    m_encodingType = "windows-1250";
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

            return m_encodingType;
        }

        /// <summary>
        /// metoda odstranujici konkretni soubor (v pripade ze existuje)
        /// </summary>
        /// <param name="filename">Nazev odstranovaniho souboru</param>
        public void DeleteFile(string filename)
        {
            try
            {
                // The path is taken relative to the directory of the executable from the command
                // line, not the current directory.
                string path = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]) + @"\" + filename;
                if (File.Exists(path))
                    File.Delete(path);
                // Set even when the file did not exist, so the message does not prove anything was
                // deleted.
                Message = "Mažu soubor: " + path + "\n";
            }
            catch (Exception e)
            {
                Message += "Chyba: " + e.Message;
                throw new Exception(e.Message);
            }
        }
    }
}
