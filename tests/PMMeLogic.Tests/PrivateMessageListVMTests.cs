/*
 * Each test writes sample text to a fresh temporary file, opens it through the
 * PrivateMessageListVM constructor, and checks CSV and tab parsing, an XML round trip and search.
 */
using System.IO;
using PMMeLogic;
using Xunit;

namespace PMMeLogic.Tests
{
    public class PrivateMessageListVMTests
    {
        /// <summary>
        /// Subject holds a quoted comma and Body holds a doubled quote and a line break, so parsing
        /// must keep quoted fields whole.
        /// </summary>
        private const string Csv = "Date,From,To,Subject,Body\n2020-01-01,Ann,Bob,\"Hi, Bob\",\"say \"\"hi\"\"\nbye\"\n2020-01-02,Bob,Ann,Re,ok\n";

        private static string WriteTemp(string name, string text)
        {
            // A fresh folder for each call keeps tests from sharing files.
            string folder = Directory.CreateTempSubdirectory().FullName;
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void OpenCsvReadsQuotedFields()
        {
            PrivateMessageListVM archive = new PrivateMessageListVM(WriteTemp("pm.csv", Csv));
            Assert.Equal(2, archive.Messages.Count);
            Assert.Equal("Hi, Bob", archive.Messages[0].Subject);
            Assert.Equal("say \"hi\"\nbye", archive.Messages[0].Body);
            Assert.Equal("ok", archive.Messages[1].Body);
        }

        [Fact]
        public void OpenTxtSplitsOnTabs()
        {
            // Only tabs split fields here, so the comma stays inside Subject.
            PrivateMessage message = Assert.Single(new PrivateMessageListVM(WriteTemp("pm.txt", "Date\tFrom\tTo\tSubject\tBody\n2020-01-01\tAnn\tBob\tHi, Bob\tok\n")).Messages);
            Assert.Equal("Hi, Bob", message.Subject);
            Assert.Equal("ok", message.Body);
        }

        [Fact]
        public void SaveThenOpenXmlKeepsMessages()
        {
            string csv = WriteTemp("pm.csv", Csv);
            PrivateMessageListVM archive = new PrivateMessageListVM(csv);
            // The .xml extension makes the constructor deserialize instead of parsing text.
            string xml = Path.ChangeExtension(csv, ".xml");
            archive.WriteArchiveToFile(xml);
            Assert.Equivalent(archive.Messages, new PrivateMessageListVM(xml).Messages, true);
        }

        [Fact]
        public void SearchFindsTextInAnyFieldIgnoringCase()
        {
            PrivateMessageListVM archive = new PrivateMessageListVM(WriteTemp("pm.csv", Csv));
            // Only the first message's Subject contains this text once case is ignored.
            Assert.Same(archive.Messages[0], Assert.Single(archive.Search("HI, bob")));
            Assert.Empty(archive.Search("nowhere"));
        }
    }
}
