/*
 * Gathers static file-system and string helpers. They list files by a search pattern, delete a
 * directory's contents or a single file, and create directories. Missing-path errors are written
 * to the shared LogWriter. The class also collects the first capture group of every regex match,
 * builds CSV format strings and checks that a string holds only digits.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
namespace SCAN.lib
{
    class Utils
    {
        private static LogWriter logger = LogWriter.getInstance();

        /// <summary>
        /// Only the top directory is searched; a missing directory throws, because nothing here
        /// catches it.
        /// </summary>
        public static List<FileInfo> listFile(string dir, string search)
        {
            List<FileInfo> files = new List<FileInfo>();

            DirectoryInfo d = new DirectoryInfo(dir);

            foreach (FileInfo f in d.GetFiles(search))
            {
                files.Add(f);
            }
            return files;
        }

        /// <summary>
        /// Files directly in dir are always deleted. Subdirectories are deleted recursively only
        /// when remove_dir is true, and dir itself is never removed. Only
        /// DirectoryNotFoundException is caught and logged; any other IO error reaches the caller.
        /// </summary>
        public static void removeDirectory(string dir, bool remove_dir)
        {
            try
            {
                DirectoryInfo d = new DirectoryInfo(dir);

                foreach (FileInfo f in d.GetFiles())
                {
                    f.Delete();
                }

                if (remove_dir)
                {
                    foreach (DirectoryInfo subd in d.GetDirectories())
                    {
                        subd.Delete(true);
                    }
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                logger.Log(String.Format("Error: {0}[{1}]", ex.Message, dir));
            }
        }

        public static void removeFile(string file)
        {
            try
            {
                FileInfo f = new FileInfo(file);
                f.Delete();
            }
            catch (FileNotFoundException ex)
            {
                logger.Log(String.Format("Error: {0}[{1}]", ex.Message, file));
            }
        }

        public static void mkdir(string dir)
        {
            System.IO.Directory.CreateDirectory(dir);
        }

        public static List<String> regexPattern(string input, string pattern)
        {
            List<String> matched = new List<String>();
           
            var matches = Regex.Matches(input, pattern, RegexOptions.IgnoreCase);
            object[] arr = new object[matches.Count * 2 + new Regex(pattern).GetGroupNumbers().Length];
            int index = 0;
            // Each match is given two slots, so the pattern must have exactly one capture group:
            // the even slot gets the whole match, the odd slot the capture. The array holds every
            // match, and the last match's further groups, with a null slot after them.
            foreach (Match m in matches)
            {
                m.Groups.CopyTo(arr, index);
                index += 2;
            }

            // A capture group that took no part in the match still fills its slot with a Group
            // object, so it adds an empty string instead of ending the loop.
            for (int i = 1; i <= arr.GetUpperBound(0); i += 2)
            {
                if (arr[i] == null) break;

                matched.Add(arr[i].ToString());
            }

            return matched;
        }


        /// <summary>
        /// Builds a format with each placeholder quoted and separated by commas. For cols 3 the
        /// result is "{0}","{1}","{2}", including the quotes, and cols 0 or less gives an empty
        /// string.
        /// </summary>
        public static string getCsvFormatString(int cols)
        {
            String format_str = "";

            for(int i=0; i<cols;i++)
                format_str += String.Format("{0}\"{{{1}}}\"",i>0?",":"", i);

            return format_str;
        }
        
        /// <summary>
        /// The + needs at least one character, so an empty string returns false.
        /// </summary>
        public static bool isDigit(string str)
        {
            String pattern = @"^[\d]+$";
            Match m = Regex.Match(str, pattern);
            return m.Success;
        }
    }
}
