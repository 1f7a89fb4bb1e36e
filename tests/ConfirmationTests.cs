/*
 * Checks the delivery confirmation file: as XML after real sends to the ISDS server of
 * IsdsFixture, and as CSV written straight through Runner.SaveConfirmation with no server
 * involved. Each test gets its own TestApp folder.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Linq;
using UctoDSWin;
using Xunit;

namespace UctoDS.Tests
{
    /// <summary>
    /// Job 3: the delivery confirmation that ConfirmationServices writes.
    /// </summary>
    public class ConfirmationTests : IClassFixture<IsdsFixture>
    {
        private readonly IsdsFixture _isds;

        public ConfirmationTests(IsdsFixture isds)
        {
            _isds = isds;
        }

        [Fact]
        public void RunDS_WritesTheXmlConfirmation_OverwritingTheLastOne()
        {
            TestApp app = new TestApp(_isds.Port, "OutputFormat", "xml", "OutputFilename", "dodejka.xml", "OutputEncoding", "0");

            // The test runs twice in the same folder. Afterwards the file still loads as a single
            // Confirmation document, so the second write replaced the first instead of appending
            // to it.
            app.RunDS();
            app.RunDS();

            XElement confirmation = XDocument.Load(app.PathOf("dodejka.xml")).Root;
            Assert.Equal("Confirmation", confirmation.Name);
            Assert.Equal("2", (string)confirmation.Element("IdMessage"));
            Assert.Equal("xyz9876", (string)confirmation.Element("IdReceiverDS"));
            Assert.Equal("Podání DPH", (string)confirmation.Element("Note"));
            Assert.Equal("Finanční úřad pro hlavní město Prahu", (string)confirmation.Element("RecipientName"));
            // The raw bytes are decoded as code page 852, and the sender name only comes out
            // intact if OutputEncoding 0 made the writer use that code page.
            Assert.Contains("Účetní kancelář", Encoding.GetEncoding(852).GetString(File.ReadAllBytes(app.PathOf("dodejka.xml"))));
        }

        [Theory]
        [InlineData("0", 852)]
        [InlineData("1", 1250)]
        [InlineData("2", 65001)]
        [InlineData("x", 852)]
        public void Csv_IsWrittenInTheCodePageOfOutputEncoding(string outputEncoding, int codePage)
        {
            TestApp app = new TestApp(1, "OutputEncoding", outputEncoding);

            app.CreateRunner().SaveConfirmation(app.PathOf("dodejka.csv"), ExportFormats.csv);

            string line = Encoding.GetEncoding(codePage).GetString(File.ReadAllBytes(app.PathOf("dodejka.csv")));
            // EndsWith skips the leading sent-date field, which comes from DateTime.Now. The x row
            // shows that a value other than 0, 1 or 2 falls back to 852, like 0.
            Assert.EndsWith(";abc1234;xyz9876;7;Přiznání;;Podání DPH;Účetní kancelář;" + Environment.NewLine, line);
        }
    }
}
