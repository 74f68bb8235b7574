using System;
using System.IO;
namespace SCAN.lib
{
    /// <summary>
    /// Appends timestamped lines to log.txt next to the running assembly. One shared instance
    /// exists per process.
    /// </summary>
    public class LogWriter
    {
        /// <summary>
        /// Log object  is singleton.
        /// </summary>
        private static LogWriter logWriter = null;

        /// <summary>
        /// Get log object  that is singleton
        /// </summary>
        public static LogWriter getInstance()
        {
            // Created lazily on the first call. Later calls return the same object.
            if (logWriter == null)
                logWriter = new LogWriter();
            return logWriter;
        }
        /// <summary>
        /// if it true then it will disable writing log to file.
        /// </summary>
        public static bool Disable = false;

        /// <summary>
        /// Path of where LogWriter is.
        /// </summary>
        private string m_exePath = string.Empty;

        LogWriter()
        {
            // Directory of this assembly's first module, so log.txt sits beside the executable.
            m_exePath = Path.GetDirectoryName(this.GetType().Assembly.GetModules()[0].FullyQualifiedName);
        }

        /// <summary>
        /// Append text to log file
        /// </summary>
        public void Log(string logMessage)
        {
            try
            {
                // AppendText creates log.txt if it is missing. Any I/O failure is swallowed so
                // that logging never interrupts the caller.
                using (StreamWriter w = File.AppendText(m_exePath + "\\log.txt"))
                {
                    Log(logMessage, w);
                    w.Flush();
                    w.Close();
                }
            }
            catch (Exception )
            {}
        }
        /// <summary>
        /// Append text to log file
        /// </summary>
        public void Log(string[] arry)
        {
            try
            {
                using (StreamWriter w = File.AppendText(m_exePath + "\\log.txt"))
                {
                    string s = "[";
                    bool first = true;
                    foreach (string i in arry)
                    {
                        // Each item is quoted and ends with a newline, and every item but the
                        // first is preceded by a comma. {"a","b"} becomes ["a"\n,"b"\n].
                        s += string.Format("{0}\"{1}\"\n", (first ? "" : ","), i);
                        first = false;
                    }
                    s += "]";
                    Log(s, w);
                    w.Flush();
                    w.Close();
                }
            }
            catch (Exception )
            { }
        }

        /// <summary>
        /// Write a text to the given file.
        /// </summary>
        public void Log(string logMessage, TextWriter txtWriter)
        {
            // Disable is checked only here, so the other overloads still open the file when
            // logging is disabled.
            if (Disable)
                return;
            try
            {
                txtWriter.WriteLine("{0}| {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), logMessage);
            }
            catch (Exception )
            { }
        }
    }
}
