/*
 * Calls FileServices in the test's own domain, with no config and no server. One theory reads the
 * encoding named by an XML declaration, and one fact deletes a file given only by its name.
 */
using System;
using System.IO;
using UctoDSWin;
using Xunit;

namespace UctoDS.Tests
{
    /// <summary>
    /// Job 7: FileServices called directly.
    /// </summary>
    public class FileServicesTests
    {
        [Theory]
        [InlineData("<?xml version=\"1.0\" encoding=\"UTF-8\"?><a/>", "utf-8")]
        [InlineData("<?xml version=\"1.0\" encoding=\"windows-1250\"?><a/>", "windows-1250")]
        [InlineData("<a/>", null)]
        public void GetEncodingType_NamesTheEncodingTheFileDeclares(string content, string encoding)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, content);

            // The third row has no declaration, so the expected result is null rather than a
            // default name.
            Assert.Equal(encoding, new FileServices().GetEncodingType(file));
        }

        [Fact]
        public void DeleteFile_DeletesTheFileBesideTheExe()
        {
            string name = "uctods-" + Guid.NewGuid().ToString("N") + ".tmp";
            // The bare name is resolved against the folder of the first command-line argument, so
            // the file is created there for DeleteFile to find.
            string path = Path.Combine(Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]), name);
            File.WriteAllText(path, "");
            FileServices files = new FileServices();

            files.DeleteFile(name);

            Assert.False(File.Exists(path));
            // In the expected message, the separator before the file name is a backslash.
            Assert.Equal("Mažu soubor: " + path.Replace("/" + name, @"\" + name) + "\n", files.Message);
        }
    }
}
