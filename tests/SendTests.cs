/*
 * Sends dokument.txt by password login to the ISDS server of IsdsFixture. It then checks the
 * status lines raised through ZmenaStavu, the confirmation CSV, and the copy of the file in the
 * server's store. The error theory compares the request count to tell failures found before
 * connecting from those the server reports.
 */
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace UctoDS.Tests
{
    /// <summary>
    /// Job 2: DatovaSchranka.RunDS with password login, against the ISDS stand-in.
    /// </summary>
    public class SendTests : IClassFixture<IsdsFixture>
    {
        private readonly IsdsFixture _isds;

        public SendTests(IsdsFixture isds)
        {
            _isds = isds;
        }

        [Fact]
        public void RunDS_SendsTheFile_AndAppendsTheConfirmationLine()
        {
            TestApp app = new TestApp(_isds.Port);
            // A line already in the CSV, in code page 1250, lets the test see that the run appends
            // its own line rather than replacing the file.
            File.WriteAllText(app.PathOf("dodejka.csv"), "predchozi;radek\r\n", Encoding.GetEncoding(1250));

            string[] status = app.RunDS();

            Assert.Equal(new[]
            {
                "Probíhá připojování k datové schránce...",
                "Připojování proběhlo v pořádku ...\n",
                "--------------------------------------------------------------------------",
                "Pro ukončení programu stiskněte tlačítku Konec"
            }, status);
            string[] csv = File.ReadAllLines(app.PathOf("dodejka.csv"), Encoding.GetEncoding(1250));
            Assert.Equal(2, csv.Length);
            // Fields 1 and 2 are the sender and receiver boxes; field 0 is not checked.
            string[] fields = csv[1].Split(';');
            Assert.Equal(new[] { "abc1234", "xyz9876" }, fields.Skip(1).Take(2));
            Assert.Equal(new[] { "Přiznání k DPH za 11/2026", app.PathOf("dokument.txt"), "Podání DPH", "Účetní kancelář Nováková s.r.o.", "Finanční úřad pro hlavní město Prahu" }, fields.Skip(4));
            // The fourth field, the message id, names the store folder where the server kept the
            // attachment, whose bytes must equal the sent file's.
            Assert.Equal(File.ReadAllBytes(app.PathOf("dokument.txt")), File.ReadAllBytes(Path.Combine(_isds.Store, fields[3], "dokument.txt")));
        }

        [Fact]
        public void RunDS_WithNoHandler_StillSends()
        {
            TestApp app = new TestApp(_isds.Port);

            // No handler is attached to ZmenaStavu, so RunDS has to raise its status changes with
            // nobody listening and still write the confirmation.
            app.CreateRunner().RunDSWithNoHandler();

            Assert.True(File.Exists(app.PathOf("dodejka.csv")));
        }

        [Theory]
        [InlineData("SenderDSPassword", "spatne", "Během připojování došlo k vyjímce: ", true)]
        [InlineData("RecipientDSID", "neni000", "Schránka adresáta neni000 neexistuje.", true)]
        [InlineData("DSType", "5", "Chybně vyplněný typ datové schránky", false)]
        public void RunDS_EndsInAnErrorLine_AndWritesNoConfirmation(string key, string value, string error, bool connects)
        {
            TestApp app = new TestApp(_isds.Port, key, value);
            // The count taken before the run, compared after it, tells whether RunDS reached the
            // server at all.
            int requests = _isds.Server.Log.Count;

            string[] status = app.RunDS();

            Assert.Contains(status, line => line.StartsWith(error));
            Assert.Equal("Pro ukončení programu stiskněte tlačítku Konec", status.Last());
            Assert.False(File.Exists(app.PathOf("dodejka.csv")));
            Assert.Equal(connects, _isds.Server.Log.Count > requests);
        }
    }
}
