using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.VisualBasic.FileIO;

namespace PMMeLogic
{
    /// <summary>
    /// View model of an archive of private messages.
    /// </summary>
    public class PrivateMessageListVM
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(List<PrivateMessage>));

        public List<PrivateMessage> Messages { get; private set; } = new List<PrivateMessage>();

        public PrivateMessageListVM()
        {
        }
        /// <summary>
        /// Reads an archive: .xml as WriteArchiveToFile writes it; .csv (comma) or .txt (tab) as a
        /// header line, then one message a line in the columns Date, From, To, Subject, Body.
        /// </summary>
        public PrivateMessageListVM(string fileName)
        {
            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            if (extension == ".xml")
            {
                using (FileStream stream = File.OpenRead(fileName))
                    Messages = (List<PrivateMessage>)Serializer.Deserialize(stream);
                return;
            }
            using (TextFieldParser parser = new TextFieldParser(fileName))
            {
                parser.SetDelimiters(extension == ".csv" ? "," : "\t");
                parser.ReadFields();
                while (!parser.EndOfData)
                {
                    string[] fields = parser.ReadFields();
                    Messages.Add(new PrivateMessage { Date = fields[0], From = fields[1], To = fields[2], Subject = fields[3], Body = fields[4] });
                }
            }
        }
        /// <summary>
        /// Writes every message of the archive as XML.
        /// </summary>
        public void WriteArchiveToFile(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
                Serializer.Serialize(stream, Messages);
        }
        /// <summary>
        /// The messages whose From, To, Subject or Body holds the text, ignoring case.
        /// </summary>
        public List<PrivateMessage> Search(string text)
        {
            return Messages.Where(m => new[] { m.From, m.To, m.Subject, m.Body }
                .Any(field => field != null && field.Contains(text, StringComparison.OrdinalIgnoreCase))).ToList();
        }
    }
}
