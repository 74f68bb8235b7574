// Stand-in for the CsvReadWrite library: reads a CSV file row by row, handing the parsing on to
// Microsoft.VisualBasic.FileIO.TextFieldParser (commas, quoted fields).
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic.FileIO;

namespace CsvReadWrite
{
    public class CsvReader : IDisposable
    {
        private TextFieldParser parser;

        public CsvReader(string path)
        {
            parser = new TextFieldParser(path);
            parser.SetDelimiters(",");
        }

        /// <summary>
        /// The next row's fields, or null at the end of the file.
        /// </summary>
        public List<string> ReadRow()
        {
            string[] fields = parser.ReadFields();
            return fields == null ? null : new List<string>(fields);
        }

        public void Dispose()
        {
            parser.Close();
        }
    }
}
