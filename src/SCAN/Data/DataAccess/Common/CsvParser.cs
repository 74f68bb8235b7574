using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualBasic.FileIO;

namespace SCAN.Data.DataAccess.Common
{
    public class CsvParser
    {
        /// <summary>
        /// Splits one CSV line at its commas; a quoted field is kept whole, commas and all.
        /// </summary>
        public static List<String> Parse(String line)
        {
            using (TextFieldParser parser = new TextFieldParser(new StringReader(line)))
            {
                parser.SetDelimiters(",");
                parser.TrimWhiteSpace = false;
                String[] fields = parser.ReadFields();
                return new List<String>(fields ?? new String[] { "" });
            }
        }
    }
}
