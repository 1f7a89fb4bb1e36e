/*
 * Exports one delivery confirmation to a CSV or XML file, as chosen by SaveToFile. Both exports
 * copy the note from a Settings instance into the confirmation and create a missing target
 * directory. They pick the file encoding from the same OutputEncoding setting through
 * GetExportEncoding. CSV appends one semicolon-separated line per call. XML serializes the object
 * in memory through a StringWriter subclass whose reported encoding matches that setting, then
 * overwrites the file with the result.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace UctoDSWin
{
    /// <summary>
    /// Trida exportu doruceneho dodejky do csv nebo xml souboru.
    /// </summary>
    public class ConfirmationServices
    {
        /// <summary>
        /// Created once in the constructor; OutputEncoding and Note are read from it on every
        /// export, so all exports of one instance share this Settings object.
        /// </summary>
        private Settings m_settings;

        /// <summary>
        /// vychozi nazev csv souboru
        /// </summary>
        private readonly string DEFAULT_CSV_FILENAME = "dsmsg.csv";

        /// <summary>
        /// vychozi nazev xml souboru
        /// </summary>
        private readonly string DEFAULT_XML_FILENAME = "dsmsg.xml";

        /// <summary>
        /// vychozi kodovani vystupniho souboru
        /// </summary>
        private readonly Encoding DEFAULT_OUTPUT_ENCODING = Encoding.GetEncoding(852);
        
        /// <summary>
        /// konstruktor tridy
        /// </summary>
        public ConfirmationServices()
        {
            m_settings = new Settings();
        }

        #region Exportovani dodejky do souboru

        /// <summary>
        /// Export doruceneho potvrzeni do souboru.
        /// </summary>
        /// <param name="filename">Nazev vystupniho souboru</param>
        /// <param name="confirmation">Objekt dodejky</param>
        /// <param name="format">Format vystupniho souboru</param>
        public void SaveToFile(string filename, Confirmation confirmation, ExportFormats format)
        {
            // Any format other than xml, including values outside the listed enum members, falls
            // through to the CSV export.
            switch (format)
            {
                case ExportFormats.csv:
                    SaveToCsv(filename, confirmation); break;
                case ExportFormats.xml:
                    SaveToXml(filename, confirmation); break;
                default:
                    SaveToCsv(filename, confirmation); break;
            }
        }
        
        /// <summary>
        /// Export dodejky do CSV souboru.
        /// </summary>
        /// <param name="filename">Nazev CSV souboru</param>
        /// <param name="confirmation">Objekt dodejky</param>
        private void SaveToCsv(string filename, Confirmation confirmation)
        {
            // Null, empty or whitespace-only names throw here, before any directory or file is
            // touched.
            if (string.IsNullOrEmpty(filename) || string.IsNullOrWhiteSpace(filename))
            {
                throw new Exception("Není definován výstupní soubor, výsledek podání se do účta neuloží.");
            }


            // Declared outside try so the catch block can close a writer that was opened before
            // the failure.
            StreamWriter streamWriter = null;
            try
            {
                // overeni existence adresare
                if (!string.IsNullOrEmpty(Path.GetDirectoryName(filename)) && Directory.Exists(Path.GetDirectoryName(filename)) == false)
                {
                    // Only reached for a path with a directory part; a bare name such as dsmsg.csv
                    // yields an empty directory name, skips this step and is resolved against the
                    // current working directory.
                    Directory.CreateDirectory(Path.GetDirectoryName(filename));
                }

                // The true argument appends, so each call adds one line to an existing file
                // instead of replacing it.
                streamWriter = new StreamWriter(filename, true, GetExportEncoding(m_settings.OutputEncoding));

                // poznamka z nastaveni se prenese do dodejky
                confirmation.Note = m_settings.Note;

                // Nine fields in fixed order, date first as day.month.year with 24-hour time;
                // values are inserted as they are without quoting, so only their position marks
                // the column. The Note set above also stays changed on the caller's object.
                string csvline = string.Format("{0:dd.MM.yyyy HH:mm:ss};{1};{2};{3};{4};{5};{6};{7};{8}", confirmation.SentDate, confirmation.IdSenderDS, confirmation.IdReceiverDS, confirmation.IdMessage, confirmation.Subject, confirmation.FileName, confirmation.Note, confirmation.SenderName, confirmation.RecipientName);
                streamWriter.WriteLine(csvline);

                // uzavreni souboru
                streamWriter.Close();
            }
            catch (Exception e)
            {
                if (streamWriter != null) streamWriter.Close();
                // Callers receive a new plain Exception whose message is the original one prefixed
                // with the method name; the original exception type and stack are not kept.
                throw new Exception("SaveToCsv - \n" + e.Message);
            }
        }
        
        /// <summary>
        /// Export dodejky do XML souboru.
        /// </summary>
        /// <param name="filename">Nazev XML souboru</param>
        /// <param name="confirmation">Objekt dodejky</param>
        private void SaveToXml(string filename, Confirmation confirmation)
        {
            if (string.IsNullOrEmpty(filename) || string.IsNullOrWhiteSpace(filename))
            {
                throw new Exception("Není definován výstupní soubor, výsledek podání se do účta neuloží.");
            }

            XmlSerializer serializer;
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            // An empty prefix mapped to an empty namespace keeps the serializer from adding the
            // default xsi and xsd declarations to the root element.
            namespaces.Add("", "");
            serializer = new XmlSerializer(typeof(Confirmation));
            string xml = "";

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = GetExportEncoding(m_settings.OutputEncoding);
            settings.Indent = true;
            settings.OmitXmlDeclaration = false;
            // Disposing the XmlWriter at the end of the using block leaves textWriter itself open.
            settings.CloseOutput = false;
            settings.CheckCharacters = true;

            StreamWriter sw = null;
            StringWriter textWriter = null;
            try
            {
                // poznamka z nastaveni se prenese do dodejky
                confirmation.Note = m_settings.Note;

                // XmlWriter over a TextWriter takes the encoding named in the XML declaration from
                // the writer's Encoding property, which a plain StringWriter reports as UTF-16;
                // these subclasses make the declaration name the code page that GetExportEncoding
                // later uses for the file bytes, e.g. setting "1" declares and writes
                // windows-1250.
                switch (m_settings.OutputEncoding)
                {
                    case "0":
                        textWriter = new Latin2StringWriter(); break;
                    case "1":
                        textWriter = new Windows1250StringWriter(); break;
                    case "2":
                        textWriter = new Utf8StringWriter(); break;
                    default:
                        textWriter = new Latin2StringWriter(); break;
                }

                using (var xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    serializer.Serialize(xmlWriter, confirmation, namespaces);
                    xml = textWriter.ToString();
                }

                // overeni existence adresare
                if (!string.IsNullOrEmpty(Path.GetDirectoryName(filename)) && Directory.Exists(Path.GetDirectoryName(filename)) == false)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filename));
                }

                // The false argument overwrites, so unlike the CSV export each XML export leaves a
                // file holding a single confirmation.
                sw = new StreamWriter(filename, false, GetExportEncoding(m_settings.OutputEncoding));
                sw.Write(xml);

                // uzavreni souboru
                sw.Close();
            }
            catch
            {
                if (sw != null)
                    sw.Close();

                // Rethrows the original exception unchanged, whereas SaveToCsv wraps only its
                // message.
                throw;
            }

        }

        /// <summary>
        /// Vrati kodovani vystupniho souboru podle nastaveni.
        /// </summary>
        private Encoding GetExportEncoding(string value)
        {
            // Maps the OutputEncoding setting: "0" to code page 852, "1" to 1250, "2" to UTF-8;
            // null or any other value falls back to DEFAULT_OUTPUT_ENCODING, also 852. With "2" a
            // StreamWriter puts a UTF-8 byte order mark at the start of a new or empty file.
            switch (value)
            {
                case "0": return Encoding.GetEncoding(852);
                case "1": return Encoding.GetEncoding(1250);
                case "2": return Encoding.UTF8;
                default: return this.DEFAULT_OUTPUT_ENCODING;
            }
        }

        /// <summary>
        /// bypass StringWriter - default encoding UTF16
        /// </summary>
        private sealed class Utf8StringWriter : StringWriter
        {
            /// <summary>
            /// Only the reported encoding changes; the text stays a .NET string and the actual
            /// bytes are produced later by the file StreamWriter.
            /// </summary>
            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }
        }

        /// <summary>
        /// Same override as Utf8StringWriter, used for setting "1".
        /// </summary>
        private sealed class Windows1250StringWriter : StringWriter
        {
            public override Encoding Encoding
            {
                get { return Encoding.GetEncoding(1250); }
            }
        }
        
        /// <summary>
        /// Used for setting "0" and for any unrecognised value, matching the 852 fallback of
        /// GetExportEncoding.
        /// </summary>
        private sealed class Latin2StringWriter : StringWriter
        {
            public override Encoding Encoding
            {
                get { return Encoding.GetEncoding(852); }
            }
        }

        #endregion

    }
}
